/*
 * Describes message 243, the legacy OLT LACP pass-through set, as the mirror of the get
 * descriptor: the request carries Target and Param, and the response carries only Target.
 * Converters turn a set request into a get response and a set response into a get request. They
 * call the message objects' ToGetResponse and ToGetRequest, which clone Target and, where present,
 * Param, so the result shares no structure with its source. Nested field descriptors reach Target
 * and Param on any message of the pair through runtime type tests.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; each property and method returns a constant or a newly built array.
    /// </summary>
    sealed class SetOltLacpPassThroughLegacyDescriptor: MessageDescriptor
    {

        #region Info interface

        public override Type RequestType { get { return typeof(SetOltLacpPassThroughLegacyRequest); } }

        public override Type ResponseType { get { return typeof(SetOltLacpPassThroughLegacyResponse); } }

        /// <summary>
        /// Matches the ID that SetOltLacpPassThroughLegacyRequest and
        /// SetOltLacpPassThroughLegacyResponse report through IMessagePart.MessageID, and the get
        /// descriptor's converters also name 243, so all three must change together.
        /// </summary>
        public override ushort MessageID { get { return 243; } }

        public override string ShortName { get { return "SetOltLacpPassThroughLegacy"; } }

        public override string LongName { get { return "Set OLT LACP Pass Through (Legacy)"; } }

        /// <remarks>The OLT port LACP pass-through configuration message has been superseded by the configurable debug-ports (E6210) functionality.  The OLT port LACP pass-through configuration message will be retained for interoperability purposes and may be ignored</remarks>
        public override string Description { get { return "OLT port LACP pass-through configuration"; } }

        public override ICategory Category { get { return Categories.Orphan; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request becomes a get response because both carry Target and Param;
                // ToGetResponse clones both, so editing the result leaves the request it came from
                // untouched.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltLacpPassThroughLegacyRequest, GetOltLacpPassThroughLegacyResponse>("To Get OLT LACP Pass Through (Legacy) Response", (ushort)242, new MessagePartConverter<SetOltLacpPassThroughLegacyRequest, GetOltLacpPassThroughLegacyResponse>(ToGetResponse)),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response holds only Target, which is all a get request needs; the
                // resulting request, sent as message 242, asks about the same port.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltLacpPassThroughLegacyResponse, GetOltLacpPassThroughLegacyRequest>("To Get OLT LACP Pass Through (Legacy) Request", (ushort)242, new MessagePartConverter<SetOltLacpPassThroughLegacyResponse, GetOltLacpPassThroughLegacyRequest>(ToGetRequest)),
                };
            }
        }

        /// <summary>
        /// Static wrapper with the signature the MessagePartConverter delegate expects; a null
        /// source throws NullReferenceException on the call.
        /// </summary>
        private static GetOltLacpPassThroughLegacyResponse ToGetResponse(SetOltLacpPassThroughLegacyRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltLacpPassThroughLegacyRequest ToGetRequest(SetOltLacpPassThroughLegacyResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target alone identifies the exchange: SendResult in SetOltLacpPassThroughLegacyRequest
        /// throws IDFieldMismatchException when a successful response carries a Target unequal to
        /// the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The set request supplies both the port and the parameters to apply, which is why Param
        /// appears here but not in the response list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response only names the port that was set, matching the single Target field of
        /// SetOltLacpPassThroughLegacyResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        #endregion

        #region Field descriptors

        /// <summary>
        /// Behaves the same as the nested class of this name in
        /// GetOltLacpPassThroughLegacyDescriptor; a change to the accepted types in one needs the
        /// same change in the other.
        /// </summary>
        private class TargetIDFieldDescriptor: FieldDescriptor<PortLabel>
        {

            public override string ShortName { get { return "Target"; } }

            public override string LongName { get { return "Target"; } }

            public override string Description { get { return "Target OLT port"; } }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Tests run in a fixed order and the first match wins; a
                // SetOltLacpPassThroughLegacyResponse, for example, fails the three earlier tests
                // and its Target comes from the fourth.
                if (parent != null && typeof(GetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltLacpPassThroughLegacyRequest)parent).Target;
                }
                else if (parent != null && typeof(GetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltLacpPassThroughLegacyResponse)parent).Target;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltLacpPassThroughLegacyRequest)parent).Target;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltLacpPassThroughLegacyResponse)parent).Target;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }


            /// <summary>
            /// Assigns through each type's Target property, so on the set types a null value throws
            /// ArgumentNullException and a non-null one is stored by reference, not cloned.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltLacpPassThroughLegacyRequest)parent).Target = value;
                }
                else if (parent != null && typeof(GetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltLacpPassThroughLegacyResponse)parent).Target = value;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltLacpPassThroughLegacyRequest)parent).Target = value;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltLacpPassThroughLegacyResponse)parent).Target = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

            }
        }

        /// <summary>
        /// Listed in GetAllFields and GetRequestFields here because in this message Param travels
        /// on the request; only the get response and the set request, the two types that hold
        /// Param, are accepted.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<PassThroughParams>
        {

            public override string ShortName { get { return "Param"; } }

            public override string LongName { get { return "Param"; } }

            public override string Description { get { return "LACP configuration parameters"; } }

            public override PassThroughParams GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // A SetOltLacpPassThroughLegacyResponse fails both tests and reaches the
                // ArgumentException, since it has no Param.
                if (parent != null && typeof(GetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltLacpPassThroughLegacyResponse)parent).Param;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltLacpPassThroughLegacyRequest)parent).Param;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }


            /// <summary>
            /// Assigns by reference through the Param property; on
            /// SetOltLacpPassThroughLegacyRequest a null value throws ArgumentNullException, and
            /// later changes to the passed object show through the message.
            /// </summary>
            public override void SetValue(object parent, PassThroughParams value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltLacpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltLacpPassThroughLegacyResponse)parent).Param = value;
                }
                else if (parent != null && typeof(SetOltLacpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltLacpPassThroughLegacyRequest)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }

            }
        }
        #endregion

    }
}
