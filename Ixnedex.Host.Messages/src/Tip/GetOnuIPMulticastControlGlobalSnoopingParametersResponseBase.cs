using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// The wire layout is fixed: a 6-byte ONU address, three 1-byte fields, a 1-byte mode and a
	/// 2-byte options value, 12 bytes in all.
	/// </summary>
	public class GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase : PackableNotifyBase, IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase>
	{
		private MacAddress onu;
		private Byte robustnessCount;
		private Byte lastMemberQueryCount;
		private Boolean fastLeaveEnabled;
		private Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode igmpMldMode;
		private Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions options;
		
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase" /> class with all fields initialized to default values.
		/// </summary>
		public GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase()
		{
			// A new address is used so Onu is never null; its value at this point is whatever
			// MacAddress defaults to.
			onu = new MacAddress();
			robustnessCount = 0;
			lastMemberQueryCount = 0;
			fastLeaveEnabled = false;
			igmpMldMode = Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode.IgmpV12;
			options = Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions.None;
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase" /> class, initializing all of the public fields to the supplied values.
		/// </summary>
		public GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase(
		    MacAddress onu,
		    Byte robustnessCount,
		    Byte lastMemberQueryCount,
		    Boolean fastLeaveEnabled,
		    Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode igmpMldMode,
		    Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions options)  : this()
		{
			Onu = onu;
			RobustnessCount = robustnessCount;
			LastMemberQueryCount = lastMemberQueryCount;
			FastLeaveEnabled = fastLeaveEnabled;
			IgmpMldMode = igmpMldMode;
			Options = options;
		}
		
		/// <summary>
		///ONU MAC address. Must be one of the MAC addresses listed in UNICAST_LLID_TABLE.
		/// </summary>
		public MacAddress Onu {
			get { return onu; }
			set { 
			    // Uses the == operator, so whether an equal but distinct address skips the update
			    // depends on how MacAddress defines it.
			    if (value == Onu) return;
			    // Null is rejected only after the equality test, so assigning null while Onu is
			    // null does not throw.
			    if (value == null) throw new ArgumentNullException();
			    
			    onu = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
			}
		}
		
		/// <summary>
		///For OLT internal use only. Parameter to the OLT IGMP/MLD snooping feature stored in the OLT: Robustness variable.
		/// </summary>
		public Byte RobustnessCount {
			get { return robustnessCount; }
			set { 
			    // Unchanged values return early, so no change notification is raised.
			    if (Equals(value, RobustnessCount)) return;
			    
			    robustnessCount = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RobustnessCount"));
			}
		}
		
		/// <summary>
		///For OLT internal use only. Parameter to the OLT IGMP/MLD snooping feature stored in the OLT: Last Member Query Interval.
		/// </summary>
		public Byte LastMemberQueryCount {
			get { return lastMemberQueryCount; }
			set { 
			    if (Equals(value, LastMemberQueryCount)) return;
			    
			    lastMemberQueryCount = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastMemberQueryCount"));
			}
		}
		
		/// <summary>
		///For OLT internal use only. Parameter to the OLT IGMP/MLD snooping feature stored in the OLT: FastLeave state.
		/// </summary>
		public Boolean FastLeaveEnabled {
			get { return fastLeaveEnabled; }
			set { 
			    if (Equals(value, FastLeaveEnabled)) return;
			    
			    fastLeaveEnabled = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FastLeaveEnabled"));
			}
		}
		
		/// <summary>
		///For OLT internal use only. Parameter to the OLT IGMP/MLD snooping feature stored in the OLT: IGMP/MLD mode.
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode IgmpMldMode {
			get { return igmpMldMode; }
			set { 
			    if (Equals(value, IgmpMldMode)) return;
			    
			    igmpMldMode = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IgmpMldMode"));
			}
		}
		
		/// <summary>
		///For OLT internal use only. Parameter to the OLT IGMP/MLD snooping feature stored in the OLT: 0x00000001: Replace source address with 0.0.0.0, 0x00000002: Flooding Unknown Multicast.
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions Options {
			get { return options; }
			set { 
			    // Options is a flag set; the documented bits can be combined, for example 0x0003
			    // sets both.
			    if (Equals(value, Options)) return;
			    
			    options = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Options"));
			}
		}
		
		/// <summary>Tests to see if two <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase other)
		{
			if ((object) other == null) return false;
			// Onu is never null, so calling Equals on it cannot throw.
			if (!this.Onu.Equals(other.Onu)) return false;
			if (!this.RobustnessCount.Equals(other.RobustnessCount)) return false;
			if (!this.LastMemberQueryCount.Equals(other.LastMemberQueryCount)) return false;
			if (!this.FastLeaveEnabled.Equals(other.FastLeaveEnabled)) return false;
			if (!this.IgmpMldMode.Equals(other.IgmpMldMode)) return false;
			if (!this.Options.Equals(other.Options)) return false;
			return true;
		}
		
		/// <summary>
		///Serializes the object's fields into the given <see cref="BinaryWriter" />.
		/// </summary>
		/// <param name="writer">
		///The BinaryWriter to pack data into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order here is the wire order and must match Unpack exactly.
			this.Onu.Pack(writer);
			writer.Write(this.RobustnessCount);
			writer.Write(this.LastMemberQueryCount);
			// BinaryWriter writes a bool as one byte, which gives the 1 counted in GetByteLength.
			writer.Write(this.FastLeaveEnabled);
			// The mode goes on the wire as a single byte, so mode values must fit in 0 to 255.
			writer.Write((byte)(this.IgmpMldMode));
			// Options is narrowed to 16 bits, so any flag above bit 15 would be lost on the wire.
			writer.Write((UInt16)(this.Options));
		}
		
		/// <summary>
		///Deserializes the object's fields from the <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">
		///The <see cref="BinaryReader" /> to read from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try {
				// Fills the existing Onu object in place rather than replacing it.
				Onu.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure, including a short stream, is rethrown naming the field, but the
				// inner exception is not kept.
				throw new MessageUnpackException("Onu");
			}
			
			try {
				@RobustnessCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RobustnessCount");
			}
			
			try {
				@LastMemberQueryCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LastMemberQueryCount");
			}
			
			try {
				// ReadBoolean treats any nonzero byte as true, so a value read and packed again
				// may differ from the original byte.
				@FastLeaveEnabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FastLeaveEnabled");
			}
			
			try {
				// The cast does not check the byte against the defined modes; any value 0 to 255
				// is accepted.
				@IgmpMldMode = ((Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode)(reader.ReadByte()));
			}
			catch (Exception)
			{
				throw new MessageUnpackException("IgmpMldMode");
			}
			
			try {
				// Reads the same 2 bytes that Pack writes for Options; unknown bits are kept as
				// they are.
				@Options = ((Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions)(reader.ReadUInt16()));
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Options");
			}
		}
		
		/// <summary>
		///Determines how many bytes this message will be when it becomes serialized.
		/// </summary>
		/// <returns>
		///The number of bytes this message will take up when serialized in a <see cref="BinaryWriter" />.
		/// </returns>
		public virtual int GetByteLength()
		{
			var retval = 0;
			// Six bytes for the ONU MAC address, then one each for robustness, last member count,
			// fast leave and mode, then two for options: 6+1+1+1+1+2 = 12.
			retval += 6;
			retval += 1;
			retval += 1;
			retval += 1;
			retval += 1;
			retval += 2;
			return retval;
		}
	}
}
