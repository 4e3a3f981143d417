/*
 * Holds the reply to message 607 and converts it to and from a fixed 78-byte layout: two six-byte
 * MAC addresses, a protocol byte, two 32-byte lists and a user-count byte. Pack and Unpack walk
 * the fields in the same order, and GetByteLength sums the same widths, so changing one field
 * means changing all three. Every setter raises PropertyChanged only when the value differs, and
 * the reference-typed setters reject null. Clone makes deep copies through the setters, and Equals
 * compares the byte lists by entries.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get TELBEZO 2.1 IAD Information Response
    /// </summary>
    public class GetTelbezo21IadInformationResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21IadInformationResponse>
    {

        /// <summary>
        /// (Required ID Field) Target ONU MAC address
        /// </summary>
        private MacAddress targetOnu;

        /// <summary>
        /// IAD MAC Address
        /// </summary>
        private MacAddress iadMac;

        /// <summary>
        /// Protocol Support
        /// </summary>
        private Telbezo21VoipProtocol protocolSupport;

        /// <summary>
        /// IAD Software version
        /// </summary>
        private BoundedList<byte> iadSoftwareVer;

        /// <summary>
        /// IAD software time, version time format uses:YYYYMMDDHHMMSS
        /// </summary>
        private BoundedList<byte> iadSoftwareTime;

        /// <summary>
        /// Channel-mapped VOIP user count
        /// </summary>
        private byte voipUserCount;

        /// <summary>
        /// Initializes a new instance of the &lt;see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationResponse"&gt; class.
        /// </summary>
        public GetTelbezo21IadInformationResponse() : base()
        {
            // Every reference field starts filled, so Pack, Unpack and Equals dereference them
            // without null checks; Unpack fills these MAC objects in place.
            targetOnu = new MacAddress();
			iadMac = new MacAddress();
			// H248 and a zero user count are the defaults until Unpack or a setter replaces them.
			protocolSupport = Telbezo21VoipProtocol.H248;
			// The 32/32 bounds fixed here become the only bounds that the IadSoftwareVer setter
			// accepts.
			iadSoftwareVer = new BoundedList<byte>(32, 32);
			iadSoftwareTime = new BoundedList<byte>(32, 32);
			voipUserCount = 0;
		}

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // An equal value returns before the null test and without raising PropertyChanged.
                if (value == this.TargetOnu) { return; }
				 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// IAD MAC Address
        /// </summary>
        public MacAddress IadMac
        {
            get { return iadMac; }
            set
            {
                if (value == this.IadMac) { return; }
				 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                iadMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadMac"));
            }
        }

        /// <summary>
        /// Protocol Support
        /// </summary>
        public Telbezo21VoipProtocol ProtocolSupport
        {
            get { return protocolSupport; }
            set
            {
                if (value == this.ProtocolSupport) { return; }
				
                protocolSupport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtocolSupport"));
            }
        }

        /// <summary>
        /// IAD Software version
        /// </summary>
        public BoundedList<byte> IadSoftwareVer
        {
            get { return iadSoftwareVer; }
            set
            {
                if (value == this.IadSoftwareVer) { return; }
				 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                // Compares the bounds against the current list, so the 32/32 set in the
                // constructor cannot change; a list with other bounds throws ArgumentException.
                if (value.MinimumEntries != this.iadSoftwareVer.MinimumEntries || value.MaximumEntries != this.iadSoftwareVer.MaximumEntries) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                iadSoftwareVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareVer"));
            }
        }

        /// <summary>
        /// IAD software time, version time format uses:YYYYMMDDHHMMSS
        /// </summary>
        public BoundedList<byte> IadSoftwareTime
        {
            get { return iadSoftwareTime; }
            set
            {
                if (value == this.IadSoftwareTime) { return; }
				 
                if (value == null) { throw new System.ArgumentNullException(); }
                
                if (value.MinimumEntries != this.iadSoftwareTime.MinimumEntries || value.MaximumEntries != this.iadSoftwareTime.MaximumEntries) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                iadSoftwareTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareTime"));
            }
        }

        /// <summary>
        /// Channel-mapped VOIP user count
        /// </summary>
        public byte VoipUserCount
        {
            get { return voipUserCount; }
            set
            {
                if (value == this.VoipUserCount) { return; }
				
                voipUserCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoipUserCount"));
            }
        }
        
        /// <summary>
        /// Request Message ID
        /// </summary>
        ushort IMessagePart.MessageID { get { return 607; } }

        /// <summary>
        /// Determines whether this instance and another specified <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationResponse"/> object have the same value.
        /// </summary>
        /// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.GetTelbezo21IadInformationResponse"/> to compare to this one.</param>
        public bool Equals(GetTelbezo21IadInformationResponse other)
        {
            if (other == null)
            {
                return false;
            }

			// The byte lists go through EntriesEqual while the other fields use Equals; all six
			// must match for a true result.
			if (this.TargetOnu.Equals(other.TargetOnu) && this.IadMac.Equals(other.IadMac) && this.ProtocolSupport.Equals(other.ProtocolSupport) && this.IadSoftwareVer.EntriesEqual(other.IadSoftwareVer) && this.IadSoftwareTime.EntriesEqual(other.IadSoftwareTime) && this.VoipUserCount.Equals(other.VoipUserCount)) { return true; }; 

            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
			this.TargetOnu.Pack(writer);
			this.IadMac.Pack(writer);
			// The enum is narrowed to one byte, matching the single byte that Unpack reads back.
			writer.Write((byte)this.ProtocolSupport);
			// Writes as many bytes as the list holds; GetByteLength counts 32, the bounds set in
			// the constructor.
			for (int i = 0; i < this.IadSoftwareVer.Count; i++) { writer.Write(this.IadSoftwareVer[i]); } 
			for (int i = 0; i < this.IadSoftwareTime.Count; i++) { writer.Write(this.IadSoftwareTime[i]); } 
			writer.Write(this.VoipUserCount);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try, so a failure is rethrown as a
            // MessageUnpackException naming that field; fields read before it keep their new
            // values.
            try { this.TargetOnu.Unpack(reader); }
            catch (Exception ex) { throw new MessageUnpackException("TargetOnu"); }
            
			try { this.IadMac.Unpack(reader); }
            catch (Exception ex) { throw new MessageUnpackException("IadMac"); }
            
			// The byte is cast with no range check, so a value outside the defined
			// Telbezo21VoipProtocol members is stored as is; the setter raises PropertyChanged
			// when the value differs.
			try { this.ProtocolSupport = (Telbezo21VoipProtocol)reader.ReadByte(); }
            catch (Exception ex) { throw new MessageUnpackException("ProtocolSupport"); }
            
			// Overwrites the existing entries one by one rather than replacing the list, so its
			// bounds stay unchanged; the number of bytes read is the list's current Count.
			try { for (int i = 0; i < this.IadSoftwareVer.Count; i++) { this.IadSoftwareVer[i] = reader.ReadByte(); } }
            catch (Exception ex) { throw new MessageUnpackException("IadSoftwareVer"); }
            
			try { for (int i = 0; i < this.IadSoftwareTime.Count; i++) { this.IadSoftwareTime[i] = reader.ReadByte(); } }
            catch (Exception ex) { throw new MessageUnpackException("IadSoftwareTime"); }
            
			// VoipUserCount is the last byte, so input that ends early fails here with this
			// field's name.
			try { this.VoipUserCount = reader.ReadByte(); }
            catch (Exception ex) { throw new MessageUnpackException("VoipUserCount"); }
        }

		/// <summary>
		/// Worked total: 6 + 6 + 1 + 32 + 32 + 1 = 78 bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			var length = 0;
			length += 6; // TargetOnu
			length += 6; // IadMac
			length += 1; // ProtocolSupport
			length += 32; // IadSoftwareVer
			length += 32; // IadSoftwareTime
			length += 1; // VoipUserCount
			
			return length;
		}

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public GetTelbezo21IadInformationResponse Clone()
        {
            // Starts from a fresh object and assigns through the setters, so each change raises
            // PropertyChanged on the copy, and the list copies must keep the 32/32 bounds or the
            // setter throws.
            var obj = new GetTelbezo21IadInformationResponse();
            obj.TargetOnu = this.TargetOnu.Clone();
			obj.IadMac = this.IadMac.Clone();
			obj.ProtocolSupport = this.ProtocolSupport;
			obj.IadSoftwareVer = this.IadSoftwareVer.Clone();
			obj.IadSoftwareTime = this.IadSoftwareTime.Clone();
			obj.VoipUserCount = this.VoipUserCount;
			

			
            return obj;
        }
        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
