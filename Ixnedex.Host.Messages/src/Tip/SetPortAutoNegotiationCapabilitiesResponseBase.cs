using System;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response payload for message 0x81: only the OnuPort ID field, packed as 8 bytes.
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesResponseBase : PackableNotifyBase, IEquatable<SetPortAutoNegotiationCapabilitiesResponseBase>
    {
        PortLabel onuPort;

        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesResponseBase()
            : base()
        {
            // Starts with a non-null PortLabel so Pack, Unpack and Equals can dereference OnuPort
            // without null checks.
            this.onuPort = new PortLabel();
        }

        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="onuPort">value to use</param>
        public SetPortAutoNegotiationCapabilitiesResponseBase(PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }

        #region Properties
        /// <summary>
        /// ONU port to manage
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                //If we are setting the same value, ignore the rest of this
                if (value == OnuPort) { return; }

                // The null check comes after the same-value test, but a stored null can never pass
                // it because the field starts non-null. OnuPort is therefore never null.
                if (value == null) { throw new ArgumentNullException(); }
                this.onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }
        #endregion

        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(SetPortAutoNegotiationCapabilitiesResponseBase other)
        {
            if ((object)other == null) { return false; }


            // Compares by the PortLabel's own Equals, not by reference.
            return
                OnuPort.Equals(other.OnuPort);
        }


        #region PackableBase Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuPort.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure inside the port unpack, such as a short buffer, is reported under
                // the field name "OnuPort". The inner exception is not kept.
                throw new MessageUnpackException("OnuPort");
            }
        }
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Fixed 8 bytes for a PortLabel; this must match what PortLabel.Pack writes.
            length += 8;//OnuPort
            return length;
        }
        #endregion
    }
}
