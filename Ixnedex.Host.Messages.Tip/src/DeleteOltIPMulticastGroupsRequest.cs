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
	/// Request part of the Delete IGMP Groups For Olt message.
	/// </summary>
	public sealed class DeleteOltIPMulticastGroupsRequest : PackableBase, IMessageRequest, IEquatable<DeleteOltIPMulticastGroupsRequest>, ICloneable {
		#region Groups Field

		/// <summary>
		/// Holds the value of the Groups field.
		/// </summary>
		private BoundedList<IgmpOneGroupLeave> groups;

		#endregion
		
		#region Constructor

		/// <summary>
		/// Create a new instance of the <see cref="DeleteOltIPMulticastGroupsRequest"/> class.
		/// </summary>
		public DeleteOltIPMulticastGroupsRequest() {
			 // The list starts empty with the default bounds, and the setter compares against
			 // those bounds.
			 groups = new BoundedList<IgmpOneGroupLeave>();
		}

		/// <summary>
		/// Create a new instance of the <see cref="DeleteOltIPMulticastGroupsRequest"/> class with the specified values.
		/// </summary>
		/// <param name="groups">The value to assign to the Groups field.</param>
		/// <exception cref="ArgumentNullException">When <paramref name="groups"/> is <c>null</c>.</exception>
		public DeleteOltIPMulticastGroupsRequest(IEnumerable<IgmpOneGroupLeave> groups)
			: this() {
			// The entries are IgmpOneGroupLeave, not the Add/Get group type, so this request has
			// no converter to the Add or Get messages.
			this.Groups.AddRange(groups);
		}

		#endregion
		
		#region Groups Field Properties

		/// <summary>
		/// Gets or sets value of the Groups field.
		/// </summary>
		/// <exception cref="ArgumentNullException">When <paramref name="value"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">When the sizing information doesn't match the fields.</exception>
		public BoundedList<IgmpOneGroupLeave> Groups {
			get {
				return groups;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// The setter rejects a list whose MinimumEntries or MaximumEntries differ, even if
				// its entries would fit.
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
				// This is 0x0158, and DeleteOltIPMulticastGroupsResponse returns the same value.
				return 0x0158;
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
			return new SendResult(olt.Send(this,new DeleteOltIPMulticastGroupsResponse()));
		}
		/// <summary>
		/// Sends the request, waiting the specified timeout period for a response.
		/// </summary>
		/// <param name="olt">The <see cref="OltCommunication"/> object to send the request on.</param>
		/// <param name="timeout">A timeout value that specifies the amount of time to wait for a response. If you do not wish to set a timeout
		/// specify <see cref="System.Threading.Timeout.Infinite"/></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupsResponse(),timeout));
		}
		/// <summary>
		/// Sends the request, waiting the specified timeout period for a response.
		/// </summary>
		/// <param name="olt">The <see cref="OltCommunication"/> object to send the request on.</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a response. You may specify <see cref="System.Threading.Timeout.Infinite"/> to wait indefinitely.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this,new DeleteOltIPMulticastGroupsResponse(),timeoutMs));
		}

		#endregion

		#region SendResult Class

		/// <summary>
		/// The result of the <see cref="DeleteOltIPMulticastGroupsRequest.Send(OltCommunication)"/> method.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			#region Constructor

			/// <summary>
			/// Constructs a new <see cref="DeleteOltIPMulticastGroupsRequest.SendResult"/> from a general <see cref="SendMessageResponse"/>.
			/// </summary>
			/// <param name="result">The <see cref="SendMessageResponse"/> to construct from.</param>
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess) {
				}
			}

			#endregion
			
			#region Strong-Type Properties

			/// <summary>
			/// Gets the <see cref="DeleteOltIPMulticastGroupsRequest"/> that was sent.
			/// </summary>
			public DeleteOltIPMulticastGroupsRequest Request {
				get {
					return (DeleteOltIPMulticastGroupsRequest)base.Request;
				}
			}
			
			/// <summary>
			/// Gets the <see cref="DeleteOltIPMulticastGroupsResponse"/> about the request.
			/// </summary>
			public DeleteOltIPMulticastGroupsResponse Response {
				get {
					return (DeleteOltIPMulticastGroupsResponse)base.Response;
				}
			}

			#endregion
		}

		#endregion

		#region PackableBase Members

		public override void Pack(BinaryWriter writer) {
			// Entries are written back to back with no count, the same as the Add request.
			for(int i=0;i<Groups.Count;i++)
				Groups[i].Pack(writer);
		}
		public override void Unpack(BinaryReader reader){
			Groups.Clear();
			// Reads IgmpOneGroupLeave entries until the stream ends, so the stream has to hold
			// exactly this message.
			while(reader.BaseStream.Position<reader.BaseStream.Length){
				IgmpOneGroupLeave grp=new IgmpOneGroupLeave();
				grp.Unpack(reader);
				Groups.Add(grp);
			}
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength() {
			int length = 0;
			// The result is the sum of the entry lengths with no header. An empty list gives 0.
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
		public DeleteOltIPMulticastGroupsRequest Clone() {
			DeleteOltIPMulticastGroupsRequest request = new DeleteOltIPMulticastGroupsRequest();
			// The setter validates that the cloned list keeps the default bounds.
			request.Groups = Groups.Clone();

			return request;
		}
		
		#endregion
		
		#region IEquatable<DeleteOltIPMulticastGroupsRequest> Members

		public bool Equals(DeleteOltIPMulticastGroupsRequest other) {
			if (other == null) {
				return false;
			}
			// Equality depends only on the entries, compared one by one.
			if (!this.Groups.EntriesEqual(other.Groups)) {
				return false;
			}
			return true;
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
	}
}
