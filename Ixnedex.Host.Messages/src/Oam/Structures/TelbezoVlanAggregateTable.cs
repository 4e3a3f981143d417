using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// This class is an automatically generated representation of the TELBEZO VLAN Aggregate Table 
    /// type in the specification.  It was generated using the information provided in the Oam.spec related to TELBEZO VLAN Aggregate Table.
    /// It is designed to be interchangeable with a .NET Struct.
    /// </summary>
    public class TelbezoVlanAggregateTable: PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<TelbezoVlanAggregateTable>
    {
        #region ======== // Properties ========

        /// <summary>
        /// Gets the number of VLANs to map.
        /// </summary>
		public ushort VlansCount{ get { return (ushort)Vlans.Count; } }

        /// <summary>
        /// Gets or sets the Service VLAN.
        /// </summary>
		public TelbezoVlanElement SVlan
		{
			 get {return sVlan; }
			 set
			 {
			     // Identical references return early, so assigning the current element again
			     // raises no change notification and skips the null check.
			     if(value == SVlan)
			     {
			         return;
			     }

                 // Null is rejected because Pack, Equals and Clone all dereference SVlan without
                 // checking it.
                 if(value == null )
                 {
                     throw new ArgumentNullException();
                 }

			     sVlan = value;
			     OnPropertyChanged(new PropertyChangedEventArgs("SVlan"));
			 }
		}

        /// <summary>
        /// A collection of client (customer) VLANs.
        /// </summary>
        public BoundedList<TelbezoVlanElement> Vlans
        {
            get { return vlans; }
            set
            {
                if(value == Vlans)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only a list with the same entry bounds as the current one is accepted, so the
                // limits created by the constructor stay fixed for the life of the instance.
                if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }

		#endregion // Properties


        #region =============== // Declarations =================

		TelbezoVlanElement sVlan;
		BoundedList<TelbezoVlanElement> vlans;
		
        #endregion // Declarations
		
		#region ============= // Constructors ==============

        /// <summary>
        /// Default Constructor.
        /// </summary>
		public TelbezoVlanAggregateTable()
		{
            sVlan = new TelbezoVlanElement();
            vlans = new BoundedList<TelbezoVlanElement>();
		}

        /// <summary>
        /// Initialization Constructor.
        /// </summary>
        /// <param name="sVlan">Value to use for the SVlan property.</param>
        /// <param name="vlans">Value to use for the Vlans property.</param>
		public TelbezoVlanAggregateTable(TelbezoVlanElement sVlan, IEnumerable<TelbezoVlanElement> vlans):this()
		{
            SVlan = sVlan;
            // AddRange goes through the list created by this(), so the supplied entries are held
            // under that list's bounds and the caller's sequence is not kept.
            Vlans.AddRange(vlans);
		}

        /// <summary>
        /// Initialization Constructor.
        /// </summary>
        /// <param name="sVlan">Value to use for the SVlan property.</param>
        /// <param name="vlans">Value to use for the Vlans property.</param>
        public TelbezoVlanAggregateTable(TelbezoVlanElement sVlan, params TelbezoVlanElement[] vlans):this()
        {
            SVlan = sVlan;
            Vlans.AddRange(vlans);
        }
		
        #endregion // Constructors

		#region ============== // Methods ===============

        /// <summary>
        /// Determines if this instance is equal to another instance.
        /// </summary>
        /// <param name="other">The instance to compare this instance to.</param>
        /// <returns>True if both instances have the same data.  False otherwise.</returns>
        public bool Equals(TelbezoVlanAggregateTable other)
        {
            if (other == null)
            {
                return false;
            }

            // Entries are compared through EntriesEqual, so two tables with the same VLANs in the
            // same order compare equal even if their list objects differ.
            return SVlan.Equals(other.SVlan) &&
                   Vlans.EntriesEqual(other.Vlans);
        }
        
        /// <summary>
        /// Serializes this instance of <see cref="TelbezoVlanAggregateTable"/>.
        /// </summary>
        /// <param name="writer">The writer to use in writing the serialized form.</param>
        public override void Pack(BinaryWriter writer)
        {            
            // The count goes first as a two-byte value, ahead of the S-VLAN, and Unpack reads the
            // fields back in the same order.
            writer.Write(VlansCount);
            SVlan.Pack(writer);
            for (int i = 0; i < Vlans.Count; i++)
            {
                Vlans[i].Pack(writer);
            }
        }        
        
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A copy of the current <see cref="TelbezoVlanAggregateTable"/> object.</returns>
        public TelbezoVlanAggregateTable Clone()
        {
            TelbezoVlanAggregateTable mine = new TelbezoVlanAggregateTable();
            
            mine.SVlan = SVlan.Clone();
            mine.Vlans = Vlans.Clone();            
            
            return mine;
        }
        
        /// <summary>
        /// The total is two bytes for the count, four for the S-VLAN and four per client VLAN, so a
        /// table with three VLANs packs to 2 + 4 + 12 = 18 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;            
            
            length += 2;
            length += 4;
            length += 4 * Vlans.Count;
            
            return length;
        }
        
        /// <summary>
        /// Deserializes this instance of <see cref="TelbezoVlanAggregateTable"/>.
        /// </summary>
        /// <param name="reader">The reader to use for reading the serialized data.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The count is held in a local rather than read from VlansCount, because VlansCount
            // always reports the current list size.
            ushort VlansCountReadValue = new ushort();
            try
            { 
                VlansCountReadValue = reader.ReadUInt16();
            }
            catch(Exception)
            {
                // Any read failure, including end of stream, is reported under the field name
                // VlansCount.
                throw new MessageUnpackException("VlansCount");
            }
            try
            {
                SVlan.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                // Failures inside the S-VLAN keep their inner path with SVlan prefixed, so a
                // caller can see which nested field failed.
                throw new MessageUnpackException("SVlan", ex.FailurePath);
            }
            try
            {
                // Clearing first means a table that is unpacked twice holds only the entries from
                // the latest frame.
                Vlans.Clear();
                // Entries are read until the list reaches the count from the frame, so a count of
                // zero reads no entries.
                while(Vlans.Count < VlansCountReadValue)
                {
                    TelbezoVlanElement newPackable=new TelbezoVlanElement();
                    newPackable.Unpack(reader);
                    Vlans.Add(newPackable);
                }            
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("Vlans", ex.FailurePath);
            }            
        }
		
        #endregion
        
        #region =============== // Misc Members ===============
        object ICloneable.Clone ()
        {
            return this.Clone ();
        }
        #endregion
    }
}
