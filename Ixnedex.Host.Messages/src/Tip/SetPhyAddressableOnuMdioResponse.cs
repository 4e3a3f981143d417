/*
 * Models the OLT's reply to Set PHY Addressable ONU MDIO, ID 144. Its content is
 * GetPhyAddressableOnuMdioRequestBase: the ONU MAC, PHY address and register, written and read in
 * that order, 9 bytes in all, with no Mask or Val. The request's SendResult checks these three
 * fields against what was sent. ToGetRequest turns the reply into a Get request for the same
 * register.
 */
using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set PHY Addressable ONU MDIO<br />
    /// ONU MDIO PHY addressable register read/write
    /// </summary>    
    public class SetPhyAddressableOnuMdioResponse : GetPhyAddressableOnuMdioRequestBase, IMessageResponse, IEquatable<SetPhyAddressableOnuMdioResponse>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetPhyAddressableOnuMdioResponse()
            : base()
        {
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 144; }
        }

        #endregion

        #region IEquatable<SetPhyAddressableOnuMdioResponse> Members

        public bool Equals(SetPhyAddressableOnuMdioResponse other)
        {
            if (other == null) return false;
            // Resolves to the base comparison of Onu, PhyAddr and Reg.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The base wraps any read failure in a MessageUnpackException naming the field, for
            // example "Reg" when the stream ends after 7 bytes.
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            int ret = 0;
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetPhyAddressableOnuMdioResponse Clone()
        {
            // Onu is cloned, while PhyAddr and Reg are value types and copy directly.
            return new SetPhyAddressableOnuMdioResponse()
            {
                Onu = this.Onu.Clone(),
                PhyAddr = this.PhyAddr,
                Reg = this.Reg,
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #region Conversion from Response
        /// <summary>
        /// Carries the three ID fields over, so the Get request addresses the same ONU, PHY and
        /// register.
        /// </summary>
        public GetPhyAddressableOnuMdioRequest ToGetRequest()
        {
            return new GetPhyAddressableOnuMdioRequest()
            {
                Onu = this.Onu.Clone(),
                PhyAddr = this.PhyAddr,
                Reg = this.Reg,
            };
        }
        #endregion
    }
}
