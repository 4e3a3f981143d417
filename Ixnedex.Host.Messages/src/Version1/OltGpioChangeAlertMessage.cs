#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// 0x8004: OLT GPIO Change Alert<BR></BR>Sent by the OLT when a GOUI port changes state
    /// </summary>
    public class OltGpioChangeAlertMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<OltGpioChangeAlertMessage>
    {
        private byte port;
        private bool state;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public OltGpioChangeAlertMessage()
        {
            port = 0;
            state = false;
        }

        /// <summary>
        /// GPIO port number (0 to 31)
        /// </summary>
        public byte Port
        {
            get
            {
                return port;
            }
            set
            {
                // Setting the same value returns early, so PropertyChanged is raised only on a
                // real change.
                if (value == Port)
                {
                    return;
                }

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// GPIO port state
        /// </summary>
        public bool State
        {
            get
            {
                return state;
            }
            set
            {
                // An unchanged value raises no PropertyChanged event.
                if (value == State)
                {
                    return;
                }

                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the ID given in OltGpioChangeAlertDescriptor, since both name this
                // message as 0x8004.
                return 0x8004;
            }
        }

        #endregion


        #region IEquatable<OltGpioChangeAlertMessage> Members

        /// <summary>
        /// Compare this message to any other OltGpioChangeAlertMessage for equality
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if all properties are the same, otherwise false</returns>
        public bool Equals(OltGpioChangeAlertMessage other)
        {
            if (other == null)
            {
                return false;
            }

            // Both fields are compared, so two alerts for the same port with different states are
            // not equal.
            return Port.Equals(other.Port) && State.Equals(other.State);
        }

        #endregion


        #region IPackable Members

        /// <summary>
        /// Serializes this messages into a BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is one byte for Port, then one byte for State; GetByteLength must stay
            // at 2 to match.
            writer.Write((byte)Port);
            // BinaryWriter writes a bool as a single byte, 1 for true and 0 for false.
            writer.Write((bool)State);
        }

        /// <summary>
        /// Populates this messages from the BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader containing this message as bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // Each field is read in its own try block, so the thrown MessageUnpackException
                // names the field that ran out of data.
                Port = reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("Port");
            }

            try {
                // ReadBoolean treats any nonzero byte as true, so a repacked alert may differ
                // byte-for-byte from the received one.
                State = reader.ReadBoolean();
            } catch(Exception) {
                throw new MessageUnpackException("State");
            }
        }

        #endregion

        #region IByteLengthable Members

        /// <summary>
        /// Gets the number of bytes that this message will serialize into.
        /// </summary>
        /// <returns>The number of bytes this message will serialize into</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // One byte for Port and one for State, giving 2 in total; keep this in step with Pack.
            length += 1;
            length += 1;

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this message
        /// </summary>
        /// <returns>A deep copy of this OltGpioChangeAlertMessage</returns>
        public OltGpioChangeAlertMessage Clone()
        {
            OltGpioChangeAlertMessage clone = new OltGpioChangeAlertMessage();

            // Both fields are value types, so plain assignment already gives an independent copy.
            clone.Port = Port;
            clone.State = State;

            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }
}
