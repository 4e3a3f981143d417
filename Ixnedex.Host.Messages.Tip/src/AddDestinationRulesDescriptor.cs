/*
 * Describes the add-destination-rules exchange to the message framework: the request and response
 * types it pairs, its message ID, names and category, the converters that turn either side into
 * related get and delete messages, and the field descriptors that expose each field. Every field
 * descriptor is a nested class that reads or writes one value on a message object by testing the
 * object's runtime type in turn and then casting. An unrecognised type raises ArgumentException
 * and a null parent raises ArgumentNullException. The field lists are rebuilt with new descriptor
 * instances on each call, and DestID is the only field in the ID and response sets.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every member returns a constant or a freshly built object, so one instance
    /// can be shared.
    /// </summary>
    internal sealed class AddDestinationRulesDescriptor : MessageDescriptor
    {
        #region Private Fields definition classes

        /// <summary>
        /// Exposes DestID, the one field all six get, add and delete request and response types
        /// carry, which is why this descriptor also serves as the ID field and as the sole response
        /// field below.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description
            {
                get { return "Destination ID to manage"; }
            }

            /// <summary>
            /// Tests the parent against the six types in a fixed order and returns the first
            /// match's DestID; for example, a DeleteDestinationRulesResponse fails five tests
            /// before matching the last one.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                // Null is rejected first; an 'is' test on null would simply fail and end in the
                // less specific ArgumentException at the bottom.
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesRequest)
                {
                    return ((GetDestinationRulesRequest)parent).DestID;
                }

                if (parent is GetDestinationRulesResponse)
                {
                    return ((GetDestinationRulesResponse)parent).DestID;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    return ((AddDestinationRulesRequest)parent).DestID;
                }

                if (parent is AddDestinationRulesResponse)
                {
                    return ((AddDestinationRulesResponse)parent).DestID;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    return ((DeleteDestinationRulesRequest)parent).DestID;
                }

                if (parent is DeleteDestinationRulesResponse)
                {
                    return ((DeleteDestinationRulesResponse)parent).DestID;
                }

                // Reached only when the parent is none of the six accepted types.
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type order as GetValue, but assigns instead of reading and returns
            /// right after the first match so the later tests are skipped.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesRequest)
                {
                    ((GetDestinationRulesRequest)parent).DestID = value;
                    return;
                }

                if (parent is GetDestinationRulesResponse)
                {
                    ((GetDestinationRulesResponse)parent).DestID = value;
                    return;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    ((AddDestinationRulesRequest)parent).DestID = value;
                    return;
                }

                if (parent is AddDestinationRulesResponse)
                {
                    ((AddDestinationRulesResponse)parent).DestID = value;
                    return;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    ((DeleteDestinationRulesRequest)parent).DestID = value;
                    return;
                }

                if (parent is DeleteDestinationRulesResponse)
                {
                    ((DeleteDestinationRulesResponse)parent).DestID = value;
                    return;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes Flags only on the three messages that carry a rule list: the get response and
        /// the add and delete requests. The ID-only messages make both accessors throw
        /// ArgumentException.
        /// </summary>
        private class FlagsResponseFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags>
        {
            public override string ShortName
            {
                get { return "Flags"; }
            }

            public override string LongName
            {
                get { return "Flags"; }
            }

            public override string Description
            {
                get { return "Global flags"; }
            }

            /// <summary>
            /// A GetDestinationRulesRequest, which the DestID descriptor accepts, is rejected here.
            /// </summary>
            public override OltGlobalRulesFlags GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesResponse)
                {
                    return ((GetDestinationRulesResponse)parent).Flags;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    return ((AddDestinationRulesRequest)parent).Flags;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    return ((DeleteDestinationRulesRequest)parent).Flags;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltGlobalRulesFlags value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesResponse)
                {
                    ((GetDestinationRulesResponse)parent).Flags = value;
                    return;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    ((AddDestinationRulesRequest)parent).Flags = value;
                    return;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    ((DeleteDestinationRulesRequest)parent).Flags = value;
                    return;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only count of Links: CanSetValue is false and SetValue is not overridden. In
        /// DeleteDestinationRulesRequest the count is derived from Links.Count, so there is no
        /// stored value to write.
        /// </summary>
        private class LinksCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "LinksCount"; }
            }

            public override string LongName
            {
                get { return "Links Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Links"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Accepts the same three types as the Flags and Links descriptors, so the count is
            /// available wherever the list is.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesResponse)
                {
                    return ((GetDestinationRulesResponse)parent).LinksCount;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    return ((AddDestinationRulesRequest)parent).LinksCount;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    return ((DeleteDestinationRulesRequest)parent).LinksCount;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the Links list itself; GetListInfo tells the framework which descriptor supplies
        /// the list's element count.
        /// </summary>
        private class LinksResponseFieldDescriptor : FieldDescriptor<BoundedList<DestRulesLink>>
        {
            public override string ShortName
            {
                get { return "Links"; }
            }

            public override string LongName
            {
                get { return "Links"; }
            }

            public override string Description
            {
                get { return "Destination link rules"; }
            }

            /// <summary>
            /// Gives LinksCount as the list's count field, passing null for the other list
            /// parameters.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // A new count descriptor is built on each call, in the same way the field lists
                // below create fresh instances.
                return new ListFieldInfo<DestRulesLink>(null, null, new LinksCountResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// For DeleteDestinationRulesRequest the list returned is the message's own field, so
            /// edits made through it change that message.
            /// </summary>
            public override BoundedList<DestRulesLink> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesResponse)
                {
                    return ((GetDestinationRulesResponse)parent).Links;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    return ((AddDestinationRulesRequest)parent).Links;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    return ((DeleteDestinationRulesRequest)parent).Links;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through each message's Links setter; in
            /// DeleteDestinationRulesRequest that setter rejects null and any list whose
            /// MinimumEntries or MaximumEntries differ from those of the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DestRulesLink> value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }

                if (parent is GetDestinationRulesResponse)
                {
                    ((GetDestinationRulesResponse)parent).Links = value;
                    return;
                }

                if (parent is AddDestinationRulesRequest)
                {
                    ((AddDestinationRulesRequest)parent).Links = value;
                    return;
                }

                if (parent is DeleteDestinationRulesRequest)
                {
                    ((DeleteDestinationRulesRequest)parent).Links = value;
                    return;
                }

                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        /// <summary>
        /// Together with ResponseType, tells the framework which two classes make up this exchange.
        /// </summary>
        public override System.Type RequestType
        {
            get
            {
                return typeof(AddDestinationRulesRequest);
            }
        }

        public override System.Type ResponseType
        {
            get
            {
                return typeof(AddDestinationRulesResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // The framework's identifier for this exchange; the delete request and response
                // report 0x0206 from their own MessageID.
                return 0x0205;
            }
        }

        public override string ShortName
        {
            get
            {
                return "AddDestinationRules";
            }
        }

        public override string LongName
        {
            get
            {
                return "Add Destination Rules";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage rules per destination";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        /// <summary>
        /// Each converter pairs a display label and a number with a static delegate from the region
        /// below; a new array is built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddDestinationRulesRequest,GetDestinationRulesResponse>("To Get Destination Rules Response", 516, ToGetResponse),
                    new MessageConverter<AddDestinationRulesRequest,DeleteDestinationRulesRequest>("To Delete Destination Rules Request", 518, ToDeleteRequest),
                };
            }
        }

        /// <summary>
        /// Response-side counterparts: an add response becomes a get request or a delete response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddDestinationRulesResponse,GetDestinationRulesRequest>("To Get Destination Rules Request", 516, ToGetRequest),
                    new MessageConverter<AddDestinationRulesResponse,DeleteDestinationRulesResponse>("To Delete Destination Rules Response", 518, ToDeleteResponse),
                };
            }
        }

        #region Converter Delegates

        /// <summary>
        /// Each delegate only forwards to the source message's own To method, so the copying rules
        /// live in the message classes.
        /// </summary>
        private static GetDestinationRulesResponse ToGetResponse(AddDestinationRulesRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteDestinationRulesRequest ToDeleteRequest(AddDestinationRulesRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetDestinationRulesRequest ToGetRequest(AddDestinationRulesResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteDestinationRulesResponse ToDeleteResponse(AddDestinationRulesResponse source)
        {
            return source.ToDeleteResponse();
        }

        #endregion

        /// <summary>
        /// The request set below matches this full set because the add request carries all four
        /// values; the response set holds only DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new FlagsResponseFieldDescriptor(),
                new LinksCountResponseFieldDescriptor(),
                new LinksResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// DestID alone identifies the destination; DeleteDestinationRulesRequest.SendResult checks
        /// the same key between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new FlagsResponseFieldDescriptor(),
                new LinksCountResponseFieldDescriptor(),
                new LinksResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Matches the response types, which the DestID descriptor accepts while the other three
        /// descriptors reject AddDestinationRulesResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
            };
        }
    }
}
