/*
 * Response half of message 436: the OLT sends back the target label and a list of up to 16
 * extension-set entries. On the wire the target label comes first, followed by 7-byte entries that
 * run to the end of the message with no count field, so Unpack reads until the stream is
 * exhausted. SetOamExtensionSetSupportUtil adopts these values after a successful send.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetOamExtensionSetSupportResponse : PackableNotifyBase, IMessageResponse
	{
		ushort IMessagePart.MessageID { get { return 436; } }

		TaggedLabelBase target;
		BoundedList<OamExtensionSetInfo> oamSets;

		// Default constructor
		public SetOamExtensionSetSupportResponse()
		{
			target = new TaggedLabelUnknown();
			oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
		}

		// Field accessors
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (value == Target)
					return;
				if (value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}

		public BoundedList<OamExtensionSetInfo> OamSets
		{
			get { return oamSets; }
			set
			{
				if (value == OamSets)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != oamSets.MinimumEntries || value.MaximumEntries != oamSets.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				oamSets = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OamSets"));
			}
		}
		// IEquatable
		public bool Equals(SetOamExtensionSetSupportResponse other)
		{
			if (other == null)
				return false;

			return Target.Equals(other.Target)
				&& OamSets.EntriesEqual(other.OamSets);
		}

		// Packable
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			for (int index = 0; index < oamSets.Count; index++)
				oamSets[index].Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			// StaticUnpack yields a new label object that replaces Target. A nested failure is
			// rethrown with the field name and the inner FailurePath.
			try { Target = TaggedLabelBase.StaticUnpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }

			try
			{
				// Clearing first keeps entries from an earlier unpack out of the result. If
				// nothing remains after the target, the list stays empty.
				oamSets.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					OamExtensionSetInfo tmpOamSets = new OamExtensionSetInfo();
					tmpOamSets.Unpack(reader);
					oamSets.Add(tmpOamSets);
				}
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("OamSets", ex.FailurePath); }
		}
		// IByteLengthProvider
		public virtual int GetByteLength()
		{
			int length = 0;
			// Example: a target of 5 bytes and 3 entries gives 5 + 7 * 3 = 26 bytes.
			length += ((IHasByteLength) Target).GetByteLength();
			length += (7 * oamSets.Count);
			return length;
		}

		// ICloneable
		public SetOamExtensionSetSupportResponse Clone()
		{
			SetOamExtensionSetSupportResponse clone = new SetOamExtensionSetSupportResponse();
			// Both properties go through their setters, so the cloned list must keep the bounds -1
			// and 16 to pass the OamSets check.
			clone.Target = (TaggedLabelBase) this.Target.Clone();
			clone.OamSets = this.OamSets.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
