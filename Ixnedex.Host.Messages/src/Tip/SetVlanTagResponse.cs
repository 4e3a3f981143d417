/*
 * Response to SetVlanTag, ID 43, whose only payload is the link's MAC address. The address is
 * packed and unpacked through MacAddress itself and counts as 6 bytes. Link starts as a new
 * MacAddress and rejects null, and assigning an equal value raises no change notification.
 */
using Ixnedex.Host.MessageFramework;

using MacAddress = Utilities.MacAddress;

using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set VLAN tag
	/// </summary>
	public class SetVlanTagResponse
		: 
		PackableNotifyBase
		,
		IMessageResponse
		,
		ICloneable
		,
		IEquatable<SetVlanTagResponse>
	{
		private MacAddress link;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SetVlanTagResponse()
		{
			link = new MacAddress();
		}

		/// <summary>
		/// Link to set VLAN tag for
		/// </summary>
		public MacAddress Link
		{
			get { return link; }
			set
			{
				if (value == Link) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

        /// 
        /// [Internal]
        ///
		ushort IMessagePart.MessageID
		{
			get { return 43; }
		}

		public bool Equals(SetVlanTagResponse other)
		{
			if (other == null) { return false; }
			// Equality depends on Link alone because it is the only field.
			return Link.Equals(other.Link);
		}

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Any exception from the MacAddress read is replaced by a MessageUnpackException that
			// names Link; the inner exception is not kept.
			try { Link.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Link"); }
		}

		public virtual int GetByteLength()
		{
			var length = 0;
			// A MAC address is 6 bytes long, and that is the whole packed body.
			length += 6;
			return length;
		}

		public SetVlanTagResponse Clone()
		{
			var result = new SetVlanTagResponse();
			result.Link = Link.Clone();
			return result;
		}

		object ICloneable.Clone() { return Clone(); }
	}
}
