using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete ONU IP Multicast Groups request
    /// </summary>
    public sealed class DeleteOnuIPMulticastGroupsRequest : PackableBase, IMessageRequest, System.ICloneable, System.IEquatable<DeleteOnuIPMulticastGroupsRequest>
    {
        /// <summary>
        /// Both fields are created in the constructor and the setters refuse null, so Pack and
        /// Equals never meet a null field.
        /// </summary>
        private MacAddress onu;
        private BoundedList<OnuMulticastGroupConfig> groups;
        
        /// <summary>
        /// Constructs a new DeleteOnuIPMulticastGroupsRequest
        /// </summary>
        public DeleteOnuIPMulticastGroupsRequest()
            : base()
        {
            this.onu = new MacAddress();
            this.groups = new BoundedList<OnuMulticastGroupConfig>();
        }
        /// <summary>
        /// Creates a new DeleteOnuIPMulticastGroupsRequest with initial values specified
        /// </summary>
        /// <param name="onu">Initial value for Onu</param>
        /// <param name="groups">Initial value for Groups</param>
        public DeleteOnuIPMulticastGroupsRequest(MacAddress onu, System.Collections.Generic.IEnumerable<OnuMulticastGroupConfig> groups)
            : this()
        {
            // Going through the setter here rejects a null onu. The groups are appended to the new
            // bounded list, so any entry limits that list enforces apply to them.
            this.Onu = onu;
            this.Groups.AddRange(groups);
        }
        
        /// <summary>
        /// Target ONU
        /// </summary>
        /// <remarks>
        /// Internal Name: OnuId
        /// </remarks>
        public MacAddress Onu
        {
            // This returns the live instance rather than a copy, so changes made to it alter this
            // message.
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }
        /// <summary>
        /// Number of elements in Groups
        /// </summary>
        /// <remarks>
        /// Internal Name: GroupsCount
        /// </remarks>
        public byte GroupsCount { get { return (byte)this.Groups.Count; } }
        /// <summary>
        /// ONU multicast groups
        /// </summary>
        /// <remarks>
        /// Internal Name: Groups
        /// </remarks>
        public BoundedList<OnuMulticastGroupConfig> Groups
        {
            get { return this.groups; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else if (value.MinimumEntries != this.groups.MinimumEntries || value.MaximumEntries != this.groups.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    this.groups = value;
                }
            }
        }
        
        /// <summary>
        /// This shares ID 496 with the Delete response, which is how the request is paired with its
        /// reply.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 496; } }
        
        /// <summary>
        /// Send a DeleteOnuIPMulticastGroupsRequest message and wait for the response
        /// </summary>
		/// <param name="olt">OltCommunication object connected to OLT</param>
		/// <returns>The result of sending this message. Response will be non-null on success</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse()));
        }
        /// <summary>
        /// Send a DeleteOnuIPMulticastGroupsRequest message and wait for the response
        /// </summary>
		/// <param name="olt">OltCommunication object connected to OLT</param>
		/// <param name="timeout">Amount of time to wait for a response</param>
		/// <returns>The result of sending this message. Response will be non-null on success</returns>
        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse(), timeout));
        }
        /// <summary>
        /// Send a DeleteOnuIPMulticastGroupsRequest message and wait for the response
        /// </summary>
		/// <param name="olt">OltCommunication object connected to OLT</param>
		/// <param name="timeoutMs">Amount of time to wait for a response in milliseconds</param>
		/// <returns>The result of sending this message. Response will be non-null on success</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastGroupsResponse(), timeoutMs));
        }
        /// <summary>
        /// The result of sending a DeleteOnuIPMulticastGroupsRequest and receiving a response
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful send must echo back the same ONU. A mismatch throws instead of
            /// returning a result that belongs to another unit.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Verify the ID fields are equal
                if(this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }
            /// <summary>
            /// Request message that was sent
            /// </summary>
            /// <remarks>
            /// Null if not successfully sent
            /// </remarks>
            public new DeleteOnuIPMulticastGroupsRequest Request { get { return (DeleteOnuIPMulticastGroupsRequest)base.Request; } }
            /// <summary>
            /// Response received from OLT
            /// </summary>
            /// <remarks>
            /// Null if not successfully sent, or the response timed out
            /// </remarks>
            public new DeleteOnuIPMulticastGroupsResponse Response { get { return (DeleteOnuIPMulticastGroupsResponse)base.Response; } }
        }
        
        /// <summary>
        /// Pack this object instance into the specified writer
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is a 6-byte ONU address, then a one-byte count, then each group in list
            // order. Unpack and GetByteLength must follow the same order.
            this.Onu.Pack(writer);
            writer.Write(this.GroupsCount);
            for(int index = 0; index < (this.Groups as System.Collections.Generic.ICollection<OnuMulticastGroupConfig>).Count; index++)
            {
                (this.Groups as System.Collections.Generic.IList<OnuMulticastGroupConfig>)[index].Pack(writer);
            }
        }
        /// <summary>
        /// Unpack this object instance from the specified reader
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            // The list is cleared before reading so that reusing the instance does not append to
            // old entries. A count of zero leaves the list empty.
            byte groupsCount = reader.ReadByte();
            (this.Groups as System.Collections.Generic.ICollection<OnuMulticastGroupConfig>).Clear();
            // Reading stops after exactly groupsCount elements. A short stream makes BinaryReader
            // throw an end-of-stream exception partway through.
            while((this.Groups as System.Collections.Generic.ICollection<OnuMulticastGroupConfig>).Count < groupsCount)
            {
                OnuMulticastGroupConfig element = new OnuMulticastGroupConfig();
                element.Unpack(reader);
                (this.Groups as System.Collections.Generic.ICollection<OnuMulticastGroupConfig>).Add(element);
            }
        }
        /// <summary>
        /// Gets the number of bytes that Pack will write
        /// </summary>
        /// <returns>Number of bytes that Pack will write</returns>
        public int GetByteLength()
        {
            // The total is 6 bytes for the ONU plus 1 for the count plus each group's own length.
            // With two groups of 8 bytes each, that gives 23.
            int length = 0;
            
            length += 6;
            length += 1;
            for(int index = 0; index < (this.Groups as System.Collections.Generic.ICollection<OnuMulticastGroupConfig>).Count; index++)
            {
                length += (this.Groups as System.Collections.Generic.IList<OnuMulticastGroupConfig>)[index].GetByteLength();
            }
            
            return length;
        }
        
        /// <summary>
        /// Creates a copy of this object instance
        /// </summary>
        /// <returns>Copy of this object instance</returns>
        public DeleteOnuIPMulticastGroupsRequest Clone()
        {
            // The copy is built through the setters. Cloning Groups keeps its bounds, so the
            // bounds check in the Groups setter passes.
            DeleteOnuIPMulticastGroupsRequest result = new DeleteOnuIPMulticastGroupsRequest();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        object System.ICloneable.Clone() { return this.Clone(); }
        
        #region MessageMethods
        /// <summary>
        /// Converts this request to the associated Get ONU IP Multicast Groups response
        /// </summary>
        /// <returns>Associated response message</returns>
        public GetOnuIPMulticastGroupsResponse ToGetResponse()
        {
            // The Get response has the same ONU and group fields, so this conversion copies both
            // fields.
            GetOnuIPMulticastGroupsResponse result = new GetOnuIPMulticastGroupsResponse();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        /// <summary>
        /// Converts this request to the associated Add ONU IP Multicast Groups request
        /// </summary>
        /// <returns>Associated request message</returns>
        public AddOnuIPMulticastGroupsRequest ToAddRequest()
        {
            AddOnuIPMulticastGroupsRequest result = new AddOnuIPMulticastGroupsRequest();
            result.Onu = this.Onu.Clone();
            result.Groups = this.Groups.Clone();
            return result;
        }
        
        /// <summary>
        /// Group lists are compared entry by entry, so order matters. A null argument gives false
        /// instead of throwing.
        /// </summary>
        public bool Equals(DeleteOnuIPMulticastGroupsRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            return this.Onu.Equals(other.Onu)
                && (this.Groups as System.Collections.Generic.IList<OnuMulticastGroupConfig>).EntriesEqual(other.Groups);
        }
        #endregion MessageMethods
    }
}
