/*
 * Holds a target label and a list of OAM extension-set entries, sends them to the OLT as a
 * SetOamExtensionSetSupportRequest, and on success takes the response's values as its own state.
 * The connection set by the constructor or by ReInitializeOltConnection is the one each TrySet
 * call sends on. Pack and Unpack use the same layout as SetOamExtensionSetSupportResponse: the
 * target first, then entries that run to the end of the stream with no count. Property setters
 * raise PropertyChanged so that listeners see each replacement.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class SetOamExtensionSetSupportUtil : PackableNotifyBase, ICloneable, IEquatable<SetOamExtensionSetSupportUtil>
	{
		// Olt communication object used to communicate with the OLT
		private OltCommunication olt;

		// Constructor that uses the default olt communication object
		public SetOamExtensionSetSupportUtil() : this(null) { }

		// Constructor that uses a specific olt communication object
		public SetOamExtensionSetSupportUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			target = new TaggedLabelUnknown();
			// The list starts empty with bounds -1 and 16, and the OamSets setter requires these
			// same bounds on any replacement list.
			oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
		}

		// Replaces the current olt communication object with the one specified
		public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

		// Set method
		public void Set() { TrySet().ThrowErrorExceptions(); }
		/// <summary>
		/// Builds a fresh request from the current Target and OamSets and sends it on the stored
		/// connection. Both properties are replaced by the response's values only when the result
		/// reports success. A failed send leaves them unchanged and returns the failure for the
		/// caller to inspect, whereas Set throws it.
		/// </summary>
		public SetOamExtensionSetSupportRequest.SendResult TrySet()
		{
			SetOamExtensionSetSupportRequest requestMessage = new SetOamExtensionSetSupportRequest();
			requestMessage.Target = Target;
			requestMessage.OamSets = OamSets;
			var result = requestMessage.TrySend(olt);
			if (result.IsSuccess)
			{
				Target = result.Response.Target;
				OamSets = result.Response.OamSets;
			}
			return result;
		}

		// Fields
		TaggedLabelBase target;
		BoundedList<OamExtensionSetInfo> oamSets;

		// Field accessors
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				// Assigning the current value returns before the null check, so no event is
				// raised. Null is rejected because Pack, Clone and Equals call members of Target.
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

		// ICloneable
		public SetOamExtensionSetSupportUtil Clone()
		{
			SetOamExtensionSetSupportUtil clone = new SetOamExtensionSetSupportUtil(olt);

			clone.Target = (TaggedLabelBase) this.Target.Clone();
			clone.OamSets = this.OamSets.Clone();

			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		// IEquatable
		public bool Equals(SetOamExtensionSetSupportUtil other)
		{
			if (other == null)
				return false;

			return Target.Equals(other.Target)
				&& OamSets.EntriesEqual(other.OamSets);
		}

		// IPackable
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			for (int index = 0; index < oamSets.Count; index++)
				oamSets[index].Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			try { Target = TaggedLabelBase.StaticUnpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }

			try
			{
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
	}
}
