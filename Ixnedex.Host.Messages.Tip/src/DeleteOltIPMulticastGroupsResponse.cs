#region Using directives

using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Response part of the Delete IGMP Groups For Olt message.
	/// </summary>
	public sealed class DeleteOltIPMulticastGroupsResponse : PackableBase, IMessageResponse, IEquatable<DeleteOltIPMulticastGroupsResponse>, ICloneable {
		#region Constructor

		/// <summary>
		/// Create a new instance of the <see cref="DeleteOltIPMulticastGroupsResponse"/> class.
		/// </summary>
		public DeleteOltIPMulticastGroupsResponse() {
			 
		}

		#endregion
		
		#region IMessagePart Members

		UInt16 IMessagePart.MessageID {
			get {
				// The response has the same id as the Delete request.
				return 0x0158;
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
		public DeleteOltIPMulticastGroupsResponse Clone() {
			DeleteOltIPMulticastGroupsResponse response = new DeleteOltIPMulticastGroupsResponse();
		
			return response;
		}
		
		#endregion
		
		#region IEquatable<DeleteOltIPMulticastGroupsResponse> Members

		public bool Equals(DeleteOltIPMulticastGroupsResponse other) {
			if (other == null) {
				return false;
			}
			// With no fields, any non-null instance is equal to any other.
			return true;
		}

		#endregion
		object ICloneable.Clone() {
			return Clone();
		}
	}
}
