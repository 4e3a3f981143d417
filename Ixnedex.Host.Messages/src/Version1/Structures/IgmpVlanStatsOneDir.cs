/*
 * Holds four 32-bit IGMP frame counters for one direction of a VLAN and raises a property-change
 * notice whenever one of them changes. Pack and Unpack move them to and from a 16-byte binary form
 * in the fixed order report, leave, query, other. The descriptor classes expose each counter by
 * name, with get and set accessors, to StructureDescriptor-based tooling, in the same order as the
 * wire layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// Equality compares the four counter values, not references, so two separate instances with
	/// the same counts are equal.
	/// </summary>
	public class IgmpVlanStatsOneDir : PackableNotifyBase, ICustomType, IEquatable<IgmpVlanStatsOneDir>
	{
		private uint reportFrames;
		private uint leaveFrames;
		private uint queryFrames;
		private uint otherFrames;

		/// <summary>
		/// Every counter starts at zero, so an unfilled instance packs as sixteen zero bytes.
		/// </summary>
		public IgmpVlanStatsOneDir()
		{
			this.reportFrames = 0;
			this.leaveFrames = 0;
			this.queryFrames = 0;
			this.otherFrames = 0;
		}

		public IgmpVlanStatsOneDir(uint reportFrames, uint leaveFrames, uint queryFrames, uint otherFrames)
			: this()
		{
			this.ReportFrames = reportFrames;
			this.LeaveFrames = leaveFrames;
			this.QueryFrames = queryFrames;
			this.OtherFrames = otherFrames;
		}

		#region Public Properties

		public uint ReportFrames
		{
			get { return this.reportFrames; }
			set
			{
				// An equal value returns early so that no notification fires for a write that
				// changes nothing.
				if (value == this.ReportFrames)
					return;
				this.reportFrames = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ReportFrames"));
			}
		}
		public uint LeaveFrames
		{
			get { return this.leaveFrames; }
			set
			{
				if (value == this.LeaveFrames)
					return;
				this.leaveFrames = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LeaveFrames"));
			}
		}
		public uint QueryFrames
		{
			get { return this.queryFrames; }
			set
			{
				if (value == this.QueryFrames)
					return;
				this.queryFrames = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("QueryFrames"));
			}
		}
		public uint OtherFrames
		{
			get { return this.otherFrames; }
			set
			{
				if (value == this.OtherFrames)
					return;
				this.otherFrames = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OtherFrames"));
			}
		}

		#endregion
		#region IEquatable<IgmpVlanStatsOneDir> Members

		public bool Equals(IgmpVlanStatsOneDir other)
		{
			if (other == null)
				return false;

			return this.ReportFrames.Equals(other.ReportFrames) &&
			       this.LeaveFrames.Equals(other.LeaveFrames) &&
			       this.QueryFrames.Equals(other.QueryFrames) &&
			       this.OtherFrames.Equals(other.OtherFrames);
		}

		#endregion
		#region Packable Members

		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes each uint as 4 little-endian bytes; four counters give the 16
			// bytes GetByteLength reports, and Unpack must read them back in this same order.
			writer.Write(this.ReportFrames);
			writer.Write(this.LeaveFrames);
			writer.Write(this.QueryFrames);
			writer.Write(this.OtherFrames);
		}

		/// <summary>
		/// The counters are value types, so copying them through the setters gives a fully
		/// independent clone.
		/// </summary>
		public IgmpVlanStatsOneDir Clone()
		{
			IgmpVlanStatsOneDir p = new IgmpVlanStatsOneDir();
			p.ReportFrames = this.ReportFrames;
			p.LeaveFrames = this.LeaveFrames;
			p.QueryFrames = this.QueryFrames;
			p.OtherFrames = this.OtherFrames;
			return p;
		}
		/// <summary>
		/// Worked out: 4 counters × 4 bytes = 16, fixed no matter what the counter values are.
		/// </summary>
		public int GetByteLength()
		{
			int c = 0;
			c += 4; // ReportFrames
			c += 4; // LeaveFrames
			c += 4; // QueryFrames
			c += 4; // OtherFrames
			return c;
		}

		/// <summary>
		/// Each read is wrapped on its own so the exception names the first counter that could not
		/// be read; with only 6 bytes left, ReportFrames is read and assigned, then the error names
		/// LeaveFrames. Counters read before a failure stay changed.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.ReportFrames = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReportFrames");
			}
			try
			{
				this.LeaveFrames = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LeaveFrames");
			}
			try
			{
				this.QueryFrames = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("QueryFrames");
			}
			try
			{
				this.OtherFrames = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OtherFrames");
			}
		}

		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}

	#region Descriptor

	class IgmpVlanStatsOneDirDescriptor : StructureDescriptor<IgmpVlanStatsOneDir>
	{
		public IgmpVlanStatsOneDirDescriptor()
			: base("IgmpVlanStatsOneDir", "IGMP Vlan Stats One Dir", "IGMP VLAN stats (per direction)", Categories.Igmp, null)
		{
		}

		/// <summary>
		/// A new array is built on each call, listing the fields in the same order that Pack writes
		/// them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new IgmpVlanStatsOneDir_ReportFramesFieldDescriptor(),
				new IgmpVlanStatsOneDir_LeaveFramesFieldDescriptor(),
				new IgmpVlanStatsOneDir_QueryFramesFieldDescriptor(),
				new IgmpVlanStatsOneDir_OtherFramesFieldDescriptor(),
			};
		}
	}
		/// <summary>
		/// Each field descriptor reads and writes through the public property, so an edit made
		/// through a descriptor raises the same change notice as a direct assignment.
		/// </summary>
		class IgmpVlanStatsOneDir_ReportFramesFieldDescriptor : FieldDescriptor<uint, IgmpVlanStatsOneDir>
		{
			public IgmpVlanStatsOneDir_ReportFramesFieldDescriptor() : base("ReportFrames", "Report Frames", "IGMP report frames") { }
			public override uint GetValue(IgmpVlanStatsOneDir parent) { return parent.ReportFrames; }
			public override void SetValue(IgmpVlanStatsOneDir parent, uint value) { parent.ReportFrames = value; }
		}
		class IgmpVlanStatsOneDir_LeaveFramesFieldDescriptor : FieldDescriptor<uint, IgmpVlanStatsOneDir>
		{
			public IgmpVlanStatsOneDir_LeaveFramesFieldDescriptor() : base("LeaveFrames", "Leave Frames", "IGMP leave frames") { }
			public override uint GetValue(IgmpVlanStatsOneDir parent) { return parent.LeaveFrames; }
			public override void SetValue(IgmpVlanStatsOneDir parent, uint value) { parent.LeaveFrames = value; }
		}
		class IgmpVlanStatsOneDir_QueryFramesFieldDescriptor : FieldDescriptor<uint, IgmpVlanStatsOneDir>
		{
			public IgmpVlanStatsOneDir_QueryFramesFieldDescriptor() : base("QueryFrames", "Query Frames", "IGMP query frames") { }
			public override uint GetValue(IgmpVlanStatsOneDir parent) { return parent.QueryFrames; }
			public override void SetValue(IgmpVlanStatsOneDir parent, uint value) { parent.QueryFrames = value; }
		}
		class IgmpVlanStatsOneDir_OtherFramesFieldDescriptor : FieldDescriptor<uint, IgmpVlanStatsOneDir>
		{
			public IgmpVlanStatsOneDir_OtherFramesFieldDescriptor() : base("OtherFrames", "Other Frames", "Other IGMP frames") { }
			public override uint GetValue(IgmpVlanStatsOneDir parent) { return parent.OtherFrames; }
			public override void SetValue(IgmpVlanStatsOneDir parent, uint value) { parent.OtherFrames = value; }
		}

	#endregion
}
