using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Response enable olt</summary>
    public class EnableOltResponse : PackableNotifyBase, IMessageResponse, IEquatable<EnableOltResponse>
    {
        /// <summary>Initializes a new instance of the EnableOltResponse class</summary>
        public EnableOltResponse()
            : base()
        {
        }


        ushort IMessagePart.MessageID
        {
            // Same ID as the request, 0x08; the two must match.
            get { return 0x08; }
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The EnableOltResponse to compare with the current EnableOltResponse</param>
        /// <returns>true if the specified EnableOltResponse is the same as the current EnableOltResponse</returns>
        public bool Equals(EnableOltResponse other)
        {
            if (other == null)
                return false;
            // No fields, so any two non-null responses are equal.
            return true;
       }
        /// <summary>Pack the fields of this message into the given BinaryWriter as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
        }
        /// <summary>Unpack the fields of this message from the given BinaryReader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>Get the number of bytes that this object would occupy when packed</summary>
        /// <returns>Retuns the number of bytes</returns>
        public virtual int GetByteLength()
        {
            // No payload, so the packed length is zero bytes.
            int byteLength = 0;
            return byteLength;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new EnableOltResponse Clone()
        {
            EnableOltResponse clonedObj = new EnableOltResponse();
            return clonedObj;
        }   
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
