using System;
using System.Linq;
using System.IO;

using System.ComponentModel;
using System.Xml.Serialization;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Port Auto-Negotiation Capabilities Message Base Classes
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesRequestBase : PackableNotifyBase, IEquatable<SetPortAutoNegotiationCapabilitiesRequestBase>
    {

        private PortLabel onuPort;
        private Structures.OnuAutoNegoCaps currentCaps;
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequestBase()
        {
            // The port starts as a new PortLabel, never null, because Pack and Unpack call into it
            // without a null check.
            this.onuPort = new PortLabel();

            this.currentCaps = Structures.OnuAutoNegoCaps.None;

        }
        /// <summary>
        /// Constructs a message with the specified values.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequestBase(PortLabel onuPort, Structures.OnuAutoNegoCaps currentCaps)
            : this()
        {
            this.OnuPort = onuPort;

            this.CurrentCaps = currentCaps;

        }


  
        /// <summary>
        /// Null is rejected so OnuPort can always be packed, unpacked and compared.
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                // An unchanged value, including re-assigning null while the port is already null,
                // returns before the null check.
                if (value == this.OnuPort)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }


  
        public Structures.OnuAutoNegoCaps CurrentCaps
        {
            get
            {
                return this.currentCaps;
            }
            set
            {
                if (value == this.CurrentCaps)
                    return;
                this.currentCaps = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentCaps"));
            }
        }





        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetPortAutoNegotiationCapabilitiesRequestBase other)
        {
            var result = true;
            if (other == null)
                return false;
            // OnuPort is compared with Equals, so the result follows PortLabel's own equality.
            result &= this.OnuPort.Equals(other.OnuPort);
            result &= this.CurrentCaps.Equals(other.CurrentCaps);
            return result;
        }


        #region IPackable // Packing and Unpacking members

        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The port is packed before the capabilities; Unpack reads them in the same order.
            this.OnuPort.Pack(writer);
            writer.Write((ushort)this.CurrentCaps);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The port is unpacked into the existing PortLabel instance rather than replaced,
                // so no PropertyChanged is raised for OnuPort.
                this.OnuPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuPort");
            }
            try
            {
                // The cast does not check the value against the defined OnuAutoNegoCaps flags, so
                // unknown bits are kept.
                this.CurrentCaps = (Structures.OnuAutoNegoCaps)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CurrentCaps");
            }
        }


        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // The port is counted as 8 bytes and the capabilities as 2, so a packed message is 10
            // bytes.
            length += 8;
            length += 2;
            return length;
        }
        #endregion
    }
}
