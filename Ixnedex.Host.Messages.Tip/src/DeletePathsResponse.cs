/*
 * Response half of message 378, which carries no data: Pack and Unpack do nothing, GetByteLength
 * is 0, any two non-null instances are equal, and Clone returns a new empty instance.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class DeletePathsResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeletePathsResponse>
	{
		#region #- Constructors -#

		public DeletePathsResponse() : base()
		{
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			// Matches the message ID 378 of DeletePathsDescriptor and DeletePathsRequest.
			get { return 378; }
		}
		#endregion

		#region Implementation of IEquatable<DeletePathsResponse>
		public Boolean Equals(DeletePathsResponse other)
		{
			if(other == null)
				return false;

			return true;
		}
		#endregion

		#region PackableBase Overrides
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Reads nothing, so any bytes left in the reader stay unread.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int size = 0;

			return size;

		}
		#endregion

		#region ICloneable Members
		public DeletePathsResponse Clone()
		{
			DeletePathsResponse item = new DeletePathsResponse();

			return item;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
