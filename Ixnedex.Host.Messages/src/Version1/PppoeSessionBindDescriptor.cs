/*
 * Describes the PPPoE session bind message to the message framework: a descriptor registers the
 * message type, its message ID and its category, and four field descriptors each read or write one
 * property of a PppoeSessionBindMessage. The descriptor passes null as its request type, so only a
 * response side is described. Both of its field lists return the same four fields. They come in
 * the order PppoeSessionBindMessage.Pack writes them: Link, ClientMac, SessionId, Vid.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    internal class PppoeSessionBindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 32785 given here equals the value PppoeSessionBindMessage returns for
        /// IMessagePart.MessageID, so the two must be kept the same if either changes.
        /// </summary>
        public PppoeSessionBindDescriptor()
            : base(null, typeof(PppoeSessionBindMessage), 32785, "PppoeSessionBind", "PPPoE Session Bind", "Sent by the OLT when a PPPoE session binding has completed", Categories.Layer3)
        {
        }

        /// <summary>
        /// No converters are declared on either side, and each read of these properties allocates a
        /// fresh empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[0];

        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[0];

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Every call builds new descriptor instances, so no descriptor object is shared
            // between calls.
            return new IFieldDescriptor[4]
            {
                new PppoeSessionBind_Response_LinkFieldDescriptor(),
                new PppoeSessionBind_Response_ClientMacFieldDescriptor(),
                new PppoeSessionBind_Response_SessionIdFieldDescriptor(),
                new PppoeSessionBind_Response_VidFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Identical to GetAllFields because the message has no request or ID fields; keep the
            // two lists in step when adding a field.
            return new IFieldDescriptor[4]
            {
                new PppoeSessionBind_Response_LinkFieldDescriptor(),
                new PppoeSessionBind_Response_ClientMacFieldDescriptor(),
                new PppoeSessionBind_Response_SessionIdFieldDescriptor(),
                new PppoeSessionBind_Response_VidFieldDescriptor()
            };
        }
    }

    internal class PppoeSessionBind_Response_LinkFieldDescriptor : FieldDescriptor<Structures.LogLink, PppoeSessionBindMessage>
    {
        public PppoeSessionBind_Response_LinkFieldDescriptor()
            : base("Link", "Link", "OLT logical link associated with client")
        {
        }

        public override Structures.LogLink GetValue(PppoeSessionBindMessage parent)
        {
            return parent.Link;
        }

        public override void SetValue(PppoeSessionBindMessage parent, Structures.LogLink value)
        {
            // Goes through the Link property, which throws ArgumentNullException on null and
            // raises PropertyChanged only when a different object is assigned.
            parent.Link = value;
        }
    }

    internal class PppoeSessionBind_Response_ClientMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, PppoeSessionBindMessage>
    {
        public PppoeSessionBind_Response_ClientMacFieldDescriptor()
            : base("ClientMac", "Client MAC", "Client MAC address")
        {
        }

        public override Utilities.MacAddress GetValue(PppoeSessionBindMessage parent)
        {
            return parent.ClientMac;
        }

        public override void SetValue(PppoeSessionBindMessage parent, Utilities.MacAddress value)
        {
            // The ClientMac setter also rejects null, and it returns early without raising
            // PropertyChanged when value == the current address.
            parent.ClientMac = value;
        }
    }

    internal class PppoeSessionBind_Response_SessionIdFieldDescriptor : FieldDescriptor<ushort, PppoeSessionBindMessage>
    {
        public PppoeSessionBind_Response_SessionIdFieldDescriptor()
            : base("SessionId", "Session ID", "Client PPPoE session ID")
        {
        }

        public override ushort GetValue(PppoeSessionBindMessage parent)
        {
            return parent.SessionId;
        }

        public override void SetValue(PppoeSessionBindMessage parent, ushort value)
        {
            parent.SessionId = value;
        }
    }

    internal class PppoeSessionBind_Response_VidFieldDescriptor : FieldDescriptor<ushort, PppoeSessionBindMessage>
    {
        public PppoeSessionBind_Response_VidFieldDescriptor()
            : base("Vid", "Vid", "Network VLAN ID")
        {
        }

        public override ushort GetValue(PppoeSessionBindMessage parent)
        {
            return parent.Vid;
        }

        public override void SetValue(PppoeSessionBindMessage parent, ushort value)
        {
            parent.Vid = value;
        }
    }
}
