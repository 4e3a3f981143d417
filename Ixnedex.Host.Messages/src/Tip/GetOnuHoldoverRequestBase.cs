/*
 * Holds the port label for an ONU holdover query and raises a change event when the label is
 * replaced. It serializes only that label, through the label's own Pack and Unpack. The label is
 * never null: the constructor creates one and the setter rejects null.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuHoldoverRequestBase : PackableNotifyBase,
        IEquatable<GetOnuHoldoverRequestBase>
    {
        private PortLabel eponPort;

        public GetOnuHoldoverRequestBase()
            : base()
        {
            this.eponPort = new PortLabel();
        }
        
        public GetOnuHoldoverRequestBase(
                PortLabel eponPort)
            : this()
        {
            EponPort = eponPort;
        }

        public PortLabel EponPort
        {
            get { return eponPort; }
            set
            {
                // The equality check runs first, so assigning the current label again returns
                // without raising PropertyChanged.
                if (value == EponPort)
                    return;

                if (value == null) throw new ArgumentNullException();

                eponPort = value;

                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        /// <summary>
        /// Equality rests only on EponPort's own Equals; a null argument gives false.
        /// </summary>
        public bool Equals(GetOnuHoldoverRequestBase other)
        {
            if (other == null)
                return false;
            
            return
                EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
        }

        /// <summary>
        /// Any exception thrown while the label reads itself becomes a MessageUnpackException
        /// naming EponPort, and the original exception is not attached.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }
        }

        /// <summary>
        /// Returns a fixed 8 whatever the label holds, and subclasses may override it.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytes = 0;

            bytes += 8;

            return bytes;
        }
    }
}
