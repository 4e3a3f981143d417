/*
 * Holds the reply to message 324, which carries only the target ONU MAC address, counted as 6
 * bytes; ToDeleteResponse and Clone copy it through MacAddress.Clone.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
    using System.IO;

	using Utilities;

    using Ixnedex.Host.MessageFramework;

	public sealed class AddTelbezoMulticastGroupsNIResponse : PackableBase, IMessageResponse, IEquatable<AddTelbezoMulticastGroupsNIResponse>
    {
		private MacAddress targetOnu;

		/// <summary>
		/// The MAC starts non-null so that Unpack can fill it in place and Equals can call into it.
		/// </summary>
		public AddTelbezoMulticastGroupsNIResponse()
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
				// Rejects null, keeping the invariant set by the constructor.
				if (value == null) { throw new ArgumentNullException(); }
				targetOnu = value;
			}
		}

		ushort IMessagePart.MessageID { get { return 324; } }



		public bool Equals(AddTelbezoMulticastGroupsNIResponse other)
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

		/// <summary>
		/// Fixed at 6, the MAC length, because TargetOnu is the only field.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += 6;

			return byteLength;
		}

		public AddTelbezoMulticastGroupsNIResponse Clone()
		{
			var ret = new AddTelbezoMulticastGroupsNIResponse();
			ret.TargetOnu = TargetOnu.Clone();
			return ret;
		}

	#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

	#endregion

		public DeleteTelbezoMulticastGroupsNIResponse ToDeleteResponse()
		{
			var ret = new DeleteTelbezoMulticastGroupsNIResponse();
			ret.TargetOnu = this.TargetOnu.Clone();
			return ret;
		}
	}
}
