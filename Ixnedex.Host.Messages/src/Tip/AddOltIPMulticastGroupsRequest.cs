using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltIPMulticastGroupsRequest

	/// <summary>
	/// OLT IGMP groups by group add/get
	/// </summary>
	public class AddOltIPMulticastGroupsRequest : AddOltIPMulticastGroupsRequestBase, IMessageRequest, ICloneable, IEquatable<AddOltIPMulticastGroupsRequest>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new AddOltIPMulticastGroupsRequest.
		/// </summary>
		public AddOltIPMulticastGroupsRequest()
		{
		}

		/// <summary>
		/// Initializes a new AddOltIPMulticastGroupsRequest with the specified values.
		/// </summary>
		/// <param name="groups">
		/// The IGMP groups in question
		/// </param>
		public AddOltIPMulticastGroupsRequest (IEnumerable<Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet> groups) : this ()
		{
			// The groups are added to the list the base class already holds, not swapped in, so
			// the list instance stays the same.
			this.Groups.AddRange(groups);
		}

		/// <summary>
		/// Initializes a new AddOltIPMulticastGroupsRequest with the specified values.
		/// </summary>
		/// <param name="groups">
		/// The IGMP groups in question
		/// </param>
		public AddOltIPMulticastGroupsRequest (params Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet[] groups) : this ()
		{
			// This overload lets callers pass groups inline; an empty call leaves the list empty.
			this.Groups.AddRange(groups);
		}
		#endregion Constructors

		#region IMessageRequest Members

		/// <summary>
		/// The ID 343 must match the response and the descriptor; the paired Get message uses 342.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 343; } }
		#endregion //IMessageRequest Members

		#region Send methods

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupsResponse()));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt)
		{
			SendResult sr = this.TrySend(olt);
			sr.ThrowErrorExceptions();
			return sr;
		}

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeout">
		/// The timeout to use.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupsResponse(), timeout));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeout">
		/// The timeout to use.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult sr = this.TrySend(olt, timeout);
			sr.ThrowErrorExceptions();
			return sr;
		}

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout to use.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupsResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout to use.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult sr = this.TrySend(olt, timeoutMs);
			sr.ThrowErrorExceptions();
			return sr;
		}


		/// <summary>
        /// Represents a response from an AddOltIPMulticastGroupsRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// No ID check is made here, because this message has no ID fields.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                
            }

            /// <summary>
            /// Gets the AddOltIPMulticastGroupsRequest that generated this response.
            /// </summary>
            public new AddOltIPMulticastGroupsRequest Request
            {
                get { return (AddOltIPMulticastGroupsRequest)base.Request; }
            }

            /// <summary>
            /// Gets the AddOltIPMulticastGroupsResponse that returned from the request.
            /// </summary>
            public new AddOltIPMulticastGroupsResponse Response
            {
                get { return (AddOltIPMulticastGroupsResponse)base.Response; }
            }
        }
		#endregion Send methods
        #region IEquatable<AddOltIPMulticastGroupsRequest> Members

        /// <summary>
		/// Returns a value indicating whether this instance is equal to a specific object.
        /// </summary>
		/// <param name="other">The object to compare with this instance.</param>
        /// <returns>true if the value parameter equals the value of this instance; otherwise, false.</returns>
		public bool Equals(AddOltIPMulticastGroupsRequest other)
        {
             if (other == null) return false;
            // Equality is left wholly to the base class, which holds Groups.
            return base.Equals(other);
        }

        #endregion // IEquatable<AddOltIPMulticastGroupsRequest> Members

        #region byte packing

        /// <summary>
        /// Packs this instance into the specified byte array.
        /// </summary>
        /// <param name="writer">
		/// The BinaryWriter to pack this instance into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
// All packing, unpacking and length logic lives in the base; these overrides only forward to it.
base.Pack(writer);
}
        
        /// <summary>
        /// Unpacks this instance from the specified byte array.
        /// </summary>
        /// <param name="reader">        
		/// The BinaryReader to unpack this instance from.
        /// </param>
        /// <exception cref="MessageUnpackException">        
        /// Failed to to unpack data from byte array.
        /// </exception>
        public override void Unpack(BinaryReader reader)
        {
base.Unpack(reader);
}
        
        /// <summary>
        /// Gets the unpacked byte length of this instance.
        /// </summary>
        /// <returns>
        /// An integer describing the length in bytes.
        /// </returns>
        public override int GetByteLength()
        {
            // The length is whatever the base reports for the current group list.
            int length = base.GetByteLength();
return length;
        }
        #endregion // byte packing
        
        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A clone of this instance that does not reference this instance.
        /// </returns>
        public AddOltIPMulticastGroupsRequest Clone()
		{
			AddOltIPMulticastGroupsRequest c = new AddOltIPMulticastGroupsRequest();
// Groups is cloned, so the copy owns its own list.
c.Groups = this.Groups.Clone();
return c;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion // ICloneable Members
        
        #region conversion methods
        
        /// <summary>
        /// Converts this AddOltIPMulticastGroupsRequest into a GetOltIPMulticastGroupsRequest.
        /// </summary>
		/// <returns>
		/// An instance of GetOltIPMulticastGroupsRequest.
		/// </returns>
        public GetOltIPMulticastGroupsRequest ToGetRequest()
        {
            GetOltIPMulticastGroupsRequest resp = new GetOltIPMulticastGroupsRequest();
// The Get request takes a copy of the groups, so editing one message does not change the other.
resp.Groups = this.Groups.Clone();
return resp;
        }
        #endregion // conversion methods
    }

    #endregion AddOltIPMulticastGroupsRequest
}
