/*
 * Holds the destination learning control settings for one destination ID as bindable properties
 * and moves them to and from the OLT. TrySet sends DestId, MinLearningEntries, MaxLearningEntries
 * and Options in a SetDestinationLearningControlRequest, while TryGet sends only DestId and copies
 * all five values back from the response. Both go through the OltCommunication held in olt, so the
 * constructor or ReInitializeOltConnection must supply it before either is called. Pack and Unpack
 * use a fixed layout of five 16-bit fields, and Equals and Clone work on the same five values.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DestinationLearningControlUtil : PackableNotifyBase, ICloneable, IEquatable<DestinationLearningControlUtil>
	{
		/// <summary>
		/// Used by TrySet and TryGet; the parameterless constructor stores null here until
		/// ReInitializeOltConnection replaces it.
		/// </summary>
		OltCommunication olt;

		ushort destId;
		ushort minLearningEntries;
		ushort maxLearningEntries;
		DestinationLearningOptions options;
		ushort entryCount;

		public DestinationLearningControlUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			this.destId = 0;
			this.minLearningEntries = 0;
			this.maxLearningEntries = 0;
			this.options = DestinationLearningOptions.None;
			this.entryCount = 0;
		}

		public DestinationLearningControlUtil()
			: this(null)
		{
		}

		public ushort DestId
		{
			get { return destId; }
			set
			{
				// Each setter returns early on an unchanged value, so PropertyChanged fires only
				// on a real change.
				if (value == DestId) return;
				destId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestId"));
			}
		}

		public ushort MinLearningEntries
		{
			get { return minLearningEntries; }
			set
			{
				if (value == MinLearningEntries) return;
				minLearningEntries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinLearningEntries"));
			}
		}

		public ushort MaxLearningEntries
		{
			get { return maxLearningEntries; }
			set
			{
				if (value == MaxLearningEntries) return;
				maxLearningEntries = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLearningEntries"));
			}
		}

		public DestinationLearningOptions Options
		{
			get { return options; }
			set
			{
				if (value == Options) return;
				options = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		public ushort EntryCount
		{
			get { return entryCount; }
			set
			{
				if (value == EntryCount) return;
				entryCount = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EntryCount"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Set()
		{
			// Set discards the result after ThrowErrorExceptions, so callers that need the
			// response should use TrySet.
			TrySet().ThrowErrorExceptions();
		}

		public SetDestinationLearningControlRequest.SendResult TrySet()
		{
			// EntryCount is not placed in the request; only TryGet or Unpack fills it.
			SetDestinationLearningControlRequest request = new SetDestinationLearningControlRequest();
			request.DestId = DestId;
			request.MinLearningEntries = MinLearningEntries;
			request.MaxLearningEntries = MaxLearningEntries;
			request.Options = Options;
			SetDestinationLearningControlRequest.SendResult result = request.TrySend(olt);

			// On success only DestId is copied back, and the other local values stay as they were
			// sent.
			if (result.IsSuccess)
			{
				DestId = result.Response.DestId;
			}
			return result;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetDestinationLearningControlRequest.SendResult TryGet()
		{
			GetDestinationLearningControlRequest request = new GetDestinationLearningControlRequest();
			// Only DestId selects the entry to read; the rest of the local state is overwritten on
			// success and left untouched on failure.
			request.DestId = DestId;
			GetDestinationLearningControlRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				DestId = result.Response.DestId;
				MinLearningEntries = result.Response.MinLearningEntries;
				MaxLearningEntries = result.Response.MaxLearningEntries;
				Options = result.Response.Options;
				EntryCount = result.Response.EntryCount;
			}
			return result;
		}

		public DestinationLearningControlUtil Clone()
		{
			// The copy shares the same olt reference and gets the five values through its setters.
			DestinationLearningControlUtil copy = new DestinationLearningControlUtil(olt);
			copy.DestId = DestId;
			copy.MinLearningEntries = MinLearningEntries;
			copy.MaxLearningEntries = MaxLearningEntries;
			copy.Options = Options;
			copy.EntryCount = EntryCount;
			return copy;
		}
		object ICloneable.Clone() { return Clone(); }

		public bool Equals(DestinationLearningControlUtil other)
		{
			// olt is not compared, so two instances with equal values but different connections
			// are equal.
			if ((object)other == null) return false;
			return DestId.Equals(other.DestId)
				&& MinLearningEntries.Equals(other.MinLearningEntries)
				&& MaxLearningEntries.Equals(other.MaxLearningEntries)
				&& Options.Equals(other.Options)
				&& EntryCount.Equals(other.EntryCount);
		}

		public override void Pack(BinaryWriter writer)
		{
			// Writes 10 bytes in the order Unpack reads them, with Options narrowed to ushort.
			writer.Write(DestId);
			writer.Write(MinLearningEntries);
			writer.Write(MaxLearningEntries);
			writer.Write((ushort)Options);
			writer.Write(EntryCount);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each field has its own try so that the MessageUnpackException names the failing
			// field, and fields read before it keep their new values. With 5 bytes left, DestId
			// and MinLearningEntries are set, then the read for MaxLearningEntries throws.
			try
			{
				DestId = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DestId");
			}
			try
			{
				MinLearningEntries = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinLearningEntries");
			}
			try
			{
				MaxLearningEntries = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxLearningEntries");
			}
			try
			{
				Options = (DestinationLearningOptions)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Options");
			}
			try
			{
				EntryCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("EntryCount");
			}
		}
	}
}
