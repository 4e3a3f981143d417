/*
 * Holds a GPIO purpose and its on/off state and packs them into two bytes: the purpose as one
 * byte, then the state as one byte. Setters raise PropertyChanged only on a real change. Unpack
 * assigns through those setters, so listeners hear only about fields that the incoming data
 * alters.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltGpioStateResponseBase : PackableNotifyBase, IEquatable<GetOltGpioStateResponseBase>
    {
        private OltGpioPurpose purpose;
        private bool state;

        /// <summary>
        /// Defaults are written to the fields directly, so construction raises no events.
        /// </summary>
        public GetOltGpioStateResponseBase()
        {
            purpose = OltGpioPurpose.Unused;
            state = false;
        }

        public GetOltGpioStateResponseBase(OltGpioPurpose purpose, bool state)
            : this()
        {
            Purpose = purpose;
            State = state;
        }

        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                if (value == this.Purpose) return;

                this.purpose = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Purpose"));
            }
        }

        public bool State
        {
            get { return state; }
            set
            {
                if (value == this.State) return;

                this.state = value;

                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        public bool Equals(GetOltGpioStateResponseBase other)
        {
            if ((object)other == null) return false;

            if (this.Purpose.Equals(other.Purpose))
                return this.State.Equals(other.State);
            else
                return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Purpose);
            // BinaryWriter writes a bool as a single byte, 1 for true and 0 for false.
            writer.Write((bool)this.State);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast straight to the enum, even when it matches no named member.
                this.Purpose = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Purpose");
            }

            try
            {
                // ReadBoolean treats any nonzero byte as true, so a packed value of 2 reads back
                // as true and packs again as 1.
                this.State = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("State");
            }
        }

        /// <summary>
        /// Two bytes, one per field, matching Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;

            len += 1;
            len += 1;

            return len;
        }
    }
}
