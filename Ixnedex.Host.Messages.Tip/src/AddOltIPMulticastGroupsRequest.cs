#region Using directives

using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request part of the Add IGMP Groups For Olt message.
	/// </summary>
	public sealed class AddOltIPMulticastGroupsRequest : PackableBase, IMessageRequest, IEquatable<AddOltIPMulticastGroupsRequest>, ICloneable {
		#region Groups Field

		/// <summary>
		/// Holds the value of the Groups field.
		/// </summary>
		private BoundedList<IgmpOneGroupAddGet> groups;

		#endregion
		
		#region Constructor

		/// <summary>
		/// Create a new instance of the <see cref="AddOltIPMulticastGroupsRequest"/> class.
		/// </summary>
		public AddOltIPMulticastGroupsRequest() {
			 // The list starts empty. The Groups setter later requires any replacement list to
			 // have the same MinimumEntries and MaximumEntries as this default.
			 groups = new BoundedList<IgmpOneGroupAddGet>();
		}

		/// <summary>
		/// Create a new instance of the <see cref="AddOltIPMulticastGroupsRequest"/> class with the specified values.
		/// </summary>
		/// <param name="groups">The value to assign to the Groups field.</param>
		/// <exception cref="ArgumentNullException">When <paramref name="groups"/> is <c>null</c>.</exception>
		public AddOltIPMulticastGroupsRequest(IEnumerable<IgmpOneGroupAddGet> groups)
			: this() {
			// AddRange goes through the list, so it is BoundedList that enforces any limit on the
			// number of entries; this constructor adds no check of its own.
			this.Groups.AddRange(groups);
		}

		#endregion
		
		#region Groups Field Properties

		/// <summary>
		/// Gets or sets value of the Groups field.
		/// </summary>
		/// <exception cref="ArgumentNullException">When <paramref name="value"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">When the sizing information doesn't match the fields.</exception>
		public BoundedList<IgmpOneGroupAddGet> Groups {
			get {
				return groups;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Only the bounds are compared, not the contents. A list of a different size is
				// accepted as long as its limits are the same.
				if ((value.MinimumEntries != groups.MinimumEntries) || (value.MaximumEntries != groups.MaximumEntries)) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				groups = value;
			}
		}
		#endregion

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID {
			get {
				// This is 0x0157 and must agree with AddOltIPMulticastGroupsDescriptor.MessageID.
				return 0x0157;
			}
		}

		#endregion
		
		#region Send Methods

		/// <summary>
		/// Sends the request, waiting the default timeout period for a response.
		/// </summary>
		/// <param name="olt">The <see cref="OltCommunication"/> object to send the request on.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt){
			// A fresh response object is passed in for the reply to be unpacked into. SendResult
			// then casts it back in Response.
			return new SendResult(olt.Send(this,new AddOltIPMulticastGroupsResponse()));
		}
		/// <summary>
		/// Sends the request, waiting the specified timeout period for a response.
		/// </summary>
		/// <param name="olt">The <see cref="OltCommunication"/> object to send the request on.</param>
		/// <param name="timeout">A timeout value that specifies the amount of time to wait for a response. If you do not wish to set a timeout
		/// specify <see cref="System.Threading.Timeout.Infinite"/></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new AddOltIPMulticastGroupsResponse(),timeout));
		}
		/// <summary>
		/// Sends the request, waiting the specified timeout period for a response.
		/// </summary>
		/// <param name="olt">The <see cref="OltCommunication"/> object to send the request on.</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a response. You may specify <see cref="System.Threading.Timeout.Infinite"/> to wait indefinitely.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this,new AddOltIPMulticastGroupsResponse(),timeoutMs));
		}

		#endregion

		#region SendResult Class

		/// <summary>
		/// The result of the <see cref="AddOltIPMulticastGroupsRequest.Send(OltCommunication)"/> method.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			#region Constructor

			/// <summary>
			/// Constructs a new <see cref="AddOltIPMulticastGroupsRequest.SendResult"/> from a general <see cref="SendMessageResponse"/>.
			/// </summary>
			/// <param name="result">The <see cref="SendMessageResponse"/> to construct from.</param>
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess) {
				}
			}

			#endregion
			
			#region Strong-Type Properties

			/// <summary>
			/// Gets the <see cref="AddOltIPMulticastGroupsRequest"/> that was sent.
			/// </summary>
			public AddOltIPMulticastGroupsRequest Request {
				get {
					return (AddOltIPMulticastGroupsRequest)base.Request;
				}
			}
			
			/// <summary>
			/// Gets the <see cref="AddOltIPMulticastGroupsResponse"/> about the request.
			/// </summary>
			public AddOltIPMulticastGroupsResponse Response {
				get {
					return (AddOltIPMulticastGroupsResponse)base.Response;
				}
			}

			#endregion
		}

		#endregion

		#region PackableBase Members

		public override void Pack(BinaryWriter writer) {
			// The groups are written back to back, with no count and no length prefix. The reader
			// learns the number only from how long the stream is.
			for(int i=0;i<Groups.Count;i++)
				Groups[i].Pack(writer);
		}
		public override void Unpack(BinaryReader reader){
			Groups.Clear();
			// Unpack reads entries until the stream ends, so the whole stream must hold this
			// message and nothing else. A trailing partial entry fails inside grp.Unpack.
			while(reader.BaseStream.Position<reader.BaseStream.Length){
				IgmpOneGroupAddGet grp=new IgmpOneGroupAddGet();
				grp.Unpack(reader);
				Groups.Add(grp);
			}
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength() {
			// The result is the sum of the entry lengths with no header. For example, three
			// entries of 8 bytes each give 24, and an empty list gives 0.
			int length = 0;
			for(int i=0;i<Groups.Count;i++)
				length+=Groups[i].GetByteLength();
			
			return length;
		}

		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// Returns a new instance of the class that is a copy of this instance.
		/// </summary>
		/// <returns>The copy of this instance.</returns>
		public AddOltIPMulticastGroupsRequest Clone() {
			AddOltIPMulticastGroupsRequest request = new AddOltIPMulticastGroupsRequest();
			// The Groups setter checks the bounds here. A clone keeps the default bounds, so this
			// passes as long as Clone preserves them.
			request.Groups = Groups.Clone();

			return request;
		}
		
		#endregion
		
		#region IEquatable<AddOltIPMulticastGroupsRequest> Members

		public bool Equals(AddOltIPMulticastGroupsRequest other) {
			if (other == null) {
				return false;
			}
			// EntriesEqual compares the list entries, not the list references. Two separate but
			// equal lists count as equal.
			if (!this.Groups.EntriesEqual(other.Groups)) {
				return false;
			}
			return true;
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
		/// <summary>
		/// Returns a <see cref="GetOltIPMulticastGroupsRequest"/> with equivalent values.
		/// </summary>
		/// <returns>The converted <see cref="GetOltIPMulticastGroupsRequest"/>.</returns>
		public GetOltIPMulticastGroupsRequest ToGetRequest() {
			//Return object with equivalent values.
			GetOltIPMulticastGroupsRequest request = new GetOltIPMulticastGroupsRequest();
			// The list is cloned so that editing the Get request does not change this request.
			request.Groups = Groups.Clone();
		
			return request;
		}
	}
}
