using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Response ONU User Traffic</summary>
    public class EnableOnuUserTrafficResponse : PackableNotifyBase, IMessageResponse, IEquatable<EnableOnuUserTrafficResponse>
    {
        /// <summary>ONU to enable</summary>
        private MacAddress onuMac;
        /// <summary>Initializes a new instance of the EnableOnuUserTrafficResponse class</summary>
        public EnableOnuUserTrafficResponse()
            : base()
        {
            // Starts with a default MAC so OnuMac is never null before a reply is unpacked into
            // it.
            onuMac = new MacAddress();
        }
        
        /// <summary>ONU to enable</summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // The equality check comes before the null check, so a value equal to the current
                // MAC is ignored.
                if (value == OnuMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        ushort IMessagePart.MessageID
        {
            // Same ID as the request, 0x92; the two must match.
            get { return 0x92; }
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The EnableOnuUserTrafficResponse to compare with the current EnableOnuUserTrafficResponse</param>
        /// <returns>true if the specified EnableOnuUserTrafficResponse is the same as the current EnableOnuUserTrafficResponse</returns>
        public bool Equals(EnableOnuUserTrafficResponse other)
        {
            if (other == null)
                return false;
            return OnuMac.Equals(other.OnuMac);
       }

        /// <summary>Pack the fields of this message into the given BinaryWriter as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        /// <summary>Unpack the fields of this message from the given BinaryReader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing MacAddress in place with the echoed ONU MAC.
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
        }

        /// <summary>Get the number of bytes that this object would occupy when packed</summary>
        /// <returns>Retuns the number of bytes</returns>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // A MAC address is six bytes.
            byteLength += 6;      //OnuMac bytes (Fixed Count)

            return byteLength;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new EnableOnuUserTrafficResponse Clone()
        {
            EnableOnuUserTrafficResponse clonedObj = new EnableOnuUserTrafficResponse();
            // The MAC is cloned so the copy stays independent of this response.
            clonedObj.OnuMac = OnuMac.Clone();
            return clonedObj;
        }   
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
