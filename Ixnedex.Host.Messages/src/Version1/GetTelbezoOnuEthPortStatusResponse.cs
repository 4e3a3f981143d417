/*
 * Holds the reply to message 305: the echoed port label, four link and configuration flags, and
 * two lists of auto-negotiation capabilities, each sent after a one-byte count. Pack and Unpack
 * walk the fields in the same fixed order, and GetByteLength adds up the same sizes, so the three
 * must change together. Unpack fills the existing port label and lists in place and assigns the
 * flags through their properties, so listeners get PropertyChanged only for flags that change.
 * Equals compares every field and uses EntriesEqual for the lists.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOnuEthPortStatusResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoOnuEthPortStatusResponse>
	{
		private TelbezoOnuPortLabel targetPort;

		private bool linked;

		private bool flowControlEnabled;

		private bool phyEnabled;

		private bool autoNegoEnabled;

		private BoundedList<TelbezoOnuAutoCaps> abilities;

		private BoundedList<TelbezoOnuAutoCaps> advertised;

		public TelbezoOnuPortLabel TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				if (value == this.TargetPort)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.targetPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		public bool Linked
		{
			get
			{
				return this.linked;
			}
			set
			{
				if (value == this.Linked)
				{
					return;
				}
				this.linked = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
			}
		}

		public bool FlowControlEnabled
		{
			get
			{
				return this.flowControlEnabled;
			}
			set
			{
				if (value == this.FlowControlEnabled)
				{
					return;
				}
				this.flowControlEnabled = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("FlowControlEnabled"));
			}
		}

		public bool PhyEnabled
		{
			get
			{
				return this.phyEnabled;
			}
			set
			{
				if (value == this.PhyEnabled)
				{
					return;
				}
				this.phyEnabled = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("PhyEnabled"));
			}
		}

		public bool AutoNegoEnabled
		{
			get
			{
				return this.autoNegoEnabled;
			}
			set
			{
				if (value == this.AutoNegoEnabled)
				{
					return;
				}
				this.autoNegoEnabled = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("AutoNegoEnabled"));
			}
		}

		/// <summary>
		/// The count is derived from the list, not stored. The cast to byte matches the single
		/// count byte that Pack writes, and 32, the maximum passed to the list's constructor, fits
		/// in it.
		/// </summary>
		public byte AbilitiesCount
		{
			get
			{
				return (byte)this.Abilities.Count;
			}
		}

		public BoundedList<TelbezoOnuAutoCaps> Abilities
		{
			get
			{
				return this.abilities;
			}
			set
			{
				if (value == this.Abilities)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement must have the same bounds as the current list, so the -1 and 32
				// set in the constructor carry over to any list assigned here.
				if (value.MinimumEntries != this.abilities.MinimumEntries || value.MaximumEntries != this.abilities.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.abilities = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Abilities"));
			}
		}

		public byte AdvertisedCount
		{
			get
			{
				return (byte)this.Advertised.Count;
			}
		}

		public BoundedList<TelbezoOnuAutoCaps> Advertised
		{
			get
			{
				return this.advertised;
			}
			set
			{
				if (value == this.Advertised)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Follows the same rules as Abilities: the value must not be null and must have
				// the current list's MinimumEntries and MaximumEntries.
				if (value.MinimumEntries != this.advertised.MinimumEntries || value.MaximumEntries != this.advertised.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.advertised = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Advertised"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 305;
			}
		}

		public GetTelbezoOnuEthPortStatusResponse()
		{
			this.targetPort = new TelbezoOnuPortLabel();
			this.linked = false;
			this.flowControlEnabled = false;
			this.phyEnabled = false;
			this.autoNegoEnabled = false;
			// Both lists are built with the bounds -1 and 32. The setters require any new list to
			// match these values, and GetListInfo reports the same 32.
			this.abilities = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
			this.advertised = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
		}

		public bool Equals(GetTelbezoOnuEthPortStatusResponse other)
		{
			if (System.Object.ReferenceEquals(other, null))
			{
				return false;
			}
			// Lists are compared with EntriesEqual, not by reference. The && chain stops at the
			// first field that differs.
			return this.TargetPort.Equals(other.TargetPort) && this.Linked.Equals(other.Linked) && this.FlowControlEnabled.Equals(other.FlowControlEnabled) && this.PhyEnabled.Equals(other.PhyEnabled) && this.AutoNegoEnabled.Equals(other.AutoNegoEnabled) && this.Abilities.EntriesEqual(other.Abilities) && this.Advertised.EntriesEqual(other.Advertised);
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
			writer.Write(this.Linked);
			writer.Write(this.FlowControlEnabled);
			writer.Write(this.PhyEnabled);
			writer.Write(this.AutoNegoEnabled);
			// Each list is written as its count byte followed by one ushort per entry, with the
			// enum value cast to 16 bits. Two abilities, for example, take 1 + 2*2 = 5 bytes.
			writer.Write(this.AbilitiesCount);
			for (int i = 0; i < this.Abilities.Count; i++)
			{
				writer.Write((ushort)this.Abilities[i]);
			}
			writer.Write(this.AdvertisedCount);
			for (int j = 0; j < this.Advertised.Count; j++)
			{
				writer.Write((ushort)this.Advertised[j]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetPort.Unpack(reader);
			}
			catch (MessageUnpackException exception)
			{
				throw new MessageUnpackException("TargetPort", exception.FailurePath);
			}
			// Each read has its own try block, so the MessageUnpackException names the field at
			// which reading failed.
			try
			{
				this.Linked = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Linked");
			}
			try
			{
				this.FlowControlEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FlowControlEnabled");
			}
			try
			{
				this.PhyEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PhyEnabled");
			}
			try
			{
				this.AutoNegoEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AutoNegoEnabled");
			}
			int num = 0;
			try
			{
				// The count is read into a local, because AbilitiesCount has no setter and is
				// derived from the list.
				num = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AbilitiesCount");
			}
			try
			{
				// The list is emptied first so that entries from an earlier Unpack do not remain.
				// Entries are then read until the list holds the count just read.
				this.Abilities.Clear();
				while (this.Abilities.Count < num)
				{
					TelbezoOnuAutoCaps item = (TelbezoOnuAutoCaps)reader.ReadUInt16();
					this.Abilities.Add(item);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Abilities");
			}
			int num2 = 0;
			try
			{
				num2 = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AdvertisedCount");
			}
			try
			{
				this.Advertised.Clear();
				while (this.Advertised.Count < num2)
				{
					TelbezoOnuAutoCaps item2 = (TelbezoOnuAutoCaps)reader.ReadUInt16();
					this.Advertised.Add(item2);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Advertised");
			}
		}

		/// <summary>
		/// Mirrors Pack: 8 bytes of port label, one byte for each of the four flags, then, for each
		/// list, one count byte plus two bytes per entry. With 3 abilities and 2 advertised: 8 + 4
		/// + 1 + 6 + 1 + 4 = 24.
		/// </summary>
		public virtual int GetByteLength()
		{
			int num = 0;
			num += 4 * 2;
			num += 1;
			num += 1;
			num += 1;
			num += 1;
			num++;
			num += 2 * this.Abilities.Count;
			num++;
			num += 2 * this.Advertised.Count;
			return num;
		}

		public GetTelbezoOnuEthPortStatusResponse Clone()
		{
			GetTelbezoOnuEthPortStatusResponse getTelbezoOnuEthPortStatusResponse = new GetTelbezoOnuEthPortStatusResponse();
			getTelbezoOnuEthPortStatusResponse.TargetPort = this.TargetPort.Clone();
			getTelbezoOnuEthPortStatusResponse.Linked = this.Linked;
			getTelbezoOnuEthPortStatusResponse.FlowControlEnabled = this.FlowControlEnabled;
			getTelbezoOnuEthPortStatusResponse.PhyEnabled = this.PhyEnabled;
			getTelbezoOnuEthPortStatusResponse.AutoNegoEnabled = this.AutoNegoEnabled;
			// The cloned lists pass through the setters, which accept them only if their bounds
			// match the new instance's lists.
			getTelbezoOnuEthPortStatusResponse.Abilities = this.Abilities.Clone();
			getTelbezoOnuEthPortStatusResponse.Advertised = this.Advertised.Clone();
			return getTelbezoOnuEthPortStatusResponse;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
