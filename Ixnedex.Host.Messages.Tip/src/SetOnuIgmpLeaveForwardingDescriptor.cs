/*
 * Describes message 537, which sets the IGMP leave-forwarding behaviour of one ONU, to the message
 * framework. The Set request carries an ONU MAC address and a forwarding value, and the Set
 * response carries only the ONU. The converters pair it with the Get message (536): a Set request
 * becomes a Get response, and a Set response becomes a Get request, through methods on those
 * message types. The two nested field descriptors read and write fields on the Get and Set types
 * by checking the runtime type of the parent object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOnuIgmpLeaveForwardingRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOnuIgmpLeaveForwardingResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 537; }
        }

        public override String ShortName
        {
            get { return "SetOnuIgmpLeaveForwarding"; }
        }

        public override String LongName
        {
            get { return "Set ONU IGMP Leave Forwarding"; }
        }

        public override String Description
        {
            get { return "ONU IGMP Leave Forwarding"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The Set request already holds the ONU and the forwarding value, which are the
                // fields the forwarding descriptor also reads from a Get response. That is why it
                // converts to a Get response (536).
                return new IMessageConverter[]
                       {
                           new MessageConverter
                               <SetOnuIgmpLeaveForwardingRequest, GetOnuIgmpLeaveForwardingResponse>(
                               "To Get ONU IGMP Leave Forwarding Response", 536, ToGetResponse)
                       };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response holds only the ONU, which is enough to build the Get request
                // for ID 536.
                return new IMessageConverter[]
                       {
                           new MessageConverter
                               <SetOnuIgmpLeaveForwardingResponse, GetOnuIgmpLeaveForwardingRequest>(
                               "To Get ONU IGMP Leave Forwarding Request", 536, ToGetRequest)
                       };
            }
        }

        /// <summary>
        /// Delegates to the message's own conversion method, so the field copying lives with the
        /// message types rather than in the descriptor.
        /// </summary>
        private static GetOnuIgmpLeaveForwardingResponse ToGetResponse(SetOnuIgmpLeaveForwardingRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuIgmpLeaveForwardingRequest ToGetRequest(SetOnuIgmpLeaveForwardingResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists the same fields as GetRequestFields, because the request is the message that
        /// carries both fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
                       new OnuIDFieldDescriptor(), 
                       new ForwardingResponseFieldDescriptor()
                   };
        }

        /// <summary>
        /// The ONU address is the only identifying field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {
                       new OnuIDFieldDescriptor()
                   };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new OnuIDFieldDescriptor(), 
                       new ForwardingResponseFieldDescriptor()
                   };
        }

        /// <summary>
        /// Forwarding is left out because ForwardingResponseFieldDescriptor does not accept a Set
        /// response as its parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {
                       new OnuIDFieldDescriptor()
                   };
        }

        /// <summary>
        /// Serves all four Get/Set types of this message pair, each of which exposes an Onu
        /// property of type MacAddress.
        /// </summary>
        private sealed class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "Onu"; }
            }

            public override String LongName
            {
                get { return "ONU"; }
            }

            public override String Description
            {
                get { return "Target ONU"; }
            }

            #region IFieldDescriptor Members

            /// <summary>
            /// Type checks run in order, and a parent of any other type throws ArgumentException. A
            /// null parent throws ArgumentNullException before any check.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOnuIgmpLeaveForwardingRequest)
                    return ((GetOnuIgmpLeaveForwardingRequest) parent).Onu;
                if (parent is GetOnuIgmpLeaveForwardingResponse)
                    return ((GetOnuIgmpLeaveForwardingResponse) parent).Onu;
                if (parent is SetOnuIgmpLeaveForwardingRequest)
                    return ((SetOnuIgmpLeaveForwardingRequest) parent).Onu;
                if (parent is SetOnuIgmpLeaveForwardingResponse)
                    return ((SetOnuIgmpLeaveForwardingResponse) parent).Onu;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Each branch assigns through the message's own Onu property, so any checks in those
            /// setters still apply.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOnuIgmpLeaveForwardingRequest)
                {
                    ((GetOnuIgmpLeaveForwardingRequest) parent).Onu = value;
                    return;
                }
                if (parent is GetOnuIgmpLeaveForwardingResponse)
                {
                    ((GetOnuIgmpLeaveForwardingResponse) parent).Onu = value;
                    return;
                }
                if (parent is SetOnuIgmpLeaveForwardingRequest)
                {
                    ((SetOnuIgmpLeaveForwardingRequest) parent).Onu = value;
                    return;
                }
                if (parent is SetOnuIgmpLeaveForwardingResponse)
                {
                    ((SetOnuIgmpLeaveForwardingResponse) parent).Onu = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Handles only the Get response and the Set request, the two types that carry a Forwarding
        /// value. A Get request or Set response parent throws ArgumentException.
        /// </summary>
        private sealed class ForwardingResponseFieldDescriptor : FieldDescriptor<OnuIgmpUnknownLeaveForwarding>
        {
            public override String ShortName
            {
                get { return "Forwarding"; }
            }

            public override String LongName
            {
                get { return "Forwarding"; }
            }

            public override String Description
            {
                get { return "IGMP unknown leave forwarding behavior"; }
            }

            #region IFieldDescriptor Members

            public override OnuIgmpUnknownLeaveForwarding GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOnuIgmpLeaveForwardingResponse)
                    return ((GetOnuIgmpLeaveForwardingResponse) parent).Forwarding;
                if (parent is SetOnuIgmpLeaveForwardingRequest)
                    return ((SetOnuIgmpLeaveForwardingRequest) parent).Forwarding;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Accepts the same two parent types as GetValue, so reading and writing stay
            /// symmetric.
            /// </summary>
            public override void SetValue(object parent, OnuIgmpUnknownLeaveForwarding value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOnuIgmpLeaveForwardingResponse)
                {
                    ((GetOnuIgmpLeaveForwardingResponse) parent).Forwarding = value;
                    return;
                }
                if (parent is SetOnuIgmpLeaveForwardingRequest)
                {
                    ((SetOnuIgmpLeaveForwardingRequest) parent).Forwarding = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }
}
