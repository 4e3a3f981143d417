/*
 * Carries the reply to message 0x82, namely AltEthType, UseUp and UseDown, whose storage and wire
 * format live in GetAdditionalVlanEthertypeResponseBase. Clone and ToSetRequest both copy those
 * three values one by one; ToSetRequest does so to turn a setting that was read into a Set request
 * that writes it back.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.CodeDom.Compiler;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    /// <summary>
    /// Allows host to define VLAN type other than 0x8100 for OLT
    /// </summary>
    public class GetAdditionalVlanEthertypeResponse : GetAdditionalVlanEthertypeResponseBase, IMessageResponse, IEquatable<GetAdditionalVlanEthertypeResponse>
    {
        public GetAdditionalVlanEthertypeResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x82;
            }
        }

        /// <summary>
        /// A null argument returns false before the base comparison runs.
        /// </summary>
        public bool Equals(GetAdditionalVlanEthertypeResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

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
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// All three values are value types, so the copy shares nothing with the source.
        /// </summary>
        public new GetAdditionalVlanEthertypeResponse Clone()
        {
            var result = new GetAdditionalVlanEthertypeResponse();
            result.AltEthType = this.AltEthType;
            result.UseUp = this.UseUp;
            result.UseDown = this.UseDown;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Called by the descriptor's response converter to build a Set request from the values
        /// that were read.
        /// </summary>
        public SetAdditionalVlanEthertypeRequest ToSetRequest()
        {
            var result = new SetAdditionalVlanEthertypeRequest();
            result.AltEthType = this.AltEthType;
            result.UseUp = this.UseUp;
            result.UseDown = this.UseDown;
            return result;
        }
    }
}
