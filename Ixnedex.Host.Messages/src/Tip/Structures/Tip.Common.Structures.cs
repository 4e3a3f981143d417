/*
 * Describes two items carried in message data. The first gives display names and byte codes for
 * the laser serial encoding value. The second is an IGMP group-leave structure that packs,
 * unpacks, clones and compares a multicast group label, a one-byte leave state and a list of up to
 * two queue labels, raising property-change events through its base when a field changes. A
 * structure descriptor and four field descriptors expose those fields by name for generic get and
 * set; the queue count is exposed read-only because it is derived from the list length. Unpack
 * reads the fields in the same order Pack writes them: label, leave state, count, then each queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LaserInfoSerialEncodingDescriptor

    internal class LaserInfoSerialEncodingDescriptor : EnumDescriptor<LaserInfoSerialEncoding, byte>
    {
        public LaserInfoSerialEncodingDescriptor()
            : base("LaserInfoSerialEncoding", "Laser Info Serial Encoding", "Laser info: indicates the serial encoding mechanism that is the normal design target", Categories.OltLowLevel, false)
        {
        }

        /// <summary>
        /// Lists the named values of the encoding field for the framework.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs an internal name, a display name and a description with its byte
            // code; the codes run from 0 to 6 in listing order.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Unspecified", "Unspecified", "Unspecified", (byte)0),
                new EnumEntryDescriptor<byte>("Enc8B10B", "Enc8 B10 B", "8B/10B", (byte)1),
                new EnumEntryDescriptor<byte>("Enc4B5B", "Enc4 B5 B", "4B/5B", (byte)2),
                new EnumEntryDescriptor<byte>("Nrz", "Nrz", "NRZ", (byte)3),
                new EnumEntryDescriptor<byte>("Manchester", "Manchester", "Manchester", (byte)4),
                new EnumEntryDescriptor<byte>("SonetScrambled", "Sonet Scrambled", "SONET Scrambled", (byte)5),
                new EnumEntryDescriptor<byte>("Enc64B66B", "Enc64 B66 B", "64B/66B", (byte)6),
           };
        }		
    }

    #endregion LaserInfoSerialEncodingDescriptior

    #region IgmpOneGroupLeave

    public class IgmpOneGroupLeave : PackableNotifyBase, ICustomType, IEquatable<IgmpOneGroupLeave>
    {
        #region Members

        /// <summary>
        /// Never null once constructed: the constructor creates it and the McastLabel setter
        /// rejects null.
        /// </summary>
        MulticastGroupLabel mcastLabel;
        MulticastGroupLeaveState leaveState;
        /// <summary>
        /// Holds at most two entries; its bounds are fixed at construction.
        /// </summary>
        BoundedList<OltQueueLabel> queues;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializing constructor
        /// </summary>
        public IgmpOneGroupLeave()
		{
			mcastLabel = new MulticastGroupLabel();
			leaveState = MulticastGroupLeaveState.None;
			// Every list assigned later through the Queues setter must have these same bounds, -1
			// and 2, or the setter throws; the field descriptor reports the same maximum of 2.
			queues = new BoundedList<OltQueueLabel>(-1, 2);
		}
		
		
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave(
			MulticastGroupLabel mcastLabel,
			MulticastGroupLeaveState leaveState,
			IEnumerable<OltQueueLabel> queues
			) : this()
		{
			// Assigning through the properties rather than the fields applies the setters' checks,
			// so a null label throws ArgumentNullException.
			this.McastLabel = mcastLabel;
			this.LeaveState = leaveState;
			this.Queues.AddRange(queues);
		}
		
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave(
			MulticastGroupLabel mcastLabel,
			MulticastGroupLeaveState leaveState,
			params OltQueueLabel[] queues
			) : this()
		{
			this.McastLabel = mcastLabel;
			this.LeaveState = leaveState;
			this.Queues.AddRange(queues);
		}

        #endregion

        #region Properties

		/// <summary>
		/// Multicast group label.
		/// </summary>
		public MulticastGroupLabel McastLabel
		{
			get { return mcastLabel; }
			set
			{
				// The equality test runs before the null test, so assigning the current label
				// again does nothing and raises no event.
				if (value == this.McastLabel)
					return;
					
                if (value == null)
                    throw new ArgumentNullException();
					
				mcastLabel = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("McastLabel"));
			}
		}
		
		/// <summary>
		/// Leave State for the IPMC group
		/// </summary>
		public MulticastGroupLeaveState LeaveState
		{
			get { return leaveState; }
			set
			{
				if (value == this.LeaveState)
					return;
					
				leaveState = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LeaveState"));
			}
		}
		
		/// <summary>
		/// Number of elements in Queues
		/// </summary>
		public byte QueuesCount
		{
			// Pack writes this byte as the on-wire entry count ahead of the queue labels.
			get { return (byte)Queues.Count; }
		}

       /// <summary>
       /// Path/queues that have been joined
       /// </summary>
       public BoundedList<OltQueueLabel> Queues
		{
			get { return queues; }
			set
			{
				if (value == this.Queues)
					return;

                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum as the current one, so
                // the entry limit cannot be changed by swapping lists.
                if (value.MinimumEntries != queues.MinimumEntries ||
                    value.MaximumEntries != queues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				queues = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Queues"));
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// IEquatable.Equals
        /// </summary>
        public bool Equals(IgmpOneGroupLeave other)
        {
            if (other == null) return false;
            // No null check is needed on McastLabel because the constructor and setter keep it
            // non-null.
            if (!this.McastLabel.Equals(other.McastLabel)) return false;
            if (!this.LeaveState.Equals(other.LeaveState)) return false;
            // Queues are compared entry by entry, not by list reference.
            if (!this.Queues.EntriesEqual(other.Queues)) return false;
            return true;
        }

        /// <summary>
        /// IPackable.Pack
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Field order here must match Unpack and GetByteLength.
            McastLabel.Pack(writer);
            writer.Write((byte)this.LeaveState);
            writer.Write((byte)this.QueuesCount);
            for (int ii = 0; ii < Queues.Count; ii++)
                Queues[ii].Pack(writer);
        }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        public IgmpOneGroupLeave Clone()
        {
            IgmpOneGroupLeave clone = new IgmpOneGroupLeave();
            clone.McastLabel = this.McastLabel.Clone();
            clone.LeaveState = this.LeaveState;
            // The cloned list goes through the Queues setter, so it must report the same bounds as
            // the new object's list or the setter throws.
            clone.Queues = this.Queues.Clone();
            return clone;
        }

        /// <summary>
        /// IHasByteLength.GetByteLength
        /// </summary>
        public int GetByteLength()
        {
            // Adds the label's own length, one byte each for leave state and count, and 4 bytes
            // per queue label; with a label of L bytes and two queues the result is L + 1 + 1 + 8.
            int result = 0;
            result += McastLabel.GetByteLength();
            result++; // LeaveState
            result++; // count
            result += 4 * Queues.Count;
            return result;
        }

        /// <summary>
        /// IPackable.Unpack
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The label's own failure path is wrapped with "McastLabel" so the error names the
            // full path to the failed field.
            try { McastLabel.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("McastLabel", ex.FailurePath); }
            
            // A read failure here is reported as a MessageUnpackException naming LeaveState.
            try { this.LeaveState = (MulticastGroupLeaveState)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LeaveState"); }
            
            byte count = 0;
            try { count = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("QueuesCount"); }
            try
            {
                // Clearing first makes Unpack replace the existing entries instead of appending; a
                // count of 0 leaves the list empty.
                this.Queues.Clear();
                // Reads exactly count labels, one per loop pass.
                while (this.Queues.Count < count)
                {
                    OltQueueLabel item = new OltQueueLabel();
                    item.Unpack(reader);
                    this.Queues.Add(item);
                }
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Queues", ex.FailurePath); }
        }

        #region ICloneable implementations

		/// <summary>
		/// Returns the typed Clone result through the interface.
		/// </summary>
		object ICloneable.Clone()
		{ 
			return this.Clone();
		}

		#endregion

        #endregion
    } // end class IgmpOneGroupLeave

	#endregion
	
	#region IgmpOneGroupLeaveDescriptor
	
	/// <summary>
	/// MessageDescriptor for IgmpOneGroupLeave
	/// </summary>
	internal class IgmpOneGroupLeaveDescriptor : StructureDescriptor<IgmpOneGroupLeave>
	{
		#region Constructors
		
		/// <summary>
		/// Full constructor
		/// </summary>
		public IgmpOneGroupLeaveDescriptor()
			: base("IgmpOneGroupLeave",
				"IGMP One Group Leave",
				"Single IGMP group info for leave operation",
				Categories.Igmp,
				null)
		{
		}
		
		#endregion
		
		#region Methods
		
		#region GetFields

		/// <summary>
		/// Gets the complete list of fields for this message/struct.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The fields are listed in the same order that Pack writes them.
			return new IFieldDescriptor[]
			{
				new IgmpOneGroupLeave_McastLabelFieldDescriptor(),
				new IgmpOneGroupLeave_LeaveStateFieldDescriptor(),
				new IgmpOneGroupLeave_QueuesCountFieldDescriptor(),
				new IgmpOneGroupLeave_QueuesFieldDescriptor(),
			};
		}
		
		#endregion
				
		#endregion
	}
	
	#endregion
		
	#region IgmpOneGroupLeave_McastLabelFieldDescriptor
	
	/// <summary>
	/// FieldDescriptor for McastLabel.
	/// </summary>
	internal class IgmpOneGroupLeave_McastLabelFieldDescriptor : FieldDescriptor<MulticastGroupLabel, IgmpOneGroupLeave>
	{
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave_McastLabelFieldDescriptor()
			: base("McastLabel", "Mcast Label", "Mutlicast group label")
		{
		}
		
		/// <summary>
		/// Gets the current field value.
		/// </summary>
		public override MulticastGroupLabel GetValue(IgmpOneGroupLeave parent)
		{ 
		    return parent.McastLabel; 
		}
		
		/// <summary>
		/// Sets the field value
		/// </summary>
		public override void SetValue(IgmpOneGroupLeave parent, MulticastGroupLabel value)
		{ 
		    parent.McastLabel = value; 
		}
	}
	
	/// <summary>
	/// FieldDescriptor for LeaveState.
	/// </summary>
	internal class IgmpOneGroupLeave_LeaveStateFieldDescriptor : FieldDescriptor<MulticastGroupLeaveState, IgmpOneGroupLeave>
	{
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave_LeaveStateFieldDescriptor()
			: base("LeaveState", "Leave State", "Leave state for the IPMC group")
		{
		}
		
		/// <summary>
		/// Gets the current field value.
		/// </summary>
		public override MulticastGroupLeaveState GetValue(IgmpOneGroupLeave parent)
		{ 
		    return parent.LeaveState; 
		}
		
		/// <summary>
		/// Sets the field value
		/// </summary>
		public override void SetValue(IgmpOneGroupLeave parent, MulticastGroupLeaveState value)
		{ 
		    parent.LeaveState = value; 
		}
	}
	
	/// <summary>
	/// FieldDescriptor for QueuesCount.
	/// </summary>
	internal class IgmpOneGroupLeave_QueuesCountFieldDescriptor : FieldDescriptor<byte, IgmpOneGroupLeave>
	{
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave_QueuesCountFieldDescriptor()
			: base("QueuesCount", "Queues Count", "Number of elements in Queues")
		{
		}

		
		/// <summary>
		/// Gets whether or not the field support setting.
		/// </summary>
		public override bool CanSetValue
		{ 
		    // The count is derived from Queues.Count, so it cannot be set directly.
		    get { return false; }
		}
		
		/// <summary>
		/// Gets the current field value.
		/// </summary>
		public override byte GetValue(IgmpOneGroupLeave parent)
		{ 
		    return parent.QueuesCount; 
		}
	}
	
	/// <summary>
	/// FieldDescriptor for Queues.
	/// </summary>
	internal class IgmpOneGroupLeave_QueuesFieldDescriptor : FieldDescriptor<BoundedList<OltQueueLabel>, IgmpOneGroupLeave>
	{
		/// <summary>
		/// Full member constructor.
		/// </summary>
		public IgmpOneGroupLeave_QueuesFieldDescriptor()
			: base("Queues", "Queues", "Path/queues that have been joined")
		{
		}
		
		/// <summary>
		/// Gets the list info for this field.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// Reports no minimum, a maximum of 2, and the QueuesCount field as the list's count
			// field.
			return new ListFieldInfo<OltQueueLabel>(
				null, // min entries
				2, // max entries
				new IgmpOneGroupLeave_QueuesCountFieldDescriptor(),
				null);
		}
		
		/// <summary>
		/// Gets the current field value.
		/// </summary>
		public override BoundedList<OltQueueLabel> GetValue(IgmpOneGroupLeave parent)
		{ 
		    return parent.Queues; 
		}
		
		/// <summary>
		/// Sets the field value
		/// </summary>
		public override void SetValue(IgmpOneGroupLeave parent, BoundedList<OltQueueLabel> value)
		{ 
		    parent.Queues = value; 
		}
	}
	
	#endregion
}
