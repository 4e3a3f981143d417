using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Pass Through Stats Params
	/// Pass-through statistics info
	/// </summary>
    public class PassThroughStatsParams : PackableNotifyBase, ICustomType, ICloneable, IEquatable<PassThroughStatsParams>
    {
    	private UInt32 rxUntagged;
    	private UInt32 hardwareLookupFail;
    	private UInt32 framesDropped;
    	private UInt32 softwareLookupFail;
    	private BoundedList<PassThroughStatsVlan> vlans;
		
        /// <summary>
        /// Create a new PassThroughStatsParams with default values
        /// </summary>
        public PassThroughStatsParams()
        {
        	this.rxUntagged = 0;
        	this.hardwareLookupFail = 0;
        	this.framesDropped = 0;
        	this.softwareLookupFail = 0;
        	// Built with the parameterless BoundedList constructor, and the Vlans setter later
        	// requires the same bounds as this one.
        	this.vlans = new BoundedList<PassThroughStatsVlan>();
        }
        
        /// <summary>
        /// Create a new PassThroughStatsParams with initialized members
        /// </summary>
        /// <param name="rxUntagged">RX untagged.</param>
        /// <param name="hardwareLookupFail">Hardware lookup fail.</param>
        /// <param name="framesDropped">Frames dropped.</param>
        /// <param name="softwareLookupFail">Software lookup fail.</param>
        /// <param name="vlans">Vlans.</param>
        public PassThroughStatsParams(
            UInt32 rxUntagged,
            UInt32 hardwareLookupFail,
            UInt32 framesDropped,
            UInt32 softwareLookupFail,
            IEnumerable<PassThroughStatsVlan> vlans)
            : this()
        {
            RxUntagged = rxUntagged;
            HardwareLookupFail = hardwareLookupFail;
            FramesDropped = framesDropped;
            SoftwareLookupFail = softwareLookupFail;
            // Entries are appended to the list created by this(); they are not replaced by a new
            // list.
            Vlans.AddRange(vlans);
        }
        
        /// <summary>
        /// Create a new PassThroughStatsParams with initialized members
        /// </summary>
        /// <param name="rxUntagged">RX untagged.</param>
        /// <param name="hardwareLookupFail">Hardware lookup fail.</param>
        /// <param name="framesDropped">Frames dropped.</param>
        /// <param name="softwareLookupFail">Software lookup fail.</param>
        /// <param name="vlans">Vlans.</param>
        public PassThroughStatsParams(
            UInt32 rxUntagged,
            UInt32 hardwareLookupFail,
            UInt32 framesDropped,
            UInt32 softwareLookupFail,
            params PassThroughStatsVlan[] vlans)
            : this()
        {
            RxUntagged = rxUntagged;
            HardwareLookupFail = hardwareLookupFail;
            FramesDropped = framesDropped;
            SoftwareLookupFail = softwareLookupFail;
            Vlans.AddRange(vlans);
        }
        
        /// <summary>
        /// RX untagged
        /// </summary>
        public UInt32 RxUntagged
        {
            get { return rxUntagged; }
            set
            {
                if (value == RxUntagged) return;
                
                
                rxUntagged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RxUntagged"));
            }
        }
        
        /// <summary>
        /// Hardware lookup fail
        /// </summary>
        public UInt32 HardwareLookupFail
        {
            get { return hardwareLookupFail; }
            set
            {
                if (value == HardwareLookupFail) return;
                
                
                hardwareLookupFail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HardwareLookupFail"));
            }
        }
        
        /// <summary>
        /// Frames dropped
        /// </summary>
        public UInt32 FramesDropped
        {
            get { return framesDropped; }
            set
            {
                if (value == FramesDropped) return;
                
                
                framesDropped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FramesDropped"));
            }
        }
        
        /// <summary>
        /// Software lookup fail
        /// </summary>
        public UInt32 SoftwareLookupFail
        {
            get { return softwareLookupFail; }
            set
            {
                if (value == SoftwareLookupFail) return;
                
                
                softwareLookupFail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoftwareLookupFail"));
            }
        }
        
        /// <summary>
        /// Per-VLAN stats
        /// </summary>
        public BoundedList<PassThroughStatsVlan> Vlans
        {
            get { return vlans; }
            set
            {
                // Assigning the current list again is a no-op and raises no change notification.
                if (ReferenceEquals(value, Vlans)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // The replacement must have the same MinimumEntries and MaximumEntries as the list
                // created in the constructor.
                if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }
        
        /// <summary>
        /// Delegate to Clone()
        /// </summary>
        object ICloneable.Clone()
        {
        	return Clone();
        }
        
        /// <summary>
        /// Return a deep copy of this object.
        /// </summary>
        public PassThroughStatsParams Clone()
        {
        	PassThroughStatsParams clone = new PassThroughStatsParams();
        	clone.RxUntagged = this.RxUntagged;
        	clone.HardwareLookupFail = this.HardwareLookupFail;
        	clone.FramesDropped = this.FramesDropped;
        	clone.SoftwareLookupFail = this.SoftwareLookupFail;
        	// The list is cloned so the copy has its own list instance.
        	clone.Vlans = this.Vlans.Clone();

        	return clone;
        }
        
		/// <summary>
		/// Returns the summed length of all of the fields in an unpacked state.
		/// </summary>
		public int GetByteLength()
		{
			int ret = 0;
			
			ret += 4; // RxUntagged
			ret += 4; // HardwareLookupFail
			ret += 4; // FramesDropped
			ret += 4; // SoftwareLookupFail
			// Each VLAN entry is counted as 6 bytes; for example, 3 VLANs give 16 + 18 = 34 bytes.
			ret += 6 * Vlans.Count; // Vlans
			return ret;
		}

        #region IEquatable implementation
        /// <summary>
        /// Test for equality with other PassThroughStatsParams objects (ignores CLI Context objects)
        /// </summary>
        /// <param name="other">Object to test against</param>
        /// <returns>True if equal (ignoring CLI context info)</returns>
        public bool Equals(PassThroughStatsParams other)
        {
            if (other == null) return false;
            
            if (!this.RxUntagged.Equals(other.RxUntagged)) return false;
            if (!this.HardwareLookupFail.Equals(other.HardwareLookupFail)) return false;
            if (!this.FramesDropped.Equals(other.FramesDropped)) return false;
            if (!this.SoftwareLookupFail.Equals(other.SoftwareLookupFail)) return false;
            if (!this.Vlans.EntriesEqual(other.Vlans)) return false;
            

            return true;
        }
        
        #endregion
        
        /// <summary>
        /// Packing function
        /// </summary>
        /// <param name="writer">BinaryWriter object to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(RxUntagged);
            writer.Write(HardwareLookupFail);
            writer.Write(FramesDropped);
            writer.Write(SoftwareLookupFail);
            // No count is written before the entries; the list simply runs to the end of the data.
            for (int _i_Vlans = 0; _i_Vlans < Vlans.Count; ++_i_Vlans)
            {
                Vlans[_i_Vlans].Pack(writer);
            }

        }
        
        /// <summary>
        /// Unpack function
        /// </summary>
        /// <param name="reader">BinaryReader object to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { RxUntagged = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("RxUntagged"); }
            
            try { HardwareLookupFail = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("HardwareLookupFail"); }
            
            try { FramesDropped = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("FramesDropped"); }
            
            try { SoftwareLookupFail = reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("SoftwareLookupFail"); }
            
            try
            {
                // Cleared so repeated unpacking into the same object does not append to old
                // entries.
                Vlans.Clear();
                // With no count on the wire, VLAN entries are read until the stream ends, so this
                // structure must be the last thing in the stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    PassThroughStatsVlan newVlans = new PassThroughStatsVlan();
                    newVlans.Unpack(reader);
                    Vlans.Add(newVlans);
                }
            }
            catch(MessageUnpackException e)
            {
                // The inner failure path is kept and prefixed with "Vlans" so the caller can see
                // which entry failed.
                throw new MessageUnpackException("Vlans", e.FailurePath);
            }
           

        }
    }
}
