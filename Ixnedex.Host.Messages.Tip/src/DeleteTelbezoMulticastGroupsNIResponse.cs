/*
 * Holds the reply to message 325, carrying only the target ONU MAC address, counted as 6 bytes;
 * ToAddResponse and Clone copy it through MacAddress.Clone.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
    using System.IO;

	using Utilities;

    using Ixnedex.Host.MessageFramework;

	public sealed class DeleteTelbezoMulticastGroupsNIResponse : PackableBase, IMessageResponse, IEquatable<DeleteTelbezoMulticastGroupsNIResponse>
    {
		private MacAddress targetOnu;

		/// <summary>
		/// Non-null from the start, so Unpack can read into the existing MAC and Equals can call
		/// it.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIResponse()
		{
			targetOnu = new MacAddress();
		}

		public MacAddress TargetOnu
		{
			get
			{
				return targetOnu;
			}
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				targetOnu = value;
			}
		}

		ushort IMessagePart.MessageID { get { return 325; } }



		/// <summary>
		/// Two replies are equal when their TargetOnu values are equal; a null other gives false.
		/// </summary>
		public bool Equals(DeleteTelbezoMulticastGroupsNIResponse other)
		{
			if (other == null) { return false; }

			return TargetOnu.Equals(other.TargetOnu);
		}

		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			TargetOnu.Unpack(reader);
		}

		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += 6;

			return byteLength;
		}

	#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

	#endregion

	public DeleteTelbezoMulticastGroupsNIResponse Clone()
		{
			var ret = new DeleteTelbezoMulticastGroupsNIResponse();
			ret.TargetOnu = TargetOnu.Clone();
			return ret;
		}

		/// <summary>
		/// Inverse of ToDeleteResponse on the add reply; the MAC is cloned, not shared.
		/// </summary>
		public AddTelbezoMulticastGroupsNIResponse ToAddResponse()
		{
			var ret = new AddTelbezoMulticastGroupsNIResponse();
			ret.TargetOnu = this.TargetOnu.Clone();
			return ret;
		}
	}
}
