/*
 * Holds the reply to DisablePort, tagged with message ID 23 like the request, and carries back the
 * port label. It packs only that label, reports a fixed length, and clones and compares by port.
 * On a successful send, DisablePortRequest.SendResult checks this port against the sent one and
 * throws IDFieldMismatchException if they differ.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class DisablePortResponse : PackableNotifyBase, IMessageResponse, IBytePackable, IHasByteLength, ICloneable, IEquatable<DisablePortResponse>
    {
        private PortLabel portToDisable;

        /// <summary>
        /// Creates a new DisablePortResponse
        /// </summary>
        public DisablePortResponse()
        {
            // Starts with a new label rather than null, so Pack, Unpack, Equals and Clone can use
            // it without a null check.
            portToDisable = new PortLabel();
        }

        /// <summary>
        /// Gets and sets the OLT/ONU port to disable
        /// </summary>
        public PortLabel PortToDisable
        {
            get { return portToDisable; }
            set
            {
                // An equal value returns early and raises no PropertyChanged. Null is rejected
                // after that check, so the setter never stores null.
                if (value == PortToDisable)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                portToDisable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToDisable"));
            }
        }

        #region IMessageResponse Members

        ushort IMessagePart.MessageID
        {
            get { return 23; }
        }
        #endregion

        #region IEquatable<DisablePortResponse> Members

        public bool Equals(DisablePortResponse other)
        {
            if (other == null)
                return false;
            return PortToDisable.Equals(other.PortToDisable);
        }

        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            PortToDisable.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing label in place, so the PortToDisable setter is not called
                // during unpacking.
                PortToDisable.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure is rethrown as a MessageUnpackException that names the field, and
                // the original exception is not kept.
                throw new MessageUnpackException("PortToDisable");
            }
        }

        /// <summary>
        /// Returns calculated size of packed data
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            // Counts 8 bytes for the label, which assumes PortLabel.Pack writes exactly 8.
            length += 8; // PortToDisable
            return length;
        }

        #endregion

        #region ICloneable Members

        public DisablePortResponse Clone()
        {
            var ret = new DisablePortResponse();
            // Copies the label so the clone and this instance do not share one mutable PortLabel.
            ret.PortToDisable = PortToDisable.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
