using System;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for the GetSlaPriorityBlockSizeRequest message. Provides data fields and packing/unpacking functionality
    /// </summary>
    public class GetSlaPriorityBlockSizeRequestBase : PackableNotifyBase, IEquatable<GetSlaPriorityBlockSizeRequestBase>
    {
        /// <summary>
        /// Constructor for GetSlaPriorityBlockSizeRequestBase.
        /// </summary>
        public GetSlaPriorityBlockSizeRequestBase()
        {
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current GetSlaPriorityBlockSizeRequestBase.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(GetSlaPriorityBlockSizeRequestBase other)
        {
            // There are no fields, so any two non-null instances are equal.
            if((object)other == null) { return false; }
            
            return 
                true;
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message from the specified binary stream. This method overwrites all data in this message part with the data from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// The body is empty, so the length is 0.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            return length;
        }
    }
}
