/*
 * Holds one interface kind and its port count for a TELBEZO 2.1 unit and packs them as a fixed
 * 6-byte record: the type as a 32-bit unsigned integer, then the port count as a 16-bit unsigned
 * integer. Setters raise PropertyChanged only when the value actually changes. The descriptor
 * classes below expose both fields to the message framework by name and description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Structure Class
	/// <summary>
	/// Describes one interface kind on a TELBEZO 2.1 unit and how many ports of it the unit has.
	/// </summary>
	public class Telbezo21OnuInterface : PackableNotifyBase, ICustomType
	, IEquatable<Telbezo21OnuInterface>
    {
		public Telbezo21OnuInterface()
		{
			// Defaults are written to the fields directly, so no change events fire during
			// construction.
			this.type = Telbezo21OnuInterfaceType.GE;
			this.numPorts = (UInt16)0;
		}
		public Telbezo21OnuInterface(Telbezo21OnuInterfaceType type,
		UInt16 numPorts) : this()
		{
			// Going through the setters here raises PropertyChanged only for values that differ
			// from the defaults set by this().
			this.Type = type;
			this.NumPorts = numPorts;
		}

		
		private Telbezo21OnuInterfaceType type;
		/// <summary>
		/// TELBEZO ONU Interface Type
		/// </summary>
        public Telbezo21OnuInterfaceType Type
		{
			get { return type; }
			set
			{
				if (value == Type) return;
				type = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Type"));
			}
		}
		
		
		private UInt16 numPorts;
		/// <summary>
		/// Number of Ports
		/// </summary>
        public UInt16 NumPorts
		{
			get { return numPorts; }
			set
			{
				if (value == NumPorts) return;
				numPorts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumPorts"));
			}
		}
		

		#region IPackable
		
		public bool Equals(Telbezo21OnuInterface other)
		{
			if (other == null) return false;

			return
			this.Type.Equals(other.Type) &&
			this.NumPorts.Equals(other.NumPorts);
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			// BinaryWriter writes little-endian, so a NumPorts of 4 is written as the bytes 04 00
			// after the four type bytes.
			writer.Write((UInt32)this.Type);
			writer.Write(this.NumPorts);
		}
		#endregion
		
		#region ICloneable Members
		public Telbezo21OnuInterface Clone()
		{
			Telbezo21OnuInterface result = new Telbezo21OnuInterface();
			
			result.Type = this.Type;
			result.NumPorts = this.NumPorts;
			
			return result;
		}

		public int GetByteLength()
		{
			int result = 0;
			
			// Fixed size: 4 + 2 = 6 bytes, matching what Pack writes.
			result += 4; /*Type*/
			result += 2; /*NumPorts*/

			return result;
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The cast accepts any 32-bit value, so an unlisted number is kept as an enum
				// value with no named member rather than rejected.
				this.Type = (Telbezo21OnuInterfaceType)reader.ReadUInt32();
			}
			catch (Exception)
			{
				// The underlying read error is replaced by a MessageUnpackException that names
				// only the field.
				throw new MessageUnpackException("Type");
			}
			try
			{
				this.NumPorts = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumPorts");
			}
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

	}
	#endregion
	
	#region Structure Descriptor Class
	class Telbezo21OnuInterfaceDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<Telbezo21OnuInterface>
	{
		public Telbezo21OnuInterfaceDescriptor()
			: base("Telbezo21OnuInterface",
			"TELBEZO 2.1 ONU Interface",
			"TELBEZO 2.1 ONU Interface",Categories.Telbezo, null)
		{}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
			new Telbezo21OnuInterface_TypeFieldDescriptor(),
			new Telbezo21OnuInterface_NumPortsFieldDescriptor()
			};
		}
	}
	#endregion
	#region Field Descriptor Classes
	class Telbezo21OnuInterface_TypeFieldDescriptor : FieldDescriptor<Telbezo21OnuInterfaceType, Telbezo21OnuInterface>
	{
		public Telbezo21OnuInterface_TypeFieldDescriptor()
			: base("Type", "Type", "TELBEZO ONU Interface Type")
		{}

		public override Telbezo21OnuInterfaceType GetValue(Telbezo21OnuInterface parent)
		{ return parent.Type; }

		public override void SetValue(Telbezo21OnuInterface parent,
			Telbezo21OnuInterfaceType value)
		{ parent.Type = value; }
	}

	class Telbezo21OnuInterface_NumPortsFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuInterface>
	{
		public Telbezo21OnuInterface_NumPortsFieldDescriptor()
			: base("NumPorts", "Number Of Ports", "Number of Ports")
		{}
		public override UInt16 GetValue(Telbezo21OnuInterface parent)
		{ return parent.NumPorts; }

		public override void SetValue(Telbezo21OnuInterface parent,
			UInt16 value)
		{ parent.NumPorts = value; }
	}
	#endregion
}
