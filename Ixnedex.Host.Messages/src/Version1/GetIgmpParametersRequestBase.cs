using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for a GetIgmpParametersRequest message
    /// </summary>
    public class GetIgmpParametersRequestBase : PackableNotifyBase, IEquatable<GetIgmpParametersRequestBase>
    {
        /// <summary>
        /// Create an instance of GetIgmpParametersRequestBase
        /// </summary>
        public GetIgmpParametersRequestBase()
            : base()
        {
        }

        #region IEquatable<GetIgmpParametersRequestBase> implementation
        /// <summary>
        /// Checks to see if two GetIgmpParametersRequestBase instances are equal
        /// </summary>
        /// <param name="other">The GetIgmpParametersRequestBase instance to compare to</param>
        /// <returns>True if this instance is the same as the other, false otherwise</returns>
        public bool Equals(GetIgmpParametersRequestBase other)
        {
            // The base carries no fields, so any non-null instance equals any other.
            if (other == null)
                return false;
            return true;
        }
        #endregion

        #region PackableNotifyBase overrides
        /// <summary>
        /// Serializes this message into the specified stream
        /// </summary>
        /// <param name="writer">The stream into which to serialize</param>
        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
        }
        
        /// <summary>
        /// Deserializes this message from the specified stream
        /// </summary>
        /// <param name="reader">The stream from which to deserialize</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">There was less data in the stream than expected, or the data was invalid</exception>
        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
        }


        /// <summary>
        /// Computes the serialized length of this message in bytes
        /// </summary>
        /// <returns>The number of bytes from Pack() that will be written into this message's stream</returns>
        public virtual int GetByteLength()
        {
            Int32 retval = 0;
            
            // Nothing is added, so the length stays 0, agreeing with the empty Pack.
            unchecked
            {
            }
            
            return retval;
        }
        #region FieldDescriptors

        #endregion

        #endregion
    }
}
