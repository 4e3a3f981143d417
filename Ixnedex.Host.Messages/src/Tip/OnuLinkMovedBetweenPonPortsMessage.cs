/*
 * Holds a notification that a link, identified by its MAC address, moved from one PON port to
 * another, given as byte port numbers. Pack and Unpack use a fixed 8-byte layout: a 6-byte MAC
 * address, then From, then To. GetByteLength reports that same total. Every property setter skips
 * unchanged values and raises PropertyChanged only on a real change. Unpack assigns through those
 * setters, so listeners see the decoded values arrive.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class OnuLinkMovedBetweenPonPortsMessage : PackableNotifyBase, IMessageResponse, IEquatable<OnuLinkMovedBetweenPonPortsMessage>
    {
        /// <summary>
        /// Never null: the constructor creates an empty MacAddress and the setter rejects null.
        /// </summary>
        private MacAddress linkMacAddress;
        private byte from;
        private byte to;

        public OnuLinkMovedBetweenPonPortsMessage() : base()
        {
            linkMacAddress = new MacAddress();
            from = 0;
            to = 0;
        }

        public MacAddress LinkMacAddress
        {
            get
            {
                return linkMacAddress;
            }
            set
            {
                // An unchanged value returns before the null check and raises no event, so
                // assigning the current instance again is a no-op.
                if (value == LinkMacAddress)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                linkMacAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacAddress"));
            }
        }

        /// <summary>
        /// link moves from which pon port
        /// </summary>
        public byte From
        {
            get
            {
                return from;
            }
            set
            {
                if (value == From)
                    return;

                from = value;
                OnPropertyChanged(new PropertyChangedEventArgs("From"));
            }
        }
        
        /// <summary>
        /// link moves to which pon port
        /// </summary>
        public byte To
        {
            get
            {
                return to;
            }
            set
            {
                if (value == To)
                    return;

                to = value;
                OnPropertyChanged(new PropertyChangedEventArgs("To"));
            }
        }
        
        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation, so the ID is reachable only through IMessagePart; it matches
        /// the ID registered by the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 32811; }
        }

        #endregion

        #region IEquatable<OnuLinkMovedBetweenPonPortsMessage> Members

        public bool Equals(OnuLinkMovedBetweenPonPortsMessage other)
        {
            if ((object)other == null)
                return false;

            // Null returns false; otherwise all three fields must match, with the MAC compared
            // through its own Equals.
            return LinkMacAddress.Equals(other.LinkMacAddress) && From.Equals(other.From) && To.Equals(other.To);
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            
            // Field order here must match Unpack and the descriptor's field list: MAC, From, To.
            LinkMacAddress.Pack(writer);
            writer.Write(From);
            writer.Write(To);

        }

        public override void Unpack(BinaryReader reader)
        {
            
            // Each field is read in its own try block, so a short stream reports which field
            // failed; for example, a stream of 7 bytes fails with "To".
            try
            {
                LinkMacAddress.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMacAddress");
            }

            try
            {
                From = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("From");
            }

            try
            {
                To = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("To");
            }
        }

        /// <summary>
        /// The MAC counts as 6 bytes and each port as 1, giving 6 + 1 + 1 = 8.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;

            result += 6;

            result += 1;

            result += 1;

            return result;
        }

        /// <summary>
        /// Creates a memberwise clone of this OnuLinkMovedBetweenPonPortsMessage with the same values
        /// </summary>
        /// <returns>The new OnuLinkMovedBetweenPonPortsMessage clone</returns>
        public new OnuLinkMovedBetweenPonPortsMessage Clone()
        {
            OnuLinkMovedBetweenPonPortsMessage result = new OnuLinkMovedBetweenPonPortsMessage();

            // The MAC is cloned rather than assigned, so changing the clone's address does not
            // touch this instance.
            result.LinkMacAddress = LinkMacAddress.Clone();
            result.From = From;
            result.To = To;

            return result;
        }

        /// <summary>
        /// Routes ICloneable to the strongly typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
