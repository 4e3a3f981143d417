/*
 * Holds one logical link with a bounded list of L3 entry records and converts them to and from a
 * binary message body. Pack writes the link, then a 16-bit entry count, then each entry. Unpack
 * reads the same three parts in that order and uses the count to know how many entries follow.
 * GetByteLength predicts the packed size from fixed per-part sizes. The descriptor classes expose
 * Link, EntriesCount and Entries by name so generic code can read and set them, and every property
 * setter raises a change notification, including when Unpack drives it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A collection of L3 bridging entries associated with a link
    /// </summary>
    public class OltL3LinkEntries : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltL3LinkEntries>
    {
        #region Private Data Members
    
        private LogLink link;
    
        /// <summary>
        /// The list's MinimumEntries and MaximumEntries are fixed when the default list is built in
        /// the constructor, and they stay in force because the Entries setter only accepts a
        /// replacement with the same bounds.
        /// </summary>
        private BoundedList<OltL3EntryData> entries;
    
        #endregion

        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OltL3LinkEntries"/> class.
        /// </summary>
        public OltL3LinkEntries()
        {
            // Both fields start non-null so the getters, Pack and Unpack can use them without
            // checks, and the setters keep them non-null afterwards.
            link = new LogLink();
            entries = new BoundedList<OltL3EntryData>();
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OltL3LinkEntries"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="entries">The entries.</param>
        public OltL3LinkEntries(
            LogLink link,
            IEnumerable<OltL3EntryData> entries
            )
            : this()
        
        {
            // Goes through the setter, so a null link throws ArgumentNullException after this()
            // has built the default objects.
            Link = link;
            // Entries are appended to the list this() created, so the list keeps its default
            // bounds rather than being replaced.
            Entries.AddRange(entries);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OltL3LinkEntries"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="entries">The entries.</param>
        public OltL3LinkEntries(
            LogLink link,
            params OltL3EntryData[] entries
            )
            : this()
        
        {
            // The params form lets callers pass entries inline; otherwise it behaves like the
            // IEnumerable overload.
            Link = link;
            Entries.AddRange(entries);
        }
    
        #endregion
    
        #region Simple Properties

        /// <summary>
        /// Logical link that contains the entries
        /// </summary>
        public LogLink Link 
        {
            get 
            { 
                return link; 
            }

            set 
            {
                // An unchanged value returns before the null check and raises no notification, so
                // listeners only hear about real changes.
                if (value == Link)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
            
                link = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        /// <summary>
        /// Number of elements in Entries
        /// </summary>
        public ushort EntriesCount
        { 
            // Derived from the list rather than stored, so it cannot disagree with Entries. It has
            // no setter, and its descriptor reports CanSetValue as false.
            get 
            { 
                return (ushort)Entries.Count; 
            }
        }

        /// <summary>
        /// IP bridging entries for this link
        /// </summary>
        public BoundedList<OltL3EntryData> Entries 
        {
            get 
            { 
                return entries; 
            }

            set 
            {
                if (value == Entries)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
            
                // Compares against the current list's bounds, so a list built with other limits is
                // refused with ArgumentException even if its contents would fit.
                if (value.MinimumEntries != entries.MinimumEntries
                    || value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
            
                entries = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
    
        #endregion

        #region Equality Function
    
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">Other.</param>
        /// <returns>
        /// 	<c>true</c> if the other parameter is equal to this instance otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OltL3LinkEntries other)
        {
            if (other == null)
            {
                return false;
            }
            // Both parts must match: the link is compared through Equals and the entries through
            // the list's EntriesEqual.
            return Link.Equals(other.Link)
       
                   && this.Entries.EntriesEqual(other.Entries);
        }
    
        #endregion
    
        #region Packing Functions
    
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
    
            // The count comes before the entries so Unpack knows how many records to read. As a
            // UInt16 it takes two bytes, little-endian as BinaryWriter writes it.
            writer.Write(EntriesCount);
    
            // Entries are written back to back in list order with no separators, and each entry
            // packs itself.
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
    
        }
    
        #endregion
    
        #region ICloneable Functions
    
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public OltL3LinkEntries Clone()
        {
            OltL3LinkEntries rtn = new OltL3LinkEntries();
            rtn.Link = this.Link.Clone();
            // The clone is assigned through the Entries setter, whose bounds check compares it
            // against the new instance's default list.
            rtn.Entries = this.Entries.Clone();
            return rtn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion
    
        #region GetByteLength Function
    
        /// <summary>
        /// Gets the length of the byte.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int length = 0;
    
            // Uses fixed sizes: 10 bytes for the link, 2 for the count and 20 per entry. For 3
            // entries that gives 10 + 2 + 60 = 72. These constants do not follow any change to
            // what LogLink or OltL3EntryData actually pack.
            length += 10;
    
            length += 2;
    
            // Grows with the list; an empty list gives 12 bytes in total.
            length += 20 * Entries.Count;
    
            return length;
        }
    
        #endregion
    
        #region UnPacking Function
    
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Only MessageUnpackException is caught and rethrown with "Link" added to its
                // failure path. Any other exception from the link passes through unchanged.
                Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
    
            // This local shadows the EntriesCount property. It keeps the count read from the
            // stream fixed while the loop runs, whereas the property tracks the list as it grows.
            ushort EntriesCount = 0;
            try
            {
                EntriesCount = (UInt16)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
    
            try
            {
    
                // Clearing first makes Unpack replace whatever entries the instance held before
                // instead of appending to them.
                Entries.Clear();
                // Reads exactly the stored number of entries, and a count of 0 reads nothing more
                // and leaves the list empty. If an entry fails to unpack, the list keeps the
                // entries added before it.
                while (Entries.Count < EntriesCount)
                {
                    OltL3EntryData tempItem = new OltL3EntryData();
                    tempItem.Unpack(reader);
                    Entries.Add(tempItem);
                }
            }
            catch(MessageUnpackException ex)
            {
                // Rethrows with "Entries" ahead of the inner failure path, so the error path
                // starts with this list's name.
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }
        #endregion
    }

    /// <summary>
    /// OltL3LinkEntries structure descriptor.
    /// </summary>
    class OltL3LinkEntriesDescriptor : StructureDescriptor<OltL3LinkEntries>
    {
        /// <summary>
        /// Registers the structure under its name, display name, description and the Layer3
        /// category.
        /// </summary>
        public OltL3LinkEntriesDescriptor() : base (
            "OltL3LinkEntries", 
            "OLT L3 Link Entries", 
            "A collection of L3 bridging entries associated with a link", 
            Categories.Layer3
            )
        {
        }


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order Pack writes them: link, count, entries.
            return new IFieldDescriptor[]
                {
                    new OltL3LinkEntries_LinkFieldDescriptor(),
                    new OltL3LinkEntries_EntriesCountFieldDescriptor(),
                    new OltL3LinkEntries_EntriesFieldDescriptor(),
                };
        }
    }
    /// <summary>
    /// OltL3LinkEntries.Link field descriptor.
    /// </summary>
    class OltL3LinkEntries_LinkFieldDescriptor : FieldDescriptor<LogLink, OltL3LinkEntries>
    {
        public OltL3LinkEntries_LinkFieldDescriptor() : base (
            "Link", 
            "Link", 
            "Logical link that contains the entries"
            )
        {
        }

        public override LogLink GetValue(OltL3LinkEntries parent)
        {
            return parent.Link;
        }

        public override void SetValue(OltL3LinkEntries parent, LogLink value)
        {
            parent.Link = value;
        }

    }

    
    /// <summary>
    /// OltL3LinkEntries.EntriesCount field descriptor.
    /// </summary>
    class OltL3LinkEntries_EntriesCountFieldDescriptor : FieldDescriptor<UInt16, OltL3LinkEntries>
    {
        public OltL3LinkEntries_EntriesCountFieldDescriptor() : base (
            "EntriesCount", 
            "Entries Count", 
            "Number of elements in Entries"
            )
        {
        }

        
        /// <summary>
        /// The count is derived from the list, so this descriptor offers only GetValue and reports
        /// the field as read-only.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override UInt16 GetValue(OltL3LinkEntries parent)
        {
            return parent.EntriesCount;
        }
    }

    /// <summary>
    /// OltL3LinkEntries.Entries field descriptor.
    /// </summary>
    class OltL3LinkEntries_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>, OltL3LinkEntries>
    {
        public OltL3LinkEntries_EntriesFieldDescriptor() : base (
            "Entries", 
            "Entries", 
            "IP bridging entries for this link"
            )
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Ties the list to the EntriesCount descriptor, the field that carries its length on
            // the wire; the other three arguments are left null.
            return new ListFieldInfo<OltL3EntryData>(
                null, 
                null, 
                new OltL3LinkEntries_EntriesCountFieldDescriptor(),
                null);
        }

        public override BoundedList<OltL3EntryData> GetValue(OltL3LinkEntries parent)
        {
            return parent.Entries;
        }

        public override void SetValue(OltL3LinkEntries parent, BoundedList<OltL3EntryData> value)
        {
            parent.Entries = value;
        }

    }


}
