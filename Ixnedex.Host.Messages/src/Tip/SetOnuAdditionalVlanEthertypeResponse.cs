/*
 * Holds the reply to the 0xa4 Set ONU Additional VLAN Ethertype request, which carries only the
 * ONU address inherited from the Get request base. Serialization, length and equality all defer to
 * that base. ToGetRequest turns the reply into a Get request for the same ONU, and the
 * descriptor's response converter uses that path.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOnuAdditionalVlanEthertypeResponse : GetOnuAdditionalVlanEthertypeRequestBase,
                                                         IMessageResponse,
                                                         IEquatable<SetOnuAdditionalVlanEthertypeResponse>
    {
        public SetOnuAdditionalVlanEthertypeResponse()
        { }

        /// <summary>
        /// This is the same ID as the request type, 0xa4, while the Get counterpart uses 0xa3.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0xa4; }
        }



        public bool Equals(SetOnuAdditionalVlanEthertypeResponse other)
        {
            if (other == null)
                return false;

            return (base.Equals(other));
        }

        /// <summary>
        /// The reply adds no bytes of its own, so its encoding is exactly the base's ONU field, and
        /// GetByteLength below likewise returns only the base length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int result = 0;

            result += base.GetByteLength();

            return result;
        }

        /// <summary>
        /// Provides a deep copy of the current instance.
        /// </summary>
        /// <returns>The copy of this instance.</returns>
        public SetOnuAdditionalVlanEthertypeResponse Clone()
        {
            // Onu is the only member to copy here, and it goes through Onu.Clone rather than a
            // plain assignment.
            var result = new SetOnuAdditionalVlanEthertypeResponse();

            result.Onu = Onu.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Builds the Get request that reads back the ethertype settings for the same ONU this
        /// reply names.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeRequest ToGetRequest()
        {
            var result = new GetOnuAdditionalVlanEthertypeRequest();

            result.Onu = Onu.Clone();

            return result;
        }
    }
}
