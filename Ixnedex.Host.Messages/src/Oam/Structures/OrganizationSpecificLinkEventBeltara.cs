/*
 * Builds an organization-specific link event that carries a vendor alarm: an alarm code, a raised
 * flag, port, link and queue numbers, and an alarm context. Each property raises PropertyChanged
 * only when its value actually changes. Pack writes the base header, then these six fields in a
 * fixed order, then any trailing bytes kept from the last unpack. UnpackClassifiedFields reads the
 * fields back in the same order and captures whatever remains in the stream. The descriptor
 * classes list the fields in wire order for generic access. The same file also describes the
 * OamOpcode enum as names mapped to byte codes.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Vendor alarm carried as an organization-specific link event; the Oui classifier is fixed to
	/// Beltara in the constructor and cannot be changed afterwards.
	/// </summary>
	public class OrganizationSpecificLinkEventBeltara : OrganizationSpecificLinkEventBase, IEquatable<OrganizationSpecificLinkEventBeltara>
	{
		#region Private Fields
		
		/// <summary>
		/// Pack casts this to byte, so only the low byte of the enum value reaches the wire.
		/// </summary>
		private BeltaraAlarmCode alarmCode;
		
		private bool raised;
		
		/// <summary>
		/// Port, link and queue are each written as 16-bit values. BinaryWriter puts them in
		/// little-endian byte order.
		/// </summary>
		private ushort port;
		
		private ushort link;
		
		private ushort queue;
		
		private BeltaraAlarmContext alarmContext;
		#endregion

		#region Constructors

		public OrganizationSpecificLinkEventBeltara()
		{
			alarmCode = 0;
			raised = false;
			port = 0;
			link = 0;
			queue = 0;
			// Onu is the starting context. Unpack or the full constructor overwrites it.
			alarmContext = BeltaraAlarmContext.Onu;

			// Set through base because the override setter below only accepts Beltara and stores
			// nothing.
			base.Oui = WellKnownOui.Tek;
		}

		public OrganizationSpecificLinkEventBeltara(BeltaraAlarmCode alarmCode, bool raised, ushort port, ushort link, ushort queue, BeltaraAlarmContext alarmContext) 
			: this()
		{
			// Values are assigned through the properties, so each one that differs from the
			// default raises PropertyChanged.
			AlarmCode = alarmCode;
			Raised = raised;
			Port = port;
			Link = link;
			Queue = queue;
			AlarmContext = alarmContext;
		}
		#endregion

		#region Public Properties

		public BeltaraAlarmCode AlarmCode
		{
			get
			{
				return alarmCode;
			}
			set
			{
				// The early return stops PropertyChanged from firing for an unchanged value. Every
				// property below follows the same pattern.
				if (value == AlarmCode) return; alarmCode = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmCode"));
			}
			
		}
		
		public bool Raised
		{
			get
			{
				return raised;
			}
			set
			{
				if (value == Raised) return; raised = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Raised"));
			}
			
		}
		
		public ushort Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == Port) return; port = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
			
		}
		
		public ushort Link
		{
			get
			{
				return link;
			}
			set
			{
				if (value == Link) return; link = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
			
		}
		
		public ushort Queue
		{
			get
			{
				return queue;
			}
			set
			{
				if (value == Queue) return; queue = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
			}
			
		}
		
		public BeltaraAlarmContext AlarmContext
		{
			get
			{
				return alarmContext;
			}
			set
			{
				if (value == AlarmContext) return; alarmContext = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("AlarmContext"));
			}
			
		}
		
		#endregion

		#region Class Specific Properties

		/// <summary>
		/// This field is not used for values of this type.
		/// </summary>
		public override WellKnownOui Oui
		{
			get
			{
				return base.Oui;
			}
			// Assigning Beltara again is a silent no-op; any other value throws, so the classifier
			// written by Pack always matches this type.
			set
			{if(value != WellKnownOui.Tek) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Beltara"); }
		}
		#endregion

		#region Equality

		public bool Equals(OrganizationSpecificLinkEventBeltara other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Base fields are compared first, then the six alarm fields. unparsedBytes is not part
			// of the comparison.
			return base.Equals(other) 
				&& AlarmCode.Equals(other.AlarmCode)
				&& Raised.Equals(other.Raised)
				&& Port.Equals(other.Port)
				&& Link.Equals(other.Link)
				&& Queue.Equals(other.Queue)
				&& AlarmContext.Equals(other.AlarmContext);
		}

		public override bool Equals(OrganizationSpecificLinkEventBase other)
		{
			// This type or a subclass goes on to the typed overload. Any other kind of
			// organization-specific event compares unequal.
			return other != null
				&& typeof (OrganizationSpecificLinkEventBeltara).IsAssignableFrom(other.GetType())
				&& Equals((OrganizationSpecificLinkEventBeltara)other);
		}
		#endregion

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Layout after the base header: alarm code (1 byte), raised (1 byte, 0 or 1), port
			// (2), link (2), queue (2), context (1). That is 9 bytes, the same total
			// GetSpecificByteLength reports.
			writer.Write((byte)AlarmCode);
			writer.Write(Raised);
			writer.Write(Port);
			writer.Write(Link);
			writer.Write(Queue);
			writer.Write((byte)AlarmContext);
			// Trailing bytes captured by the last unpack are written back unchanged, so a round
			// trip reproduces input longer than the known fields.
			foreach (byte unparsedByte in unparsedBytes)
			{
				writer.Write(unparsedByte);
			}
		}

		public OrganizationSpecificLinkEventBeltara CloneSpecific()
		{
			// Only the six named fields are copied onto a fresh instance. unparsedBytes is left as
			// a new instance has it.
			OrganizationSpecificLinkEventBeltara retVal = new OrganizationSpecificLinkEventBeltara();
			retVal.AlarmCode = AlarmCode;
			retVal.Raised = Raised;
			retVal.Port = Port;
			retVal.Link = Link;
			retVal.Queue = Queue;
			retVal.AlarmContext = AlarmContext;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			// The total is 1+1+2+2+2+1 = 9 bytes, one term per field in Pack order. Trailing
			// unparsed bytes are not counted.
			totalSize += 1;
			totalSize += 1;
			totalSize += 2;
			totalSize += 2;
			totalSize += 2;
			totalSize += 1;
			return totalSize;
		}

		/// <summary>
		/// Fields are read in the order Pack writes them. Each read has its own try, so the thrown
		/// MessageUnpackException names the field that failed, for example Port when the stream
		/// ends after two bytes.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
			AlarmCode = (BeltaraAlarmCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("AlarmCode");
			}
			try
			{
			// BinaryReader treats any nonzero byte as true, so a stored value such as 5 comes back
			// out of Pack as 1.
			Raised = reader.ReadBoolean();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Raised");
			}
			try
			{
			// Each 16-bit read takes two bytes in little-endian order, mirroring Pack.
			Port = reader.ReadUInt16();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Port");
			}
			try
			{
			Link = reader.ReadUInt16();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Link");
			}
			try
			{
			Queue = reader.ReadUInt16();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Queue");
			}
			try
			{
			// The byte is cast with no range check, so a context code with no named member keeps
			// its raw value.
			AlarmContext = (BeltaraAlarmContext)reader.ReadByte();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("AlarmContext");
			}
			// Everything left in the underlying stream is taken, so this must be the last read.
			// Stream Length is used for the count, which requires a seekable stream. A failure
			// here is not wrapped with a field name.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#endregion

		#region Clone Methods

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	internal class OrganizationSpecificLinkEventBeltaraDescriptor : StructureDescriptor<OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltaraDescriptor() 
			: base("OrganizationSpecificLinkEventBeltara", "Organization Specific Link Event Beltara", "", Categories.Misc, null)
		{
		}
		/// <summary>
		/// These are listed in wire order. unparsedBytes has no descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
			new OrganizationSpecificLinkEventBeltara_AlarmCodeFieldDescriptor(), 
			new OrganizationSpecificLinkEventBeltara_RaisedFieldDescriptor(), 
			new OrganizationSpecificLinkEventBeltara_PortFieldDescriptor(), 
			new OrganizationSpecificLinkEventBeltara_LinkFieldDescriptor(), 
			new OrganizationSpecificLinkEventBeltara_QueueFieldDescriptor(), 
			new OrganizationSpecificLinkEventBeltara_AlarmContextFieldDescriptor(), 
		}; }
	}
		
	internal class OrganizationSpecificLinkEventBeltara_AlarmCodeFieldDescriptor : FieldDescriptor<BeltaraAlarmCode, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_AlarmCodeFieldDescriptor() : base("AlarmCode", "Alarm Code", "") { }
		
		public override BeltaraAlarmCode GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.AlarmCode;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, BeltaraAlarmCode value)
		{
			parent.AlarmCode = value;
		}
	}
	
	internal class OrganizationSpecificLinkEventBeltara_RaisedFieldDescriptor : FieldDescriptor<bool, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_RaisedFieldDescriptor() : base("Raised", "Raised", "") { }
		
		public override bool GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.Raised;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, bool value)
		{
			parent.Raised = value;
		}
	}
	
	internal class OrganizationSpecificLinkEventBeltara_PortFieldDescriptor : FieldDescriptor<ushort, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_PortFieldDescriptor() : base("Port", "Port", "") { }
		
		public override ushort GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.Port;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, ushort value)
		{
			parent.Port = value;
		}
	}
	
	internal class OrganizationSpecificLinkEventBeltara_LinkFieldDescriptor : FieldDescriptor<ushort, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_LinkFieldDescriptor() : base("Link", "Link", "") { }
		
		public override ushort GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.Link;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, ushort value)
		{
			parent.Link = value;
		}
	}
	
	internal class OrganizationSpecificLinkEventBeltara_QueueFieldDescriptor : FieldDescriptor<ushort, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_QueueFieldDescriptor() : base("Queue", "Queue", "") { }
		
		public override ushort GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.Queue;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, ushort value)
		{
			parent.Queue = value;
		}
	}
	
	internal class OrganizationSpecificLinkEventBeltara_AlarmContextFieldDescriptor : FieldDescriptor<BeltaraAlarmContext, OrganizationSpecificLinkEventBeltara>
	{
		public OrganizationSpecificLinkEventBeltara_AlarmContextFieldDescriptor() : base("AlarmContext", "Alarm Context", "") { }
		
		public override BeltaraAlarmContext GetValue(OrganizationSpecificLinkEventBeltara parent)
		{
			return parent.AlarmContext;
		}
		
		public override void SetValue(OrganizationSpecificLinkEventBeltara parent, BeltaraAlarmContext value)
		{
			parent.AlarmContext = value;
		}
	}
	
	internal class OamOpcodeDescriptor : EnumDescriptor<OamOpcode, byte>
	{
		public OamOpcodeDescriptor() : base("OamOpcode", "OAM Opcode", "", Categories.Misc, false) { }
		/// <summary>
		/// The codes run 0 to 4 and then jump to 254. Other byte values have no named entry.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() { return new[]
		{ 
			new EnumEntryDescriptor<byte>("Info", "Information", "", 0), 
			new EnumEntryDescriptor<byte>("EventNotification", "Event Notification", "", 1), 
			new EnumEntryDescriptor<byte>("VarRequest", "Variable Request", "", 2), 
			new EnumEntryDescriptor<byte>("VarResponse", "Variable Response", "", 3), 
			new EnumEntryDescriptor<byte>("LoopbackControl", "Loopback Control", "", 4), 
			new EnumEntryDescriptor<byte>("OrganizationSpecific", "Organization Specific", "", 254), 
		}; }
	}
}
