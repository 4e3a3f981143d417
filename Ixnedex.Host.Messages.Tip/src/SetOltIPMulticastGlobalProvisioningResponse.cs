/*
 * Defines the reply to message 335, which carries no payload. Pack and Unpack touch no bytes, and
 * GetByteLength returns 0. Any two non-null instances compare equal, and Clone just makes a new
 * instance. ToGetRequest returns a new Get request with nothing copied into it.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltIPMulticastGlobalProvisioningResponse : PackableBase, IMessageResponse, IEquatable<SetOltIPMulticastGlobalProvisioningResponse>
	{
		#region Construction
		public SetOltIPMulticastGlobalProvisioningResponse()
		{
		}
		#endregion Construction

		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get { return 335; }
		}
		#endregion IMessagePart Implementation


		#region Equality

		public bool Equals(SetOltIPMulticastGlobalProvisioningResponse other)
		{
			// A null argument gives false. Because the type has no fields, every other instance
			// counts as equal.
			if (((object)other) == null) return false;
			return true;
		}
		#endregion Equality

		#region IBytePackable Implementation

		/// <summary>
		/// Pack and Unpack touch no bytes, so the reader or writer is left at the same position.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
		}
		#endregion IBytePackable Implementation

		#region IHasByteLength Implementation

		public int GetByteLength()
		{
			int ret = 0;
			return ret;
		}
		#endregion IHasByteLength Implementation

		#region ICloneable Implementation

		public SetOltIPMulticastGlobalProvisioningResponse Clone()
		{
			SetOltIPMulticastGlobalProvisioningResponse ret = new SetOltIPMulticastGlobalProvisioningResponse();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion ICloneable Implementation

		#region Converters
		/// <summary>
		/// Gives the Set descriptor's response converter a new Get request for message 334. Nothing
		/// is copied into it, because this reply holds no values.
		/// </summary>
		public GetOltIPMulticastGlobalProvisioningRequest ToGetRequest()
		{
			GetOltIPMulticastGlobalProvisioningRequest ret = new GetOltIPMulticastGlobalProvisioningRequest();
			return ret;
		}
		#endregion Converters
	}
}
