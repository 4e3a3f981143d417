/*
 * Holds one ONU multicast group entry and serializes it in a fixed binary layout, alongside a
 * descriptor that exposes its five fields to the message framework. OnuMulticastGroupConfig keeps
 * a domain byte, a 32-bit port bitmap, a reserved byte, a join state and a nested
 * MulticastGroupLabel. Pack and Unpack walk these in the same order, and GetByteLength sums their
 * sizes. The constructor and the GroupLabel setter together keep the label non-null, which Pack,
 * Unpack, Clone, Equals and GetByteLength all dereference. The descriptor's nested accessors check
 * the parent's type before touching their single property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public sealed class OnuMulticastGroupConfig : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuMulticastGroupConfig>
	{
		private byte domainID;
		private uint portBmp;
		private byte reserved;
		private MulticastGroupJoinState joinState;
		private MulticastGroupLabel groupLabel;

		/// <summary>
		/// Starts with zeros, Stateless and a fresh label, so a new instance can be packed,
		/// compared or measured right away without meeting a null label.
		/// </summary>
		public OnuMulticastGroupConfig()
		{
			domainID = 0;
			portBmp = 0;
			reserved = 0;
			joinState = MulticastGroupJoinState.Stateless;
			groupLabel = new MulticastGroupLabel();
		}

		public byte DomainID
		{
			get { return domainID; }
			set { domainID = value; }
		}

		public uint PortBmp
		{
			get { return portBmp; }
			set { portBmp = value; }
		}

		public byte Reserved
		{
			get { return reserved; }
			set { reserved = value; }
		}

		public MulticastGroupJoinState JoinState
		{
			get { return joinState; }
			set { joinState = value; }
		}

		public MulticastGroupLabel GroupLabel
		{
			get { return groupLabel; }
			set
			{
				// Refusing null keeps the non-null label set up by the constructor in place; a
				// caller that tries gets ArgumentNullException and the old label stays.
				if (value == null) throw new ArgumentNullException();
				groupLabel = value;
			}
		}

		/// <summary>
		/// Casting to object makes the null test a plain reference check that no user-defined ==
		/// operator can affect. All five fields must match, compared in wire order and stopping at
		/// the first difference, with the label compared through MulticastGroupLabel's own Equals.
		/// </summary>
		public bool Equals(OnuMulticastGroupConfig other)
		{
			if ((object)other == null) return false;
			return DomainID.Equals(other.DomainID)
				&& PortBmp.Equals(other.PortBmp)
				&& Reserved.Equals(other.Reserved)
				&& JoinState.Equals(other.JoinState)
				&& GroupLabel.Equals(other.GroupLabel);
		}

		/// <summary>
		/// Writes 1 + 4 + 1 + 1 bytes and then the label. BinaryWriter puts PortBmp in
		/// little-endian order, so a bitmap of 0x00000005 goes out as 05 00 00 00. JoinState is
		/// cast to byte so it always takes one byte.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainID);
			writer.Write(PortBmp);
			writer.Write(Reserved);
			writer.Write((byte)JoinState);
			GroupLabel.Pack(writer);
		}

		/// <summary>
		/// Reads in exactly the order Pack wrote. The label is filled in place on the existing
		/// instance rather than replaced, and the join state byte is cast straight to the enum, so
		/// a byte naming no defined member still becomes an enum value holding that number.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			DomainID = reader.ReadByte();
			PortBmp = reader.ReadUInt32();
			Reserved = reader.ReadByte();
			JoinState = (MulticastGroupJoinState)reader.ReadByte();
			GroupLabel.Unpack(reader);
		}

		/// <summary>
		/// Calls GroupLabel.Clone instead of assigning the same reference, so the copy is given its
		/// own label object from that call.
		/// </summary>
		public OnuMulticastGroupConfig Clone()
		{
			OnuMulticastGroupConfig copy = new OnuMulticastGroupConfig();
			copy.DomainID = DomainID;
			copy.PortBmp = PortBmp;
			copy.Reserved = Reserved;
			copy.JoinState = JoinState;
			copy.GroupLabel = GroupLabel.Clone();
			return copy;
		}

		/// <summary>
		/// The explicit ICloneable member forwards to the typed Clone, so both paths produce the
		/// same copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Adds a fixed 7 bytes for DomainID, PortBmp, Reserved and JoinState to the size the label
		/// reports; a label of 6 bytes gives 13. It must stay in step with what Pack writes.
		/// </summary>
		public int GetByteLength()
		{
			return 1 + 4 + 1 + 1 + GroupLabel.GetByteLength();
		}
	}

	
	/// <summary>
	/// Stateless framework descriptor for OnuMulticastGroupConfig; every property returns a
	/// constant.
	/// </summary>
	internal sealed class OnuMulticastGroupConfigDescriptor : StructureDescriptor<OnuMulticastGroupConfig>
	{
		public override string ShortName { get { return "OnuMulticastGroupConfig"; } }

		public override string LongName { get { return "ONU Multicast Group Config"; } }

		public override string Description { get { return "One ONU multicast group identifier"; } }
		
		public override ICategory Category { get { return Categories.Igmp; } }
		
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
		
		/// <summary>
		/// Lists the fields in the same order Pack writes them: DomainID, PortBmp, Reserved,
		/// JoinState, GroupLabel.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
				{
					new DomainIDFieldDescriptor(),
					new PortBmpFieldDescriptor(),
					new ReservedFieldDescriptor(),
					new JoinStateFieldDescriptor(),
					new GroupLabelFieldDescriptor(),
				};
		}
		
		#region FieldDescriptors
		
		private class DomainIDFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "DomainID"; } }
			public override string LongName { get { return "Domain I D"; } }
			public override string Description { get { return "ONU multicast domain ID"; } }
			/// <summary>
			/// A null parent gives ArgumentNullException, and a parent not assignable to
			/// OnuMulticastGroupConfig gives ArgumentException. Every nested descriptor below
			/// repeats these two checks.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastGroupConfig)parent).DomainID;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					((OnuMulticastGroupConfig)parent).DomainID = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class PortBmpFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName { get { return "PortBmp"; } }
			public override string LongName { get { return "Port Bmp"; } }
			public override string Description { get { return "Bitmap of ports associated with this group"; } }
			public override uint GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastGroupConfig)parent).PortBmp;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, uint value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					((OnuMulticastGroupConfig)parent).PortBmp = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class ReservedFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "Reserved"; } }
			public override string LongName { get { return "Reserved"; } }
			public override string Description { get { return "Reserved -- set to 0"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastGroupConfig)parent).Reserved;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					((OnuMulticastGroupConfig)parent).Reserved = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Uses the enum type itself as the field type, so values pass between framework and
		/// structure with no byte conversion at this level.
		/// </summary>
		private class JoinStateFieldDescriptor : FieldDescriptor<MulticastGroupJoinState>
		{
			public override string ShortName { get { return "JoinState"; } }
			public override string LongName { get { return "Join State"; } }
			public override string Description { get { return "Join mode/state for the group"; } }
			public override MulticastGroupJoinState GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastGroupConfig)parent).JoinState;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, MulticastGroupJoinState value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					((OnuMulticastGroupConfig)parent).JoinState = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class GroupLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel>
		{
			public override string ShortName { get { return "GroupLabel"; } }
			public override string LongName { get { return "Group Label"; } }
			public override string Description { get { return "ONU multicast group label -- the first field must be a destination address"; } }
			public override MulticastGroupLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastGroupConfig)parent).GroupLabel;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Once the parent checks pass, a null value reaches the GroupLabel setter, which
			/// throws ArgumentNullException, so the label cannot be cleared through the descriptor
			/// either.
			/// </summary>
			public override void SetValue(object parent, MulticastGroupLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastGroupConfig).IsAssignableFrom(parent.GetType()))
					((OnuMulticastGroupConfig)parent).GroupLabel = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion // FieldDescriptors
	}
	
}
