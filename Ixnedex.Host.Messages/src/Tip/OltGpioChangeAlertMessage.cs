/*
 * Carries message 0x8004, a GPIO port number and its state, and packs them into two bytes. Pack,
 * Unpack and GetByteLength all follow the same field order, Port then State. Setters raise
 * PropertyChanged only when the value changes. Clone copies both values onto a new instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class OltGpioChangeAlertMessage : PackableNotifyBase, IMessageResponse, IEquatable<OltGpioChangeAlertMessage>
    {
        private byte port;
        private bool state;

        public OltGpioChangeAlertMessage()
        {
            // Non-nullable members getting default values
            port = 0;
            state = false;
        }

        public byte Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public bool State
        {
            get { return state; }
            set
            {
                if (value == State) return;
                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }
        #region IMessagePart 成员

        UInt16 IMessagePart.MessageID
        {
            get { return 0x8004; }
        }
        #endregion


        /// <summary>
        /// Compares Port, then State. A null argument gives false.
        /// </summary>
        public bool Equals(OltGpioChangeAlertMessage other)
        {
            if (other == null) return false;
            if(!this.Port.Equals(other.Port)) return false;
            return this.State.Equals(other.State);
        }

        /// <summary>
        /// BinaryWriter writes the bool as one byte: 1 for true and 0 for false. Port 5 with State
        /// true packs as 05 01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write( Port );
            writer.Write( State );
        }

        /// <summary>
        /// ReadBoolean treats any nonzero byte as true. Each read has its own try block, so the
        /// exception names the failing field. If the State read fails, the Port read just before it
        /// stays assigned.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                State = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("State");
            }
        }

        public virtual int GetByteLength()
        {
            int sum;
            sum = 0;
            // 1 + 1 = 2 bytes, matching the two writes in Pack.
            sum = sum + sizeof(Byte); // port
            sum = sum + sizeof(Boolean); // state
            return sum;
        }

        #region ICloneable Members

        public OltGpioChangeAlertMessage Clone()
        {
            OltGpioChangeAlertMessage clone = new OltGpioChangeAlertMessage();
            clone.Port = this.Port;
            clone.State = this.State;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

     }
}
