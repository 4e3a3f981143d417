/*
 * Pairs a link MAC address with a 16-bit queue index and raises PropertyChanged only when a value
 * actually changes. Pack writes the MAC followed by the index, and Unpack reads them back in that
 * same order. Any read failure is rethrown as a MessageUnpackException that names the field which
 * failed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuLinkQueueLabel : PackableNotifyBase, ICustomType, IEquatable<OnuLinkQueueLabel>
    {
        private MacAddress linkMac;
        private ushort queueIndex;

        public OnuLinkQueueLabel()
        {
            this.linkMac = new MacAddress();
            this.queueIndex = 0;
        }

        public OnuLinkQueueLabel(
            MacAddress linkMac,
            ushort queueIndex)
            : this()
        {
            this.LinkMac = linkMac;
            this.QueueIndex = queueIndex;
        }

        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                // The equality check runs before the null check, so assigning the current value
                // returns without raising an event.
                if (value == LinkMac)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        public ushort QueueIndex
        {
            get
            {
                return this.queueIndex;
            }
            set
            {
                if (value == QueueIndex)
                {
                    return;
                }
                this.queueIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueIndex"));
            }
        }

        /// <summary>
        /// Both the MAC and the queue index must match for two labels to be equal.
        /// </summary>
        public bool Equals(OnuLinkQueueLabel other)
        {
            if (other == null)
            {
                return false;
            }

            return LinkMac.Equals(other.LinkMac)
                && QueueIndex.Equals(other.QueueIndex);
        }

        /// <summary>
        /// This field order has to stay in step with Unpack and GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            writer.Write(QueueIndex);
        }

        /// <summary>
        /// The MAC is cloned, so the copy does not share its MacAddress instance with this label.
        /// </summary>
        public new OnuLinkQueueLabel Clone()
        {
            OnuLinkQueueLabel other = new OnuLinkQueueLabel();
            other.LinkMac = this.LinkMac.Clone();
            other.QueueIndex = this.QueueIndex;
            return other;
        }

        /// <summary>
        /// The result is always 8 bytes: 6 for the MAC and 2 for the queue index.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6; // LinkMac
            length += 2; // QueueIndex
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The existing MacAddress is filled in place rather than replaced, so no property
                // change is raised for it.
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                // The original exception is dropped here, and only the field name is reported.
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                // BinaryReader reads the value little-endian, which matches
                // BinaryWriter.Write(ushort) in Pack. The assignment goes through the property, so
                // a changed index raises PropertyChanged.
                QueueIndex = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueIndex");
            }
        }

        /// <summary>
        /// The ICloneable call routes to the typed deep Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
