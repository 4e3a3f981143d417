using System;
using System.ComponentModel; //INotifyPropertyChanged
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Encapsulates a GetHostOamDebugResponse message.
    /// </summary>
    public class GetHostOamDebugResponse : GetHostOamDebugResponseBase, IMessageResponse, System.ICloneable, IEquatable<GetHostOamDebugResponse>
    {
        #region Construction and Initilaization        
        /// <summary>
        /// Creates a new GetHostOamDebugResponse object with all fields initialized to default values
        /// </summary>
        public GetHostOamDebugResponse(): base() 
        {
            
        }
        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return 0x0108; }
        }
        #endregion
        #region IEquatable<Message> Members
        /// <summary>
        /// Determines if an object is equal to this message.
        /// </summary>
        /// <param name="other">Object to compare to this message</param>
        /// <returns>True if input is a Message equal to this message; False otherwise.</returns>
        /// <overloads>This method provides compile-time type safety over the other Equals method</overloads>
        public bool Equals(GetHostOamDebugResponse other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return base.Equals(other);
        }
        #endregion
        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The response adds no fields of its own, so the base class layout is the whole
            // payload.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Members
        public override int GetByteLength()
        {
            int totalLength = base.GetByteLength();
            return totalLength;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Performs a complete deep copy of this GetHostOamDebugResponse.
        /// </summary>
        /// <returns>A copy of this GetHostOamDebugResponse.</returns>
        public GetHostOamDebugResponse Clone()
        {
            GetHostOamDebugResponse clone = new GetHostOamDebugResponse();
            clone.LinkMac = this.LinkMac.Clone();
            // A bool is copied by value, so only the address needs cloning.
            clone.DebugActive = this.DebugActive;
            return clone;
        }
        /// <summary>
        /// Implements ICloneable non-generic interface. Calls typesafe method.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Creates a SetHostOamDebugRequest initialized to this response's value.
        /// </summary>
        /// <returns>A SetHostOamDebugRequest initialized to this response's value.</returns>
        public SetHostOamDebugRequest ToSetRequest()
        {
            SetHostOamDebugRequest request = new SetHostOamDebugRequest();
            // The request takes a clone of the address and the current flag, so changes to the
            // returned request do not affect this response.
            request.LinkMac = this.LinkMac.Clone();
            request.DebugActive = this.DebugActive;
            return request;
        }
    }
}
