/*
 * Registers the L3DynamicIPBind notification, ID 0x8007, which the OLT sends without any request,
 * so the request type given to the base is null. It offers no converters in either direction. It
 * exposes four response fields, Link, ClientMac, ClientIp and Vid, and each is read and written
 * through the matching property of L3DynamicIPBindMessage.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Descriptor


    internal class L3DynamicIPBindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x8007 matches the MessageID returned by L3DynamicIPBindMessage; the null first argument
        /// stands for the missing request type.
        /// </summary>
        public L3DynamicIPBindDescriptor()
            : base(null, typeof(L3DynamicIPBindMessage), 0x8007, "L3DynamicIPBind", "L3 Dynamic IP Bind", "Sent by the OLT when a dynamic IP/MAC binding has completed", Categories.Layer3)
        {
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can enumerate it without a null
        /// check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Likewise empty on the response side; there is no Set counterpart to convert to.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Same four descriptors as GetResponseFields, since the message has only a response side.
        /// The order Link, ClientMac, ClientIp, Vid matches the order in which Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new L3DynamicIPBind_Response_LinkFieldDescriptor();
            yield return new L3DynamicIPBind_Response_ClientMacFieldDescriptor();
            yield return new L3DynamicIPBind_Response_ClientIpFieldDescriptor();
            yield return new L3DynamicIPBind_Response_VidFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new L3DynamicIPBind_Response_LinkFieldDescriptor();
            yield return new L3DynamicIPBind_Response_ClientMacFieldDescriptor();
            yield return new L3DynamicIPBind_Response_ClientIpFieldDescriptor();
            yield return new L3DynamicIPBind_Response_VidFieldDescriptor();
        }
    }

    #endregion

    #region Fields


    /// <summary>
    /// Response: Link
    /// </summary>
    internal class L3DynamicIPBind_Response_LinkFieldDescriptor : FieldDescriptor<Structures.LogLink, L3DynamicIPBindMessage>
    {
        public L3DynamicIPBind_Response_LinkFieldDescriptor()
            : base("Link", "Link", "OLT logical link associated with client")
        {
        }

        public override Structures.LogLink GetValue(L3DynamicIPBindMessage parent)
        {
            return parent.Link;
        }

        /// <summary>
        /// Goes through the Link property setter, which throws ArgumentNullException for null and
        /// skips the change event when the same object is assigned again.
        /// </summary>
        public override void SetValue(L3DynamicIPBindMessage parent, Structures.LogLink value)
        {
            parent.Link = value;
        }

    }

    /// <summary>
    /// Response: ClientMac
    /// </summary>
    internal class L3DynamicIPBind_Response_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, L3DynamicIPBindMessage>
    {
        public L3DynamicIPBind_Response_ClientMacFieldDescriptor()
            : base("ClientMac", "Client MAC", "Client MAC address")
        {
        }

        public override MacAddress GetValue(L3DynamicIPBindMessage parent)
        {
            return parent.ClientMac;
        }

        /// <summary>
        /// Also goes through the property setter, so null throws and a value equal to the current
        /// one raises no PropertyChanged.
        /// </summary>
        public override void SetValue(L3DynamicIPBindMessage parent, MacAddress value)
        {
            parent.ClientMac = value;
        }

    }

    /// <summary>
    /// Response: ClientIp
    /// </summary>
    internal class L3DynamicIPBind_Response_ClientIpFieldDescriptor : FieldDescriptor<IpAddress, L3DynamicIPBindMessage>
    {
        public L3DynamicIPBind_Response_ClientIpFieldDescriptor()
            : base("ClientIp", "Client IP", "Client IP address")
        {
        }

        public override IpAddress GetValue(L3DynamicIPBindMessage parent)
        {
            return parent.ClientIp;
        }

        /// <summary>
        /// The same null and no-change rules as ClientMac apply to this setter.
        /// </summary>
        public override void SetValue(L3DynamicIPBindMessage parent, IpAddress value)
        {
            parent.ClientIp = value;
        }

    }

    /// <summary>
    /// Response: Vid
    /// </summary>
    internal class L3DynamicIPBind_Response_VidFieldDescriptor : FieldDescriptor<UInt16, L3DynamicIPBindMessage>
    {
        public L3DynamicIPBind_Response_VidFieldDescriptor()
            : base("Vid", "Vid", "Network VLAN ID")
        {
        }

        public override UInt16 GetValue(L3DynamicIPBindMessage parent)
        {
            return parent.Vid;
        }

        /// <summary>
        /// Stored as a plain 16-bit value; this descriptor does no range check.
        /// </summary>
        public override void SetValue(L3DynamicIPBindMessage parent, UInt16 value)
        {
            parent.Vid = value;
        }

    }

    #endregion
}
