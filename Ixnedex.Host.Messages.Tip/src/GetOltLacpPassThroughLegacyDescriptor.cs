/*
 * Describes message 242, the legacy OLT LACP pass-through get, to the message framework. It names
 * the request and response classes and the fields each side holds. It also turns either side into
 * the matching side of message 243, the set, by handing the message object to its own
 * ToSetResponse or ToSetRequest method, so the copying lives in the message classes. Two nested
 * field descriptors read and write Target and Param on any message of the get/set pair by testing
 * the object's runtime type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; every member returns a constant or builds a fresh array, so any instance
    /// behaves like any other.
    /// </summary>
    sealed class GetOltLacpPassThroughLegacyDescriptor: MessageDescriptor
    {

        #region Info interface

        public override Type RequestType { get { return typeof(GetOltLacpPassThroughLegacyRequest); } }

        public override Type ResponseType { get { return typeof(GetOltLacpPassThroughLegacyResponse); } }

        /// <summary>
        /// The set descriptor's converters address this message as 242, so changing the number here
        /// alone would leave them pointing at the old ID.
        /// </summary>
        public override ushort MessageID { get { return 242; } }

        public override string ShortName { get { return "GetOltLacpPassThroughLegacy"; } }

        public override string LongName { get { return "Get OLT LACP Pass Through (Legacy)"; } }

        /// <remarks>The OLT port LACP pass-through configuration message has been superseded by the configurable debug-ports (E6210) functionality.  The OLT port LACP pass-through configuration message will be retained for interoperability purposes and may be ignored</remarks>
        public override string Description { get { return "OLT port LACP pass-through configuration"; } }

        public override ICategory Category { get { return Categories.Orphan; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request carries only Target, as does a set response, so this conversion
                // drops nothing; 243 is the ID of the set message the result belongs to.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltLacpPassThroughLegacyRequest, SetOltLacpPassThroughLegacyResponse>("To Set OLT LACP Pass Through (Legacy) Response", (ushort)243, new MessagePartConverter<GetOltLacpPassThroughLegacyRequest, SetOltLacpPassThroughLegacyResponse>(ToSetResponse)),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Pairs the get response with the set request because both carry Target and Param;
                // converting a read result this way yields a request carrying the same port and
                // parameters.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltLacpPassThroughLegacyResponse, SetOltLacpPassThroughLegacyRequest>("To Set OLT LACP Pass Through (Legacy) Request", (ushort)243, new MessagePartConverter<GetOltLacpPassThroughLegacyResponse, SetOltLacpPassThroughLegacyRequest>(ToSetRequest)),
                };
            }
        }

        /// <summary>
        /// Static so it fits the MessagePartConverter delegate; the message class does the copying,
        /// and a null source throws NullReferenceException on the call.
        /// </summary>
        private static SetOltLacpPassThroughLegacyResponse ToSetResponse(GetOltLacpPassThroughLegacyRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltLacpPassThroughLegacyRequest ToSetRequest(GetOltLacpPassThroughLegacyResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists each field once with Target first; the ID, request and response lists below are
        /// each a subset of this one.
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
        /// Target is the only ID field, the value a reply must carry back unchanged; Param is data,
        /// not identity.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The get request carries Target alone because it asks for the port's current Param rather
        /// than supplying one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The reply adds Param, the configuration read from the port named by Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        #endregion

        #region Field descriptors

        /// <summary>
        /// Reads and writes Target on all four message types of the get/set pair, so one field
        /// definition covers requests and responses alike; any other object type throws
        /// ArgumentException.
        /// </summary>
        private class TargetIDFieldDescriptor: FieldDescriptor<PortLabel>
        {

            public override string ShortName { get { return "Target"; } }

            public override string LongName { get { return "Target"; } }

            public override string Description { get { return "Target OLT port"; } }

            public override PortLabel GetValue(object parent)
            {
                // A null parent fails before the type tests, so the ArgumentException below is
                // left for objects of the wrong type.
                if (parent == null) throw new ArgumentNullException("parent");

                // IsAssignableFrom on the runtime type matches the class itself or anything
                // derived from it; with a SetOltLacpPassThroughLegacyRequest, for example, the
                // first two tests fail and the third returns its Target.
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
            /// On the set message types the Target setter stores the reference as given, so
            /// afterwards the message and the caller share one PortLabel, and a null value throws
            /// ArgumentNullException.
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
        /// Only the get response and the set request hold Param, so only those two types are
        /// accepted; a get request or a set response throws ArgumentException even though both
        /// belong to the same message pair.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<PassThroughParams>
        {

            public override string ShortName { get { return "Param"; } }

            public override string LongName { get { return "Param"; } }

            public override string Description { get { return "LACP configuration parameters"; } }

            public override PassThroughParams GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // First match wins; a GetOltLacpPassThroughLegacyResponse stops here, and a
                // SetOltLacpPassThroughLegacyRequest falls through to the next test.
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
            /// Writes by reference through the Param property; on
            /// SetOltLacpPassThroughLegacyRequest that setter throws ArgumentNullException for a
            /// null value.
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
