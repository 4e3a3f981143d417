using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Represents a request to a device for its current OLT priority copy mapping.
    /// </summary>
    public sealed class GetOltPriorityCopyMappingRequest : PackableBase, IMessageRequest, IEquatable<GetOltPriorityCopyMappingRequest>
    {
        /// <summary>
        /// Fixed at exactly 10 entries, so the minimum and maximum are both 10.
        /// </summary>
        private BoundedList<byte> setToZero;
        
        /// <summary>
        /// Initializes a new instance of GetOltPriorityCopyMappingRequest.
        /// </summary>
        public GetOltPriorityCopyMappingRequest() : base()
        {
            // With minimum and maximum both 10, the list always holds 10 entries. That is why Pack
            // and Unpack can loop over Count with no length prefix.
            setToZero = new BoundedList<byte>(10, 10);
        }

        /// <summary>
        /// Initializes a new instance of GetOltPriorityCopyMappingRequest with the specified values.
        /// </summary>
        public GetOltPriorityCopyMappingRequest( IEnumerable< byte > setToZero)
             : this()
        {
            // Overwrites, in order, the 10 entries the constructor already made.
            Int32 i = 0;
            foreach (byte value in setToZero) { this.SetToZero[i++] = value; }
        }

        #region IMessageRequest Members
 
        /// <summary>
        /// Gets or sets the list of set-to-zero entries.
        /// </summary>
        public BoundedList<byte> SetToZero
        {
            get
            {
                return this.setToZero;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must keep the same 10/10 bounds. Otherwise the packed length,
                // which is Count bytes, would no longer match what the device expects.
                if (value.MinimumEntries != this.setToZero.MinimumEntries || value.MaximumEntries != this.setToZero.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.setToZero = value;
            }
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x0059; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is handed to Send to receive the reply. SendResult then
            // casts it back to the specific type.
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<GetOltPriorityCopyMappingRequest> Members

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public Boolean Equals(GetOltPriorityCopyMappingRequest other)
        {
            if ((Object)other == null) { return false; }

            // Compares the entries, not the list references, so two separately built requests with
            // the same bytes are equal.
            return this.SetToZero.EntriesEqual(other.SetToZero);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The writer to write this value into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // One byte per entry in list order, with no count byte. For example, 10 entries pack
            // to 10 bytes.
            for (Int32 i = 0; i < this.SetToZero.Count; i++) { writer.Write(this.SetToZero[i]); }
        }

        /// <summary>
        /// Unpacks a new instance from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">The reader to read the value from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Overwrites the existing entries in place, so it reads exactly Count bytes, which is
            // 10 with the default bounds.
            for (Int32 i = 0; i < this.SetToZero.Count; i++) { this.SetToZero[i] = reader.ReadByte(); }
        }

        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            Int32 bytes = 0;
            // One byte per entry. With the fixed bounds this is always 10.
            bytes += this.SetToZero.Count;
            return bytes;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a deep clone of this object. This method is equivalent to calling the type-specific Clone method.
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Creates a deep clone of this object.
        /// </summary>
        public new GetOltPriorityCopyMappingRequest Clone()
        {
            GetOltPriorityCopyMappingRequest clone = new GetOltPriorityCopyMappingRequest();
            // The list is cloned, so the clone keeps the same bounds and passes the setter's
            // bounds check.
            clone.SetToZero = this.SetToZero.Clone();
            return clone;
        }

        #endregion

        /// <summary>
        /// Creates a new set response containing the same information as this get request.
        /// </summary>
        public SetOltPriorityCopyMappingResponse ToSetResponse()
        {
            SetOltPriorityCopyMappingResponse response = new SetOltPriorityCopyMappingResponse();
            response.SetToZero = this.SetToZero.Clone();
            return response;
        }
        /// <summary>
        /// Typed wrapper over the generic send result, so callers get this request and response
        /// types without casting.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            public new GetOltPriorityCopyMappingRequest Request { get { return (GetOltPriorityCopyMappingRequest)base.Request; } }
            public new GetOltPriorityCopyMappingResponse Response { get { return (GetOltPriorityCopyMappingResponse)base.Response; } }
        }
    }
}
