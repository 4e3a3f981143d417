/*
 * Reply half of message 24. Like the request, it holds a single non-null PortLabel that is packed,
 * unpacked, compared and cloned through that label. It has no send methods. The request's
 * SendResult compares its PortToEnable with the port that was sent.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnablePortResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnablePortResponse>
    {
        private PortLabel portToEnable;

        public EnablePortResponse()
        {
            this.portToEnable = new PortLabel();
        }

        /// <summary>
        /// OLT/ONU port to enable
        /// </summary>
        public PortLabel PortToEnable
        {
            get { return this.portToEnable; }
            set
            {
                // Same-value assignments return without raising an event. Null throws, which keeps
                // the field non-null.
                if (value == this.PortToEnable)
                    return;

                if(value == null)
                    throw new ArgumentNullException();

                this.portToEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToEnable"));
            }
        }

        /// <summary>
        /// Must equal the request's MessageID and the descriptor's 24.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 24; } }
        public bool Equals(EnablePortResponse other)
        {
            if(other == null)
                return false;

            return (
                this.PortToEnable.Equals(other.PortToEnable));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.PortToEnable.Pack(writer);
        }

        /// <summary>
        /// Read failures become MessageUnpackException naming PortToEnable.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.PortToEnable.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("PortToEnable"); }
        }

        /// <summary>
        /// The fixed 8 bytes must match PortLabel's packed size, as in the request.
        /// </summary>
        public virtual int GetByteLength()
        {
            int returnValue = 0;

            returnValue += 8;

            return returnValue;
        }

        /// <summary>
        /// Cloning the label makes a deep copy.
        /// </summary>
        public EnablePortResponse Clone()
        {
            var returnValue = new EnablePortResponse();

            returnValue.PortToEnable = this.PortToEnable.Clone();

            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }
    }
}
