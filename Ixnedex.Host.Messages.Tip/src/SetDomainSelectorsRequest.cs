using Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Decodable from: 0x0 - 0xFFFF, Name = DomainID, Description = Domain ID (user-defined), FullName = Ixnedex.Host.Messages.Tip.SetDomainSelectorsRequest.DomainID, Access = Public</summary>
    /// <summary>Decodable from: empty, Name = SelectorValuesCount, Description = Number of elements in Selector Values, FullName = Ixnedex.Host.Messages.Tip.SetDomainSelectorsRequest.SelectorValuesCount, Access = Public</summary>
    /// <summary>Decodable to: element count = SelectorValuesCount-0, element size = DomainSelectorValue, Name = SelectorValues, Description = Selector values, FullName = Ixnedex.Host.Messages.Tip.SetDomainSelectorsRequest.SelectorValues, Access = Public</summary>
    /// <summary>Ixnedex Tip Set Domain Selectors Request</summary>
    public sealed class SetDomainSelectorsRequest : PackableBase, IMessageRequest , IEquatable<SetDomainSelectorsRequest>
    {
        /// <summary>Create a new SetDomainSelectorsRequest intialized to default values</summary>
        public SetDomainSelectorsRequest()
            : base()
        {
            // The list starts empty, so a default request packs to 4 bytes: DomainID, then a count
            // of zero.
            this.domainID = (ushort)0;
            this.selectorValues = new BoundedList<DomainSelectorValue>();
        }
        /// <summary>Create a new SetDomainSelectorsRequest with provided values</summary>
        public SetDomainSelectorsRequest(ushort domainID, IEnumerable<DomainSelectorValue> selectorValues)
            : this()
        {
            this.DomainID = domainID;
            // Appends to the empty list made by the default constructor; a null sequence is not
            // checked here.
            this.SelectorValues.AddRange( selectorValues );
        }
        ///<summary>IMessageRequest member, MessageID</summary>
        ushort IMessagePart.MessageID { get { return 498; } }
        private ushort domainID;
        ///<summary>Property for Domain ID (user-defined)</summary>
        ///<remarks>No bounds checking is performed.</remarks>
        public ushort DomainID
        {
            get { return domainID; }
            set
            {
                domainID = value;
            }
        }
        /// <summary>Property for Number of elements in Selector Values</summary>
        /// <remarks>No bounds checking is performed.</remarks>
        public ushort SelectorValuesCount
        {
            // Derived from the list, so it can never disagree with the entries packed after it. A
            // list over 65535 entries would wrap in the cast, for example 65536 packs as 0.
            get { return (ushort)SelectorValues.Count; }
        }
        private BoundedList<DomainSelectorValue> selectorValues;
        ///<summary>Property for Selector values</summary>
        ///<remarks>Min Entries = 0, Max Entries = 65535<br/>No bounds checking is performed.</remarks>
        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get { return selectorValues; }
            set
            {
                // Replacing the list keeps the entry limits fixed, so a list with other limits
                // cannot be swapped in.
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != selectorValues.MinimumEntries
                  || value.MaximumEntries != selectorValues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                selectorValues = value;
            }
        }
        /// <summary>Send this request using the provided OltCommunicationLib.OltCommunication</summary>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is supplied for the reply to be read into; SendResult then
            // compares its DomainID with the request's.
            return new SendResult(olt.Send(this, new SetDomainSelectorsResponse()));
        }
        /// <summary>Send this request using the provided OltCommunicationLib.OltCommunication with the specified timeout.</summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDomainSelectorsResponse(), timeout));
        }
        /// <summary>Send this request using the provided OltCommunicationLib.OltCommunication with the specified timeout.</summary>
        /// <param name="timeoutMs">timeout in milliseconds</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDomainSelectorsResponse(), timeoutMs));
        }
        /// <summary>
        /// Determines if two SetDomainSelectorsRequest are equal based on their field values
        /// </summary>
        public bool Equals(SetDomainSelectorsRequest other)
        {
            if (other == null)
                return false;
            // Lists are compared entry by entry with EntriesEqual, so two requests holding equal
            // values in separate lists count as equal.
            return
              this.DomainID.Equals(other.DomainID)
              && this.SelectorValues.EntriesEqual(other.SelectorValues)
              ;
        }
        ///<summary>Serialize to the given BinaryWriter</summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is DomainID, count, then each entry; Unpack reads in the same order, so
            // all three must change together.
            writer.Write(this.DomainID);
            writer.Write(this.SelectorValuesCount);
            for (int i = 0; i < this.SelectorValues.Count; ++i)
                this.SelectorValues[i].Pack(writer);
        }
        ///<summary>Deserialize from the given BinaryReader</summary>
        public override void Unpack(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();
            ushort selectorValuesCount = reader.ReadUInt16();
            // Clearing first lets an object be reused, so entries from an earlier Unpack do not
            // pile up.
            this.SelectorValues.Clear();
            // Reads exactly the count from the stream; a stream shorter than that makes the reader
            // throw partway through, leaving a partly filled list.
            while (this.SelectorValues.Count < selectorValuesCount)
            {
                DomainSelectorValue temp = new DomainSelectorValue();
                temp.Unpack(reader);
                this.SelectorValues.Add(temp);
            }
        }
        /// <summary>
        /// Gets the byte length of the message when packed.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2; //DomainID
            length += 2; //SelectorValuesCount
            // Entries are summed one by one rather than multiplied by a fixed size, so entries of
            // differing lengths are still counted correctly.
            for (int i = 0; i < this.SelectorValues.Count; ++i)
                length += this.SelectorValues[i].GetByteLength();
            return length;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        public SetDomainSelectorsRequest Clone()
        {
            SetDomainSelectorsRequest result = new SetDomainSelectorsRequest();
            result.DomainID = this.DomainID;
            // The list is cloned so the copy and the original do not share one list; the setter's
            // limit check holds because both come from the same type.
            result.SelectorValues = this.SelectorValues.Clone();
            return result;
        }
        #region ICloneable
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();// ICloneable ret val can't be covariant
        }
        #endregion

        ///<summary>Extract values this request has in common with a Tip.GetDomainSelectors response</summary>
        public GetDomainSelectorsResponse ToGetResponse()
        {
            var result = new GetDomainSelectorsResponse();
            result.DomainID = this.DomainID;
            result.SelectorValues = this.SelectorValues.Clone();
            return result;
        }
        ///<summary>Extract values this request has in common with a Tip.DeleteDomainSelectors request</summary>
        public DeleteDomainSelectorsRequest ToDeleteRequest()
        {
            var result = new DeleteDomainSelectorsRequest();
            result.DomainID = this.DomainID;
            result.SelectorValues = this.SelectorValues.Clone();
            return result;
        }
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The ID is checked only on success; when the send times out Response is null and
                // is never touched.
                if (IsSuccess)
                {
                    // The reply must name the same domain as the request; if it does not, an
                    // exception is thrown from the constructor instead of returning a result.
                    if (!Request.DomainID.Equals(Response.DomainID))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainID value was {0}, is now {1}", Request.DomainID, Response.DomainID));
                }
            }
            /// <summary>Request message sent</summary>
            public new SetDomainSelectorsRequest Request { get { return (SetDomainSelectorsRequest)base.Request; } }
            /// <summary>Response received, null if send timed out</summary>
            public new SetDomainSelectorsResponse Response { get { return (SetDomainSelectorsResponse)base.Response; } }
        }

    }

}
