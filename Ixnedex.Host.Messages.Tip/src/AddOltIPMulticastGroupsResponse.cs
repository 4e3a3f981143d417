#region Using directives

using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Response part of the Add IGMP Groups For Olt message.
	/// </summary>
	public sealed class AddOltIPMulticastGroupsResponse : PackableBase, IMessageResponse, IEquatable<AddOltIPMulticastGroupsResponse>, ICloneable {
		#region Constructor

		/// <summary>
		/// Create a new instance of the <see cref="AddOltIPMulticastGroupsResponse"/> class.
		/// </summary>
		public AddOltIPMulticastGroupsResponse() {
			 
		}

		#endregion
		
		#region IMessagePart Members

		UInt16 IMessagePart.MessageID {
			get {
				// This matches the Add request id, since the response is tied to the same message.
				return 0x0157;
			}
		}

		#endregion
		
		#region PackableBase Members

		public override void Pack(BinaryWriter writer) {
		}
		public override void Unpack(BinaryReader reader){
		}

		#endregion

		#region IHasByteLength Members

		public int GetByteLength() {
			int length = 0;
			
			return length;
		}

		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// Returns a new instance of the class that is a copy of this instance.
		/// </summary>
		/// <returns>The copy of this instance.</returns>
		public AddOltIPMulticastGroupsResponse Clone() {
			AddOltIPMulticastGroupsResponse response = new AddOltIPMulticastGroupsResponse();
		
			return response;
		}
		
		#endregion
		
		#region IEquatable<AddOltIPMulticastGroupsResponse> Members

		public bool Equals(AddOltIPMulticastGroupsResponse other) {
			if (other == null) {
				return false;
			}
			// With no fields, any non-null response is equal to any other.
			return true;
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
		/// <summary>
		/// Returns a <see cref="GetOltIPMulticastGroupsResponse"/> with equivalent values.
		/// </summary>
		/// <returns>The converted <see cref="GetOltIPMulticastGroupsResponse"/>.</returns>
		public GetOltIPMulticastGroupsResponse ToGetResponse() {
			//Return object with equivalent values.
			GetOltIPMulticastGroupsResponse response = new GetOltIPMulticastGroupsResponse();
		
			return response;
		}
	}
}
