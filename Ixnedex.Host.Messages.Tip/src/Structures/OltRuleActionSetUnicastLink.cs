using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Rule Action: 'SetUnicastLink'
	/// </summary>
	public sealed class OltRuleActionSetUnicastLink :
		OltRuleAction,
		IEquatable<OltRuleActionSetUnicastLink>
	{
		#region Cstor

		/// <summary>
		/// Default Cstor
		/// </summary>
		public OltRuleActionSetUnicastLink()
		{
			destinationID = 0;
			linkOffset = 0;
			// Stored through the base because the overriding Action setter only checks the value
			// and does not store it.
			base.Action = OltRuleCmd.SetUnicastLink;
		}

		/// <summary>
		/// Cstor that sets all field values.
		/// </summary>
		public OltRuleActionSetUnicastLink(ushort destinationID,
			ushort linkOffset) :
			this()
		{
			DestinationID = destinationID;
			LinkOffset = linkOffset;
		}

		#endregion

		/// <summary>
		/// Destination ID on which to set the link
		/// </summary>
		public ushort DestinationID
		{
			get { return destinationID; }
			set { destinationID = value; }
		}

		/// <summary>
		/// Offset to the link within the destination
		/// </summary>
		public ushort LinkOffset
		{
			get { return linkOffset; }
			set { linkOffset = value; }
		}

		/// <summary>
		/// Must be OltRuleCmd.SetUnicastLink
		/// </summary>
		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// The command is fixed to SetUnicastLink; any other value throws so the object
				// cannot claim another action's layout.
				if (value != OltRuleCmd.SetUnicastLink)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from SetUnicastLink");
				}
			}
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public bool Equals(OltRuleActionSetUnicastLink other)
		{
			if ((object)other == null)
				return false;
			// Both fields and the base state must match; field order here does not affect the
			// result.
			return
				base.Equals(other) &&
				DestinationID.Equals(other.DestinationID) &&
				LinkOffset.Equals(other.LinkOffset);
		}

		/// <summary>
		/// Compares this value to another for equality
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			// Only another SetUnicastLink action can be equal, since the class is sealed and the
			// type check comes before the cast.
			return
				other != null &&
				typeof(OltRuleActionSetUnicastLink).IsAssignableFrom(other.GetType()) &&
				Equals((OltRuleActionSetUnicastLink)other);
		}

		/// <summary>
		/// Encodes this structure to a stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// DestinationID goes first, then LinkOffset, each two bytes in BinaryWriter's
			// little-endian order; Unpack reads them in the same order.
			writer.Write(DestinationID);
			writer.Write(LinkOffset);
		}

		/// <summary>
		/// Clones this
		/// </summary>
		public OltRuleActionSetUnicastLink CloneSpecific()
		{
			// Only the two fields are copied; unparsed bytes from a decoded instance are dropped.
			OltRuleActionSetUnicastLink ar = new OltRuleActionSetUnicastLink();
			ar.DestinationID = DestinationID;
			ar.LinkOffset = LinkOffset;
			return ar;
		}

		/// <summary>
		/// Calculates the actual byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// 2 bytes DestinationID plus 2 bytes LinkOffset gives 4; keep in step with Pack.
			int length = 0;
			length += 2;
			length += 2;
			return length;
		}

		/// <summary>
		/// Decodes this structure from a stream.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			DestinationID = reader.ReadUInt16();
			LinkOffset = reader.ReadUInt16();

			// Trailing bytes to the end of the stream are kept as unparsed, so the stream must be
			// bounded to this action and must be seekable for Length.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#region ICloneable

		/// <summary>
		/// Clones this.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion

		#region Data Members

		private ushort destinationID;
		private ushort linkOffset;

		#endregion
	}
}
