// Generated Code

using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Holds ten protection-switch settings that Pack, Unpack and GetByteLength all handle in the
	/// same fixed order. Each property setter raises PropertyChanged only when the new value
	/// differs from the stored one.
	/// </summary>
	public class GetOltEponProtectionSwitchParametersResponseBase : PackableNotifyBase, IEquatable<GetOltEponProtectionSwitchParametersResponseBase>
	{
		#region Fields
		private PortLabel oltEponPort;
		
		private Int32 rttDelta;
		
		private byte numDiscoveryAttempts;
		
		private ushort initialSyncGateDuration;
		
		private ushort discoveryInterval;
		
		private OltGpioPurpose outputGpioPonSwitch;
		
		private OltGpioPurpose outputGpioFailIndication;
		
		private OltGpioPurpose inputGpioPSTrigger;
		
		private OltEponPortProtectionSwitchingFlags flags;
		
		private ushort eponLosSoakTime;
		
		#endregion // Fields
        #region Constructors
		/// <summary>
		/// Sets the defaults: a fresh PortLabel so the port is never null, zero for the numeric
		/// fields, Unused for all three GPIO purposes, None for the flags, and 10 for
		/// eponLosSoakTime, which is the one non-zero numeric default.
		/// </summary>
		public GetOltEponProtectionSwitchParametersResponseBase()
		{
			oltEponPort = new PortLabel();
			rttDelta = new Int32();
			numDiscoveryAttempts = new byte();
			initialSyncGateDuration = new ushort();
			discoveryInterval = new ushort();
			outputGpioPonSwitch = OltGpioPurpose.Unused;
			outputGpioFailIndication = OltGpioPurpose.Unused;
			inputGpioPSTrigger = OltGpioPurpose.Unused;
			flags = OltEponPortProtectionSwitchingFlags.None;
			eponLosSoakTime = 10;
        }
        /// <summary>
        /// Chains to this() so every default is applied first. It then assigns through the
        /// properties rather than the fields, so a null oltEponPort is rejected and each argument
        /// that differs from its default raises PropertyChanged.
        /// </summary>
        public GetOltEponProtectionSwitchParametersResponseBase(PortLabel oltEponPort, Int32 rttDelta, byte numDiscoveryAttempts, ushort initialSyncGateDuration, ushort discoveryInterval, OltGpioPurpose outputGpioPonSwitch, OltGpioPurpose outputGpioFailIndication, OltGpioPurpose inputGpioPSTrigger, OltEponPortProtectionSwitchingFlags flags, ushort eponLosSoakTime): this()
        {
			this.OltEponPort = oltEponPort;
			this.RttDelta = rttDelta;
			this.NumDiscoveryAttempts = numDiscoveryAttempts;
			this.InitialSyncGateDuration = initialSyncGateDuration;
			this.DiscoveryInterval = discoveryInterval;
			this.OutputGpioPonSwitch = outputGpioPonSwitch;
			this.OutputGpioFailIndication = outputGpioFailIndication;
			this.InputGpioPSTrigger = inputGpioPSTrigger;
			this.Flags = flags;
			this.EponLosSoakTime = eponLosSoakTime;
        }
		#endregion // Constructors
		#region Properties
		public PortLabel OltEponPort
		{
			get	
			{ 
				return oltEponPort; 
			}
			set
			{
				// The unchanged-value check runs before the null check and before assignment, so
				// assigning the current port again returns quietly with no event.
				if(value == this.OltEponPort) { return; }
				// Keeping the port non-null lets Equals, Pack and Unpack dereference OltEponPort
				// without checking it first.
				if(value == null) { throw new ArgumentNullException(); }
				oltEponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}
		}
		public Int32 RttDelta
		{
			get	
			{ 
				return rttDelta; 
			}
			set
			{
				// The same early return guards every setter below it, so a no-op assignment never
				// raises PropertyChanged.
				if(value == this.RttDelta) { return; }
				rttDelta = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RttDelta"));
			}
		}
		public byte NumDiscoveryAttempts
		{
			get	
			{ 
				return numDiscoveryAttempts; 
			}
			set
			{
				if(value == this.NumDiscoveryAttempts) { return; }
				numDiscoveryAttempts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumDiscoveryAttempts"));
			}
		}
		public ushort InitialSyncGateDuration
		{
			get	
			{ 
				return initialSyncGateDuration; 
			}
			set
			{
				if(value == this.InitialSyncGateDuration) { return; }
				initialSyncGateDuration = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InitialSyncGateDuration"));
			}
		}
		public ushort DiscoveryInterval
		{
			get	
			{ 
				return discoveryInterval; 
			}
			set
			{
				if(value == this.DiscoveryInterval) { return; }
				discoveryInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DiscoveryInterval"));
			}
		}
		public OltGpioPurpose OutputGpioPonSwitch
		{
			get	
			{ 
				return outputGpioPonSwitch; 
			}
			set
			{
				if(value == this.OutputGpioPonSwitch) { return; }
				outputGpioPonSwitch = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OutputGpioPonSwitch"));
			}
		}
		public OltGpioPurpose OutputGpioFailIndication
		{
			get	
			{ 
				return outputGpioFailIndication; 
			}
			set
			{
				if(value == this.OutputGpioFailIndication) { return; }
				outputGpioFailIndication = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OutputGpioFailIndication"));
			}
		}
		public OltGpioPurpose InputGpioPSTrigger
		{
			get	
			{ 
				return inputGpioPSTrigger; 
			}
			set
			{
				if(value == this.InputGpioPSTrigger) { return; }
				inputGpioPSTrigger = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InputGpioPSTrigger"));
			}
		}
		public OltEponPortProtectionSwitchingFlags Flags
		{
			get	
			{ 
				return flags; 
			}
			set
			{
				if(value == this.Flags) { return; }
				flags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}
		public ushort EponLosSoakTime
		{
			get	
			{ 
				return eponLosSoakTime; 
			}
			set
			{
				if(value == this.EponLosSoakTime) { return; }
				eponLosSoakTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponLosSoakTime"));
			}
		}
		#endregion // Properties
        #region Functions
        /// <summary>
        /// Compares the fields in declaration order and returns false at the first one that
        /// differs. The port is compared with PortLabel.Equals, and the other fields with their
        /// value-type Equals.
        /// </summary>
        public bool Equals(GetOltEponProtectionSwitchParametersResponseBase other)
        {
            // A null argument gives false rather than an exception.
            if (other == null)
            {
                return false;
            }

			if (!this.OltEponPort.Equals(other.OltEponPort)) { return false; }
			if (!this.RttDelta.Equals(other.RttDelta)) { return false; }
			if (!this.NumDiscoveryAttempts.Equals(other.NumDiscoveryAttempts)) { return false; }
			if (!this.InitialSyncGateDuration.Equals(other.InitialSyncGateDuration)) { return false; }
			if (!this.DiscoveryInterval.Equals(other.DiscoveryInterval)) { return false; }
			if (!this.OutputGpioPonSwitch.Equals(other.OutputGpioPonSwitch)) { return false; }
			if (!this.OutputGpioFailIndication.Equals(other.OutputGpioFailIndication)) { return false; }
			if (!this.InputGpioPSTrigger.Equals(other.InputGpioPSTrigger)) { return false; }
			if (!this.Flags.Equals(other.Flags)) { return false; }
			if (!this.EponLosSoakTime.Equals(other.EponLosSoakTime)) { return false; }

            return true;
        }
		public override void Pack(BinaryWriter writer)
		{
            // Wire order: the port through its own Pack, then RttDelta (4 bytes),
            // NumDiscoveryAttempts (1), InitialSyncGateDuration (2) and DiscoveryInterval (2).
            // Next come each of the three GPIO enums narrowed to one byte, Flags narrowed to a
            // ushort, and EponLosSoakTime (2). This order and these widths must match Unpack and
            // GetByteLength exactly.
            this.OltEponPort.Pack(writer);			writer.Write(this.RttDelta);			writer.Write(this.NumDiscoveryAttempts);			writer.Write(this.InitialSyncGateDuration);			writer.Write(this.DiscoveryInterval);			writer.Write((byte)this.OutputGpioPonSwitch);			writer.Write((byte)this.OutputGpioFailIndication);			writer.Write((byte)this.InputGpioPSTrigger);			writer.Write((ushort)this.Flags);			writer.Write(this.EponLosSoakTime);		}
		public override void Unpack(BinaryReader reader)
		{

			// Each field is read in its own try block, so the MessageUnpackException names the
			// field where reading stopped. For example, if the stream ends after
			// DiscoveryInterval, the exception names OutputGpioPonSwitch. Fields read before the
			// failure keep their new values, and the later ones keep their old values.
			try
			{
				// The port unpacks into the existing PortLabel instance instead of being replaced,
				// so no PropertyChanged is raised for OltEponPort.
				this.OltEponPort.Unpack(reader);
			} 
            catch (Exception e)
            {
                throw new MessageUnpackException("OltEponPort");
            }
            try
            {
				// Assigning through the property means values that differ from the current ones
				// raise PropertyChanged while the message is being unpacked.
				this.RttDelta = reader.ReadInt32();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("RttDelta");
            }
            try
            {
				this.NumDiscoveryAttempts = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("NumDiscoveryAttempts");
            }
            try
            {
				this.InitialSyncGateDuration = reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("InitialSyncGateDuration");
            }
            try
            {
				this.DiscoveryInterval = reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DiscoveryInterval");
            }
            try
            {
				// The byte is cast straight to the enum without a range check, so a byte with no
				// named OltGpioPurpose member is stored as an unnamed enum value.
				this.OutputGpioPonSwitch = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("OutputGpioPonSwitch");
            }
            try
            {
				this.OutputGpioFailIndication = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("OutputGpioFailIndication");
            }
            try
            {
				this.InputGpioPSTrigger = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("InputGpioPSTrigger");
            }
            try
            {
				// Read as two bytes to match the ushort narrowing in Pack, whatever the enum's
				// underlying type is.
				this.Flags = (OltEponPortProtectionSwitchingFlags)reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Flags");
            }
            try
            {
				this.EponLosSoakTime = reader.ReadUInt16();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("EponLosSoakTime");
            }

		}
		/// <summary>
		/// Adds up fixed widths, 8+4+1+2+2+1+1+1+2+2, which gives 24 bytes. It is virtual so that
		/// derived messages can add their own fields on top of this base length.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			Int32 length = 0;
			// This constant is not queried from the port, so it must equal the number of bytes
			// PortLabel.Pack writes.
			length += 8; //Length of OltEponPort
			length += 4; //Length of RttDelta
			length++; //Length of NumDiscoveryAttempts
			length += 2; //Length of InitialSyncGateDuration
			length += 2; //Length of DiscoveryInterval
			length++; //Length of OutputGpioPonSwitch
			length++; //Length of OutputGpioFailIndication
			length++; //Length of InputGpioPSTrigger
			length += 2; //Length of Flags
			length += 2; //Length of EponLosSoakTime

			return length;
		}
		#endregion // Functions
	} // end class
}
