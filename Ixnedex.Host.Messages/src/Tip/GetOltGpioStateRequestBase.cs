/*
 * Holds one enum value, Purpose, and converts it to and from a single byte. Pack, Unpack and
 * GetByteLength all agree on that one byte, and changes made through the Purpose property raise
 * PropertyChanged.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltGpioStateRequestBase : PackableNotifyBase, IEquatable<GetOltGpioStateRequestBase>
    {
        private OltGpioPurpose purpose;
        public GetOltGpioStateRequestBase()
        {
            // Sets the field directly, so construction raises no PropertyChanged; the other
            // constructor goes through the setter, which also stays silent when the value passed
            // is Unused.
            this.purpose = OltGpioPurpose.Unused;
        }
        public GetOltGpioStateRequestBase(OltGpioPurpose purpose) : this()
        {
            this.Purpose = purpose;
        }
        public OltGpioPurpose Purpose
        {
            get { return this.purpose; }
            set
            {
                if (value == this.Purpose) { return; }
                this.purpose = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Purpose"));
            }
        }
        public bool Equals(GetOltGpioStateRequestBase other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            return this.Purpose.Equals(other.Purpose);
        }
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Purpose);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The cast accepts any byte, even one with no named OltGpioPurpose member; any
                // read failure, such as end of stream, is rethrown as a MessageUnpackException
                // naming Purpose.
                this.Purpose = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Purpose");
            }
        }
        public virtual int GetByteLength()
        {
            int len = 0;
            len += 1;
            return len;
        }
    }
}
