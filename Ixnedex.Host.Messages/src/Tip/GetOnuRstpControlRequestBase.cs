/*
 * Models a message body that carries only a target MAC address, and that address is all it
 * serializes. The address object is created in the default constructor and then filled either
 * through the Target setter or by Unpack, which reads into the existing object in place.
 * GetByteLength reports the fixed size counted for that address.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuRstpControlRequestBase : PackableNotifyBase, IEquatable<GetOnuRstpControlRequestBase>
    {
        #region Fields
        private MacAddress target;
        #endregion

        #region Constructors
        public GetOnuRstpControlRequestBase()
        {
            target = new MacAddress();
        }

        public GetOnuRstpControlRequestBase(MacAddress target) : this()
        {
            this.Target = target;
        }
        #endregion

        #region Properties
        public MacAddress Target
        {
            get { return target; }
            set
            {
                // An equal value returns here without raising PropertyChanged, and a null value is
                // rejected with ArgumentNullException.
                if ( value == Target )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        #endregion

        #region IEquatable<GetOnuRstpControlRequestBase) Members

        public bool Equals(GetOnuRstpControlRequestBase other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            return this.Target.Equals(other.Target);
        }

        #endregion

        #region IPack Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Reads into the current Target instance rather than replacing it. Any failure is
                // rethrown as a MessageUnpackException naming the "Target" field.
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }
        }
        #endregion

        #region IByteCounted Members

        public virtual int GetByteLength()
        {
            int length = 0;

            // Counted as six bytes for the target address.
            length += 6;

            return length;
        }
        #endregion
    }
}
