/*
 * Response half of message 54, carrying a PortLabel that SendResult in the request class checks
 * against the port that was sent. Its binary layout is the label alone, handled by the label's own
 * Pack and Unpack. The constructor and the null-rejecting setter keep that label non-null for
 * every member that uses it.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class ClearOnuDynamicMacTableResponse : PackableBase, IMessageResponse, IEquatable<ClearOnuDynamicMacTableResponse>
    {
        private PortLabel portToClear;

        public ClearOnuDynamicMacTableResponse() : base()
        {
            portToClear = new PortLabel();
        }

        /// <summary>
        /// ONU port to clear learned entries from
        /// </summary>
        public PortLabel PortToClear
        {
            get
            {
                return portToClear;
            }
            set
            {
                if ((object)value == null) { throw new ArgumentNullException(); }

                portToClear = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 54;
            }
        }

        public bool Equals(ClearOnuDynamicMacTableResponse other)
        {
            if ((object)other == null) { return false; }
                
            return this.PortToClear.Equals(other.PortToClear);
        }

        public  override void Pack(System.IO.BinaryWriter writer)
        {
            PortToClear.Pack(writer);
        }

        /// <summary>
        /// Reads into the label already held instead of assigning a new one, so it relies on the
        /// non-null default set by the constructor.
        /// </summary>
        public  override void Unpack(System.IO.BinaryReader reader)
        {
            PortToClear.Unpack(reader);
        }

        public int  GetByteLength()
        {
            int ret = 0;
            ret += PortToClear.GetByteLength();
            return ret;
        }

        public  ClearOnuDynamicMacTableResponse Clone()
        {

            ClearOnuDynamicMacTableResponse  ret = new ClearOnuDynamicMacTableResponse();
            ret.PortToClear = PortToClear.Clone();
            return ret;
        }

        object ICloneable.Clone() { return Clone(); }
    }
}
