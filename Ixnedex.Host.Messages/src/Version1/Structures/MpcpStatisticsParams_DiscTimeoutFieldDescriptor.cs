/*
 * Defines one field descriptor for each UInt32 counter property of MpcpStatisticsParams. Each
 * descriptor passes a name, a display name and a description to the FieldDescriptor base. GetValue
 * and SetValue map directly to the matching property, so generic framework code can read and write
 * any counter through its descriptor alone.
 */
using System;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Fields
	internal class MpcpStatisticsParams_DiscTimeoutFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		/// <summary>
		/// The first string matches the property name, and the second is the same name split into
		/// words for display.
		/// </summary>
		public MpcpStatisticsParams_DiscTimeoutFieldDescriptor() : base("DiscTimeout", "Disc Timeout", "MPCP Discovery Timeout") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.DiscTimeout;
		}
		/// <summary>
		/// Any UInt32 is accepted here, because no range check happens before the value reaches the
		/// property.
		/// </summary>
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.DiscTimeout = value;
		}
	}
	/// <summary>
	/// Same shape as the DiscTimeout descriptor, bound to RegReq; only the strings and the property
	/// differ.
	/// </summary>
	internal class MpcpStatisticsParams_RegReqFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		public MpcpStatisticsParams_RegReqFieldDescriptor() : base("RegReq", "Reg Req", "MPCP Register Requests") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.RegReq;
		}
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.RegReq = value;
		}
	}
	internal class MpcpStatisticsParams_RegAckFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		public MpcpStatisticsParams_RegAckFieldDescriptor() : base("RegAck", "Reg Ack", "MPCP Register Acks") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.RegAck;
		}
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.RegAck = value;
		}
	}
	internal class MpcpStatisticsParams_RegReportFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		public MpcpStatisticsParams_RegReportFieldDescriptor() : base("RegReport", "Reg Report", "MPCP Register Reports") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.RegReport;
		}
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.RegReport = value;
		}
	}
	/// <summary>
	/// The name and display strings are identical here because "Gates" is a single word.
	/// </summary>
	internal class MpcpStatisticsParams_GatesFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		public MpcpStatisticsParams_GatesFieldDescriptor() : base("Gates", "Gates", "MPCP Gates") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.Gates;
		}
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.Gates = value;
		}
	}
	/// <summary>
	/// To expose a new UInt32 counter of MpcpStatisticsParams, add another class in this same
	/// pattern, with its own strings and property.
	/// </summary>
	internal class MpcpStatisticsParams_RegistersFieldDescriptor : FieldDescriptor<UInt32, MpcpStatisticsParams>
	{
		public MpcpStatisticsParams_RegistersFieldDescriptor() : base("Registers", "Registers", "MPCP Registers") { }

		public override UInt32 GetValue(MpcpStatisticsParams parent)
		{
			return parent.Registers;
		}
		public override void SetValue(MpcpStatisticsParams parent, UInt32 value)
		{
			parent.Registers = value;
		}
	}
	#endregion

}
