/*
 * Holds an ONU port label, made of an ONU MAC address and a port. It can be packed, compared,
 * cloned and exposed to the framework through a structure descriptor. The wire layout is the MAC
 * followed by the port as an unsigned 16-bit value; GetByteLength counts 6 + 2 = 8 bytes, and
 * Unpack reads in the same order. The descriptor's two field accessors go through the property
 * setters, so their null check and change notification apply.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Diagnostics.CodeAnalysis;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	
	public class TelbezoOnuPortLabel : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuPortLabel> {
		private Utilities.MacAddress onuMac;
		private TelbezoOnuPort port;
		
		public TelbezoOnuPortLabel() {
			this.onuMac = new Utilities.MacAddress();
			// Default port until a constructor or Unpack sets another one.
			this.port = TelbezoOnuPort.Epon;
		}
		
		public TelbezoOnuPortLabel(Utilities.MacAddress onuMac, TelbezoOnuPort port) : 
				this() {
			// Both values go through the setters, so a null onuMac throws ArgumentNullException.
			this.OnuMac = onuMac;
			this.Port = port;
		}
		
		public Utilities.MacAddress OnuMac {
			get {
				return this.onuMac;
			}
			set {
				if (value == OnuMac) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.onuMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		public TelbezoOnuPort Port {
			get {
				return this.port;
			}
			set {
				if (value == Port) {
					return;
				}
				this.port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		public bool Equals(TelbezoOnuPortLabel other) {
			if (other == null) {
				return false;
			}

			// Both the MAC and the port must match.
			return this.OnuMac.Equals(other.OnuMac) && this.Port.Equals(other.Port);
		}
		
		public override void Pack(BinaryWriter writer) {
			
			this.OnuMac.Pack(writer);
			// Cast to ushort and written as two bytes, little-endian as BinaryWriter writes them.
			writer.Write((ushort)this.Port);
		}
		
		public TelbezoOnuPortLabel Clone() {
			TelbezoOnuPortLabel ret = new TelbezoOnuPortLabel();
			// The copy gets OnuMac.Clone() instead of the same MAC reference; Port is a value and
			// is simply assigned.
			ret.OnuMac = this.OnuMac.Clone();
			ret.Port = this.Port;
			
			return ret;
		}
		
		public int GetByteLength() {
			int length = 0;
			length += 6;
			// The 6 bytes are the MAC and the 2 bytes are the ushort port, so the total is 8.
			length += 2;

			return length;
		}
		
		/// <summary>
		/// Each field has its own try, so the exception names the field that failed to read.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			
			try {
				// Reads into the existing MAC object, which the constructor guarantees is never
				// null.
				this.OnuMac.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("OnuMac");
			}
			
			try {
				// The two bytes are read as a ushort and cast to the port enum without a range
				// check.
				this.Port = (TelbezoOnuPort)reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("Port");
			}
		}

		object ICloneable.Clone() {
			return this.Clone();
		}
	}
	
	internal class TelbezoOnuPortLabelDescriptor : StructureDescriptor<TelbezoOnuPortLabel> {
		public TelbezoOnuPortLabelDescriptor() : 
				base("TelbezoOnuPortLabel", "Telbezo ONU Port Label", "TELBEZO ONU port label", Categories.Telbezo, null) {
		}

		/// <summary>
		/// Lists the fields in the same order that Pack writes them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
					new TelbezoOnuPortLabel_OnuMacFieldDescriptor(),
					new TelbezoOnuPortLabel_PortFieldDescriptor()
			};
		}
	}
	
	internal class TelbezoOnuPortLabel_OnuMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TelbezoOnuPortLabel> {
		public TelbezoOnuPortLabel_OnuMacFieldDescriptor() : 
				base("OnuMac", "ONU MAC", "ONU MAC address") {
		}

		public override Utilities.MacAddress GetValue(TelbezoOnuPortLabel parent) {
			return parent.OnuMac;
		}

		public override void SetValue(TelbezoOnuPortLabel parent, Utilities.MacAddress value) {
			parent.OnuMac = value;
		}
	}
	
	internal class TelbezoOnuPortLabel_PortFieldDescriptor : FieldDescriptor<TelbezoOnuPort, TelbezoOnuPortLabel> {
		public TelbezoOnuPortLabel_PortFieldDescriptor() : 
				base("Port", "Port", "ONU port") {
		}

		public override TelbezoOnuPort GetValue(TelbezoOnuPortLabel parent) {
			return parent.Port;
		}

		public override void SetValue(TelbezoOnuPortLabel parent, TelbezoOnuPort value) {
			parent.Port = value;
		}
	}
}
