/*
 * Registers the set-rules message, ID 0x190, with the message framework and links its request and
 * response to the Get and Delete messages of the same port/link rule family. The framework reads
 * the types, names and category from here. It uses the converter lists to turn a Set request into
 * a Get response or a Delete request, and a Set response into a Get request or a Delete response.
 * The nested field descriptors get and set Target and Param on any of those message objects.
 * Request fields are Target and Param, while response and ID fields are Target only.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Mirrors DeleteOltPortLinkRulesDescriptor with the Set and Delete roles swapped.
    /// </summary>
    internal sealed class SetOltPortLinkRulesDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(SetOltPortLinkRulesRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(SetOltPortLinkRulesResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // DeleteOltPortLinkRulesDescriptor's converters use 0x0190 to name this message,
                // so the two values must stay in step.
                return 0x190;
            }
        }

        public override string ShortName
        {
            get
            {
                return @"SetOltPortLinkRules";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set OLT Port/Link Rules";
            }
        }

        public override string Description
        {
            get
            {
                return @"Manage OLT rules per port/link";
            }
        }

        /// <summary>
        /// Same category as DeleteOltPortLinkRulesDescriptor.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        /// <summary>
        /// The 0x0191 entry matches DeleteOltPortLinkRulesDescriptor's MessageID. A new array with
        /// new converter objects is built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltPortLinkRulesRequest, GetOltPortLinkRulesResponse>(
                        @"To Get OLT Port/Link Rules Response",
                        0x018f,
                        new MessagePartConverter<SetOltPortLinkRulesRequest, GetOltPortLinkRulesResponse>(ToGetResponse)
                    ),
                    new MessageConverter<SetOltPortLinkRulesRequest, DeleteOltPortLinkRulesRequest>(
                        @"To Delete OLT Port/Link Rules Request",
                        0x0191,
                        new MessagePartConverter<SetOltPortLinkRulesRequest, DeleteOltPortLinkRulesRequest>(ToDeleteRequest)
                    ),
                };
            }
        }

        /// <summary>
        /// A Set response becomes a Get request or a Delete response, the reverse direction of
        /// DeleteOltPortLinkRulesResponse.ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltPortLinkRulesResponse, GetOltPortLinkRulesRequest>(
                        @"To Get OLT Port/Link Rules Request",
                        0x018f,
                        new MessagePartConverter<SetOltPortLinkRulesResponse, GetOltPortLinkRulesRequest>(ToGetRequest)
                    ),
                    new MessageConverter<SetOltPortLinkRulesResponse, DeleteOltPortLinkRulesResponse>(
                        @"To Delete OLT Port/Link Rules Response",
                        0x0191,
                        new MessagePartConverter<SetOltPortLinkRulesResponse, DeleteOltPortLinkRulesResponse>(ToDeleteResponse)
                    ),
                };
            }
        }

        /// <summary>
        /// Static adapters handed to MessagePartConverter. Each forwards to the matching instance
        /// method on the source message, so the copying rules live in the message classes.
        /// </summary>
        private static GetOltPortLinkRulesResponse ToGetResponse(SetOltPortLinkRulesRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Reverse direction of DeleteOltPortLinkRulesRequest.ToSetRequest.
        /// </summary>
        private static DeleteOltPortLinkRulesRequest ToDeleteRequest(SetOltPortLinkRulesRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOltPortLinkRulesRequest ToGetRequest(SetOltPortLinkRulesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Reverse direction of DeleteOltPortLinkRulesResponse.ToSetResponse.
        /// </summary>
        private static DeleteOltPortLinkRulesResponse ToDeleteResponse(SetOltPortLinkRulesResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Lists Target, then Param, the same pair that GetRequestFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// Target alone is the identifying field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new ParamResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// Param is absent from the response side, so only Target is listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// Same Target accessor as in DeleteOltPortLinkRulesDescriptor. A change to the supported
        /// types must be made in both copies.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return @"Target";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Target";
                }
            }

            public override string Description
            {
                get
                {
                    return @"OLT port/OLT link to which the rules apply";
                }
            }

            /// <summary>
            /// Checks parent against the six Get, Set and Delete request and response types in
            /// order and returns the first match's Target. A null parent throws
            /// ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesResponse)parent).Target;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesResponse)parent).Target;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesRequest)parent).Target;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesResponse)parent).Target;
                }
                throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same dispatch as GetValue, and the value goes through the matched type's
            /// Target setter. For the two delete types, that setter throws ArgumentNullException on
            /// null.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesResponse)parent).Target = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesResponse)parent).Target = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesRequest)parent).Target = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesResponse)parent).Target = value;
                }
                else
                {
                    throw new ArgumentException(@"parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Accessor for Param, limited to the three types that carry it: the Get response, the Set
        /// request and the Delete request.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OltGlobalRuleParams>
        {
            public override string ShortName
            {
                get
                {
                    return @"Param";
                }
            }

            public override string LongName
            {
                get
                {
                    return @"Param";
                }
            }

            public override string Description
            {
                get
                {
                    return @"Rule parameters body";
                }
            }

            /// <summary>
            /// Returns Param from one of those three types. A Get request, a Set or Delete
            /// response, or any other object throws ArgumentException.
            /// </summary>
            public override OltGlobalRuleParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltPortLinkRulesResponse)parent).Param;
                }
                if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltPortLinkRulesRequest)parent).Param;
                }
                if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltPortLinkRulesRequest)parent).Param;
                }
                throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Param through the matched type's setter. For DeleteOltPortLinkRulesRequest, a
            /// null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, OltGlobalRuleParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException(@"parent");
                }
                if ((parent != null) && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltPortLinkRulesResponse)parent).Param = value;
                }
                else if ((parent != null) && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltPortLinkRulesRequest)parent).Param = value;
                }
                else if ((parent != null) && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltPortLinkRulesRequest)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException(@"parent was not of correct type for this field");
                }
            }
        }
    }
}
