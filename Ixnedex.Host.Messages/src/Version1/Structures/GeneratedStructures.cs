using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Structures

	#region PortStatisticsParams
	internal class PortStatisticsParams_B65to127OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B65to127OctetFramesFieldDescriptor()
			: base("B65to127OctetFrames", "B65to127 Octet Frames", "65-127 Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B65to127OctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B65to127OctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_B128to255OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B128to255OctetFramesFieldDescriptor()
			: base("B128to255OctetFrames", "B128to255 Octet Frames", "128-255 Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B128to255OctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B128to255OctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_B256to511OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B256to511OctetFramesFieldDescriptor()
			: base("B256to511OctetFrames", "B256to511 Octet Frames", "256-511 Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B256to511OctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B256to511OctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_B512to1023OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B512to1023OctetFramesFieldDescriptor()
			: base("B512to1023OctetFrames", "B512to1023 Octet Frames", "512-1023 Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B512to1023OctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B512to1023OctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_B1024to1518OctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B1024to1518OctetFramesFieldDescriptor()
			: base("B1024to1518OctetFrames", "B1024to1518 Octet Frames", "1024-1518 Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B1024to1518OctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B1024to1518OctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_B1519orMoreOctetFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_B1519orMoreOctetFramesFieldDescriptor()
			: base("B1519orMoreOctetFrames", "B1519or More Octet Frames", "1519+ Octet Frames Received")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.B1519orMoreOctetFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.B1519orMoreOctetFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_FramesDroppedFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_FramesDroppedFieldDescriptor()
			: base("FramesDropped", "Frames Dropped", "Frames Dropped")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.FramesDropped;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.FramesDropped = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_OctetsDroppedFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_OctetsDroppedFieldDescriptor()
			: base("OctetsDropped", "Octets Dropped", "Octets Dropped")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.OctetsDropped;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.OctetsDropped = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_OctetsDelayedFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_OctetsDelayedFieldDescriptor()
			: base("OctetsDelayed", "Octets Delayed", "Octets Delayed")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.OctetsDelayed;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.OctetsDelayed = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_OctetsGrantedFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_OctetsGrantedFieldDescriptor()
			: base("OctetsGranted", "Octets Granted", "Octets Granted")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.OctetsGranted;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.OctetsGranted = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_OctetsGrantedButUnusedFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_OctetsGrantedButUnusedFieldDescriptor()
			: base("OctetsGrantedButUnused", "Octets Granted But Unused", "Octets Granted But Unused")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.OctetsGrantedButUnused;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.OctetsGrantedButUnused = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_Crc8errorsFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_Crc8errorsFieldDescriptor()
			: base("Crc8errors", "Crc8errors", "CRC8 Errors")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.Crc8errors;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.Crc8errors = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_PauseFramesFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_PauseFramesFieldDescriptor()
			: base("PauseFrames", "Pause Frames", "Pause Frames")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.PauseFrames;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.PauseFrames = value;
		}

		#endregion
	}

	internal class PortStatisticsParams_LineCodeViolationsFieldDescriptor : FieldDescriptor<ulong, PortStatisticsParams>
	{
		public PortStatisticsParams_LineCodeViolationsFieldDescriptor()
			: base("LineCodeViolations", "Line Code Violations", "Line Code Violations")
		{
		}

		#region IFieldDescriptor Members

		public override ulong GetValue(PortStatisticsParams parent)
		{
			return parent.LineCodeViolations;
		}

		public override void SetValue(PortStatisticsParams parent, ulong value)
		{
			parent.LineCodeViolations = value;
		}

		#endregion
	}
	#endregion

	#endregion

	#region OnuRuleEntry

	/// <summary>
	/// Represents a OnuRuleEntry structure.
	/// </summary>
	[TypeConverter(typeof (ExpandableObjectConverter))]
	[ComplexType]
	[Description("Rule stored in ONU")]
	public class OnuRuleEntry : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OnuRuleEntry>
	{
		private OnuPerRuleFlags flags;

		private OnuRulePriority pri;

		private OnuRuleCmd action;

		private ushort actionParam;

		private BoundedList<OnuRuleClause> clauses;

		/// <summary>
		/// Initializes a new OnuRuleEntry.
		/// </summary>
		public OnuRuleEntry()
		{
			this.flags = OnuPerRuleFlags.None;
			this.pri = OnuRulePriority.Pri0;
			this.action = OnuRuleCmd.FwdUnaffected;
			this.actionParam = 0;
			// The list holds at most 8 clauses. The minimum of -1 appears to mean no lower bound.
			// The Clauses setter demands that any replacement list carry these same two bounds,
			// and GetListInfo repeats the maximum of 8.
			this.clauses = new BoundedList<OnuRuleClause>(-1, 8);
		}

		/// <summary>
		/// Constructs a new OnuRuleEntry using values from provided = instances.
		/// </summary>
		/// <param name="flags"></param>
		/// <param name="pri"></param>
		/// <param name="action"></param>
		/// <param name="actionParam"></param>
		/// <param name="clauses"></param>
		public OnuRuleEntry(
			OnuPerRuleFlags flags,
			OnuRulePriority pri,
			OnuRuleCmd action,
			ushort actionParam,
			IEnumerable<OnuRuleClause> clauses) : this()
		{
			this.Flags = flags;
			this.Pri = pri;
			this.Action = action;
			this.ActionParam = actionParam;
			// Clauses are appended to the empty list made by this(), so the bound of 8 entries
			// still applies to them.
			this.Clauses.AddRange(clauses);
		}

		/// <summary>
		/// Constructs a new OnuRuleEntry using values from provided = instances.
		/// </summary>
		/// <param name="flags"></param>
		/// <param name="pri"></param>
		/// <param name="action"></param>
		/// <param name="actionParam"></param>
		/// <param name="clauses"></param>
		public OnuRuleEntry(
			OnuPerRuleFlags flags,
			OnuRulePriority pri,
			OnuRuleCmd action,
			ushort actionParam,
			params OnuRuleClause[] clauses) : this()
		{
			this.Flags = flags;
			this.Pri = pri;
			this.Action = action;
			this.ActionParam = actionParam;
			this.Clauses.AddRange(clauses);
		}

		/// <summary>
		/// Per-rule flags
		/// </summary>
		[DefaultValue(OnuPerRuleFlags.None)]
		[Category("Data")]
		[Description("Per-rule flags")]
		[DisplayName("Flags")]
		public OnuPerRuleFlags Flags
		{
			get
			{
				return this.flags;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.Flags)
				{
					// Returning early on an unchanged value means PropertyChanged fires only when
					// the value really changes. Unpack relies on these setters, so re-reading
					// identical data raises no events.
					return;
				}
				this.flags = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}

		/// <summary>
		/// Rule priority level
		/// </summary>
		[DefaultValue(OnuRulePriority.Pri0)]
		[Category("Data")]
		[Description("Rule priority level")]
		[DisplayName("Pri")]
		public OnuRulePriority Pri
		{
			get
			{
				return this.pri;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.Pri)
				{
					return;
				}
				this.pri = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
			}
		}

		/// <summary>
		/// Command to execute if true
		/// </summary>
		[DefaultValue(OnuRuleCmd.FwdUnaffected)]
		[Category("Data")]
		[Description("Command to execute if true")]
		[DisplayName("Action")]
		public OnuRuleCmd Action
		{
			get
			{
				return this.action;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.Action)
				{
					return;
				}
				this.action = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Action"));
			}
		}

		/// <summary>
		/// Action parameter for this rule
		/// </summary>
		[DefaultValue((ushort) 0)]
		[CLSCompliant(false)]
		[Category("Data")]
		[Description("Action parameter for this rule")]
		[DisplayName("Action Param")]
		public ushort ActionParam
		{
			get
			{
				return this.actionParam;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.ActionParam)
				{
					return;
				}
				this.actionParam = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ActionParam"));
			}
		}

		/// <summary>
		/// Number of elements in Clauses
		/// </summary>
		[Category("Data")]
		[Description("Number of elements in Clauses")]
		[DisplayName("Clauses Count")]
		public byte ClausesCount
		{
			get
			{
				// The cast to byte cannot lose data while the list is capped at 8 entries. The
				// count is written to the wire as a single byte, so any cap above 255 would wrap
				// silently here.
				return (byte)this.Clauses.Count;
			}
		}

		/// <summary>
		/// The clauses that make up the rule
		/// </summary>
		[Category("Data")]
		[Description("The clauses that make up the rule")]
		[DisplayName("Clauses")]
		public BoundedList<OnuRuleClause> Clauses
		{
			get
			{
				return this.clauses;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.Clauses)
				{
					return;
				}
				// MinEntries and MaxEntries are fixed at creation;
				// make sure they're the same, at least
				if (value == null)
				{
					// Null is rejected only after the reference comparison above, so assigning
					// null always reaches this throw while a list is present.
					throw new ArgumentNullException();
				}
				// A replacement list must carry exactly the same bounds as the current one, so
				// that the 8-entry cap and the 1-byte count on the wire stay consistent. A list
				// built with other bounds is rejected even if its contents fit.
				if (value.MinimumEntries != this.clauses.MinimumEntries ||
				    value.MaximumEntries != this.clauses.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.clauses = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
			}
		}

		/// <summary>
		/// Returns true if <paramref name="other"/> has the same data as this instance.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>True if <paramref name="other"/> has the same data as this instance</returns>
		public bool Equals(OnuRuleEntry other)
		{
			if (other == null)
			{
				return false;
			}
			return
				this.Flags.Equals(other.Flags) &&
				this.Pri.Equals(other.Pri) &&
				this.Action.Equals(other.Action) &&
				this.ActionParam.Equals(other.ActionParam) &&
				this.Clauses.EntriesEqual(other.Clauses);
		}

		#region PackableNotifyBase members

		/// <summary>
		/// Write a byte level representation of this message to the passed BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire layout is Flags, Pri and Action as one byte each, ActionParam as 2 bytes in
			// BinaryWriter's little-endian order, a 1-byte clause count, and then each clause in
			// list order. Unpack reads the fields back in this same order.
			writer.Write((byte)this.Flags);
			writer.Write((byte)this.Pri);
			writer.Write((byte)this.Action);
			writer.Write(this.ActionParam);
			// The count goes out before the clauses so that the reader knows how many clause
			// records follow. Unpack relies on this prefix.
			writer.Write((byte)this.ClausesCount);
			for (int i = 0; i < this.Clauses.Count; i++)
			{
				this.Clauses[i].Pack(writer);
			}
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a copy of this OnuRuleEntry
		/// </summary>
		/// <returns></returns>
		public OnuRuleEntry Clone()
		{
			OnuRuleEntry instance = new OnuRuleEntry();
			instance.Flags = this.Flags;
			instance.Pri = this.Pri;
			instance.Action = this.Action;
			instance.ActionParam = this.ActionParam;
			// The list is cloned rather than shared, so editing the copy's clauses leaves this
			// rule untouched. The clone must keep the same bounds, or the Clauses setter throws.
			instance.Clauses = this.Clauses.Clone();
			return instance;
		}

		#endregion

		/// <summary>
		/// Gets the length of this message when it is packed in bytes.
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			int size = 0;
			size += 1;
			// size of Flags is 1
			size += 1;
			// size of Pri is 1
			size += 1;
			// size of Action is 1
			size += 2;
			// size of ActionParam is 2
			size += 1;
			// size of ClausesCount is 1
			size += 10*this.Clauses.Count; // variable size
			// Each clause is counted as a fixed 10 bytes. For example, a rule with 3 clauses is 6
			// + 30 = 36 bytes, and the maximum of 8 clauses gives 86 bytes. This only holds while
			// an OnuRuleClause packs to exactly 10 bytes.
			return size;
		}

		#region PackableNotifyBase members

		/// <summary>
		/// Set the fields of this class based on the data contained in the passed BinaryReader.
		/// IPackable specifies that this byte contain the data specified in GetByteLenth and store
		/// it using the encoding defined by Pack.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The enum casts do not validate the byte, so an undefined value is stored as it
				// is rather than rejected. Only stream errors end up as a MessageUnpackException
				// naming this field.
				this.Flags = (OnuPerRuleFlags)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Flags");
			}
			try
			{
				this.Pri = (OnuRulePriority)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Pri");
			}
			try
			{
				this.Action = (OnuRuleCmd)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Action");
			}
			try
			{
				// ReadUInt16 reads little-endian, which matches the Write(ushort) call in Pack.
				this.ActionParam = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ActionParam");
			}
			// This count comes from the stream and may be larger than the list's 8-entry maximum.
			// Whatever BoundedList.Add does past its cap decides the outcome of an oversized
			// count.
			byte prefixedClausesCount = 0;
			try
			{
				prefixedClausesCount = (byte)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ClausesCount");
			}
			try
			{
				// Existing clauses are discarded first so that unpacking into a reused instance
				// replaces the list instead of appending to it. If the first fields were read and
				// a later one fails, the object is left partly overwritten.
				this.Clauses.Clear();
				// A count of 0 leaves the list empty and reads no further bytes.
				while (this.Clauses.Count < prefixedClausesCount)
				{
					OnuRuleClause item = new OnuRuleClause();
					item.Unpack(reader);
					this.Clauses.Add(item);
				}
			}
			catch (MessageUnpackException wrapped)
			{
				throw new MessageUnpackException("Clauses", wrapped.FailurePath);
			}
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Constructors of derived classes could get called before field initialization because only MessageFieldInfo classes are needed.  Other methods like GetField and GetFields use specific unchanging values from the constructor.")]
	internal class OnuRuleEntryDescriptor : StructureDescriptor<OnuRuleEntry>
	{
		public OnuRuleEntryDescriptor()
			: base("OnuRuleEntry", "ONU Rule Entry", "OLT single rule", Categories.Classification, null)
		{
		}

		/// <summary>
		/// Returns a collection of all of the fields in a structure in definded order.
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order here follows the wire order used by Pack and Unpack, with the count placed
			// immediately before the list it describes.
			return new IFieldDescriptor[]
				       {
					       new OnuRuleEntry_FlagsFieldDescriptor(), 
					       new OnuRuleEntry_PriFieldDescriptor(), 
					       new OnuRuleEntry_ActionFieldDescriptor(), 
					       new OnuRuleEntry_ActionParamFieldDescriptor(), 
					       new OnuRuleEntry_ClausesCountFieldDescriptor(), 
					       new OnuRuleEntry_ClausesFieldDescriptor()
				       };
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.Flags field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_FlagsFieldDescriptor : FieldDescriptor<OnuPerRuleFlags, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.Flags field
		/// </summary>
		public OnuRuleEntry_FlagsFieldDescriptor()
			: base("Flags", "Flags", "Per-rule flags")
		{
		}

		public override OnuPerRuleFlags GetValue(OnuRuleEntry parent)
		{
			return parent.Flags;
		}

		public override void SetValue(OnuRuleEntry parent, OnuPerRuleFlags value)
		{
			parent.Flags = value;
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.Pri field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_PriFieldDescriptor : FieldDescriptor<OnuRulePriority, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.Pri field
		/// </summary>
		public OnuRuleEntry_PriFieldDescriptor()
			: base("Pri", "Pri", "Rule priority level")
		{
		}

		public override OnuRulePriority GetValue(OnuRuleEntry parent)
		{
			return parent.Pri;
		}

		public override void SetValue(OnuRuleEntry parent, OnuRulePriority value)
		{
			parent.Pri = value;
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.Action field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_ActionFieldDescriptor : FieldDescriptor<OnuRuleCmd, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.Action field
		/// </summary>
		public OnuRuleEntry_ActionFieldDescriptor()
			: base("Action", "Action", "Command to execute if true")
		{
		}

		public override OnuRuleCmd GetValue(OnuRuleEntry parent)
		{
			return parent.Action;
		}

		public override void SetValue(OnuRuleEntry parent, OnuRuleCmd value)
		{
			parent.Action = value;
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.ActionParam field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_ActionParamFieldDescriptor : FieldDescriptor<ushort, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.ActionParam field
		/// </summary>
		public OnuRuleEntry_ActionParamFieldDescriptor()
			: base("ActionParam", "Action Param", "Action parameter for this rule")
		{
		}

		public override ushort GetValue(OnuRuleEntry parent)
		{
			return parent.ActionParam;
		}

		public override void SetValue(OnuRuleEntry parent, ushort value)
		{
			parent.ActionParam = value;
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.ClausesCount field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_ClausesCountFieldDescriptor : FieldDescriptor<byte, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.ClausesCount field
		/// </summary>
		public OnuRuleEntry_ClausesCountFieldDescriptor()
			: base("ClausesCount", "Clauses Count", "Number of elements in Clauses")
		{
		}

		/// <summary>
		/// Specifies if it is valid to change SetValue on this FieldDescriptor.
		/// Readonly Fields will have this always return false.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				// The count always follows the length of Clauses and has no setter, so editing
				// tools must change it through the list.
				return false;
			}
		}

		public override byte GetValue(OnuRuleEntry parent)
		{
			return parent.ClausesCount;
		}
	}

	/// <summary>
	/// Generated class for the OnuRuleEntry.Clauses field.
	/// </summary>
	[ComplexType]
	internal class OnuRuleEntry_ClausesFieldDescriptor : FieldDescriptor<BoundedList<OnuRuleClause>, OnuRuleEntry>
	{
		/// <summary>
		/// Creates a new OnuRuleEntry.Clauses field
		/// </summary>
		public OnuRuleEntry_ClausesFieldDescriptor()
			: base("Clauses", "Clauses", "The clauses that make up the rule")
		{
		}

		/// <summary>
		/// Retrieves an object that defined the details of a list field. If the field is not a list field,
		/// this method will return null.
		/// </summary>
		/// <returns></returns>
		public override IListFieldInfo GetListInfo()
		{
			// The maximum of 8 has to match the bound set in the OnuRuleEntry constructor. The
			// count descriptor ties the list to its 1-byte length prefix.
			return new ListFieldInfo<OnuRuleClause>(null, 8, new OnuRuleEntry_ClausesCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuRuleClause> GetValue(OnuRuleEntry parent)
		{
			return parent.Clauses;
		}

		public override void SetValue(OnuRuleEntry parent, BoundedList<OnuRuleClause> value)
		{
			parent.Clauses = value;
		}
	}

	#endregion

	#region OltVlanTagAndTrans

	/// <summary>
	/// Represents a OltVlanTagAndTrans structure.
	/// </summary>
	[TypeConverter(typeof (ExpandableObjectConverter))]
	[ComplexType]
	[Description("Network and Translated VLAN tags")]
	public class OltVlanTagAndTrans : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltVlanTagAndTrans>
	{
		private VlanTag networkVlan;

		private VlanTag translatedVlan;

		/// <summary>
		/// Initializes a new OltVlanTagAndTrans.
		/// </summary>
		public OltVlanTagAndTrans()
		{
			// Both tags start as new instances rather than null, because Pack, Unpack, Equals and
			// Clone all dereference them without checking.
			this.networkVlan = new VlanTag();
			this.translatedVlan = new VlanTag();
		}

		/// <summary>
		/// Constructs a new OltVlanTagAndTrans using values from provided = instances.
		/// </summary>
		/// <param name="networkVlan"></param>
		/// <param name="translatedVlan"></param>
		public OltVlanTagAndTrans(
			VlanTag networkVlan,
			VlanTag translatedVlan) : this()
		{
			// These go through the setters, so a null argument throws ArgumentNullException
			// instead of leaving a null tag behind.
			this.NetworkVlan = networkVlan;
			this.TranslatedVlan = translatedVlan;
		}

		/// <summary>
		/// Network VLAN tag
		/// </summary>
		[Category("Data")]
		[Description("Network VLAN tag")]
		[DisplayName("Network Vlan")]
		public VlanTag NetworkVlan
		{
			get
			{
				return this.networkVlan;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.NetworkVlan)
				{
					// The equality test runs before the null check, so assigning null while the
					// field is non-null still reaches the throw. Because == on VlanTag is used
					// here, the result follows whatever equality VlanTag defines for that
					// operator.
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.networkVlan = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
			}
		}

		/// <summary>
		/// Translated VLAN tag
		/// </summary>
		[Category("Data")]
		[Description("Translated VLAN tag")]
		[DisplayName("Translated Vlan")]
		public VlanTag TranslatedVlan
		{
			get
			{
				return this.translatedVlan;
			}
			set
			{
				// if no change occured, simply return
				if (value == this.TranslatedVlan)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.translatedVlan = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TranslatedVlan"));
			}
		}

		/// <summary>
		/// Returns true if <paramref name="other"/> has the same data as this instance.
		/// </summary>
		/// <param name="other">Instance to compare to</param>
		/// <returns>True if <paramref name="other"/> has the same data as this instance</returns>
		public bool Equals(OltVlanTagAndTrans other)
		{
			if (other == null)
			{
				return false;
			}
			// This compares the tag contents through VlanTag.Equals, not references, so two
			// separately built structures with the same tags are equal.
			return
				this.NetworkVlan.Equals(other.NetworkVlan) &&
				this.TranslatedVlan.Equals(other.TranslatedVlan);
		}

		#region PackableNotifyBase members

		/// <summary>
		/// Write a byte level representation of this message to the passed BinaryWriter.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			this.NetworkVlan.Pack(writer);
			this.TranslatedVlan.Pack(writer);
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a copy of this OltVlanTagAndTrans
		/// </summary>
		/// <returns></returns>
		public OltVlanTagAndTrans Clone()
		{
			OltVlanTagAndTrans instance = new OltVlanTagAndTrans();
			// Cloning each tag keeps the copy from sharing VlanTag instances with the source, so
			// later in-place edits or Unpack calls on one do not show up in the other.
			instance.NetworkVlan = this.NetworkVlan.Clone();
			instance.TranslatedVlan = this.TranslatedVlan.Clone();
			return instance;
		}

		#endregion

		/// <summary>
		/// Gets the length of this message when it is packed in bytes.
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			int size = 0;
			// The fixed size of 4 (2 + 2) assumes that VlanTag packs to exactly 2 bytes. If
			// VlanTag's encoding changes, this total and every length that depends on it change as
			// well.
			size += 2;
			// size of NetworkVlan is 2
			size += 2;
			// size of TranslatedVlan is 2
			return size;
		}

		#region PackableNotifyBase members

		/// <summary>
		/// Set the fields of this class based on the data contained in the passed BinaryReader.
		/// IPackable specifies that this byte contain the data specified in GetByteLenth and store
		/// it using the encoding defined by Pack.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Each tag is unpacked in place into the instance this structure already holds, so
				// no property change is raised and no setter runs. Any exception, including
				// running off the end of the stream, is reported as a failure in NetworkVlan.
				this.NetworkVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NetworkVlan");
			}
			try
			{
				// If reading this tag fails, the network tag read just before it has already been
				// overwritten, so a failed unpack can leave the structure half updated.
				this.TranslatedVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TranslatedVlan");
			}
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Constructors of derived classes could get called before field initialization because only MessageFieldInfo classes are needed.  Other methods like GetField and GetFields use specific unchanging values from the constructor.")]
	internal class OltVlanTagAndTransDescriptor : StructureDescriptor<OltVlanTagAndTrans>
	{
		public OltVlanTagAndTransDescriptor()
			: base("OltVlanTagAndTrans", "OLT Vlan Tag And Trans", "A network+translated VLAN tag", Categories.Classification, null)
		{
		}

		/// <summary>
		/// Returns a collection of all of the fields in a structure in definded order.
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
				       {
					       new OltVlanTagAndTrans_NetworkVlanFieldDescriptor(), 
					       new OltVlanTagAndTrans_TranslatedVlanFieldDescriptor()
				       };
		}
	}

	/// <summary>
	/// Generated class for the OltVlanTagAndTrans.NetworkVlan field.
	/// </summary>
	[ComplexType]
	internal class OltVlanTagAndTrans_NetworkVlanFieldDescriptor : FieldDescriptor<VlanTag, OltVlanTagAndTrans>
	{
		/// <summary>
		/// Creates a new OltVlanTagAndTrans.NetworkVlan field
		/// </summary>
		public OltVlanTagAndTrans_NetworkVlanFieldDescriptor()
			: base("NetworkVlan", "Network Vlan", "Network VLAN tag")
		{
		}

		public override VlanTag GetValue(OltVlanTagAndTrans parent)
		{
			return parent.NetworkVlan;
		}

		public override void SetValue(OltVlanTagAndTrans parent, VlanTag value)
		{
			parent.NetworkVlan = value;
		}
	}

	/// <summary>
	/// Generated class for the OltVlanTagAndTrans.TranslatedVlan field.
	/// </summary>
	[ComplexType]
	internal class OltVlanTagAndTrans_TranslatedVlanFieldDescriptor : FieldDescriptor<VlanTag, OltVlanTagAndTrans>
	{
		/// <summary>
		/// Creates a new OltVlanTagAndTrans.TranslatedVlan field
		/// </summary>
		public OltVlanTagAndTrans_TranslatedVlanFieldDescriptor()
			: base("TranslatedVlan", "Translated Vlan", "Translated VLAN tag")
		{
		}

		public override VlanTag GetValue(OltVlanTagAndTrans parent)
		{
			return parent.TranslatedVlan;
		}

		public override void SetValue(OltVlanTagAndTrans parent, VlanTag value)
		{
			parent.TranslatedVlan = value;
		}
	}
	#endregion

	#region OltRuleCmd
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Constructors of derived classes could get called before field initialization because only MessageFieldInfo classes are needed.  Other methods like GetField and GetFields use specific unchanging values from the constructor.")]
	internal class OltRuleCmdDescriptor : EnumDescriptor<OltRuleCmd, byte>
	{
		public OltRuleCmdDescriptor() :
			base("OltRuleCmd", "OLT Rule Cmd", "OLT rule commands", Categories.Classification, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// These byte values are the wire codes for each command, so changing one changes the
			// meaning of messages that have already been encoded.
			return new EnumEntryDescriptor<byte>[] 
						{
							new EnumEntryDescriptor<byte>("IncrementStat", "Increment Stat", "Increment a Statistic", (byte)0),
							new EnumEntryDescriptor<byte>("SetDiscardFlag", "Set Discard Flag", "Set discard flag (filter)", (byte)1),
							new EnumEntryDescriptor<byte>("ClearDiscardFlag", "Clear Discard Flag", "Clear discard flag", (byte)2),
							new EnumEntryDescriptor<byte>("AddVlanTag", "Add Vlan Tag", "Add VLAN tag", (byte)3),
							new EnumEntryDescriptor<byte>("ChangeVlanTag", "Change Vlan Tag", "Change VLAN tag", (byte)4),
							new EnumEntryDescriptor<byte>("DeleteVlanTag", "Delete Vlan Tag", "Delete VLAN tag", (byte)5),
							new EnumEntryDescriptor<byte>("CopyToHost", "Copy To Host", "Copy to host proccessor", (byte)6),
							new EnumEntryDescriptor<byte>("ClearAddDeleteVlan", "Clear Add Delete Vlan", "Clear/add/delete VLAN tag", (byte)7)
						};
		}
	}
	#endregion

	#region IgmpStatsFlags
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Constructors of derived classes could get called before field initialization because only MessageFieldInfo classes are needed.  Other methods like GetField and GetFields use specific unchanging values from the constructor.")]
	internal class IgmpStatsFlagsDescriptor : EnumDescriptor<IgmpStatsFlags, uint>
	{
		/// <summary>
		/// The entry values are uint because the flags value is a 32-bit field.
		/// </summary>
		public IgmpStatsFlagsDescriptor() :
			base("IgmpStatsFlags", "IGMP Stats Flags", "Flags for IGMP statistics", Categories.Igmp, true)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			// The true passed to the base constructor marks this as a flags set, so the values are
			// bits. Reset is bit 0 (value 1), and any further flag needs its own unused bit.
			return new EnumEntryDescriptor<uint>[] 
						{
							new EnumEntryDescriptor<uint>("Reset", "Reset", "Reset statistics when read", (uint)1)
						};
		}
	}
	#endregion

}
