/*
 * Describes a destination link as an address, a DomainSelectorValue and a list of DestPathV2
 * entries, with byte-stream packing, cloning, and descriptors that expose each field by name. Pack
 * and Unpack use the same order: Link, Selector, a one-byte path count, then the paths.
 * GetByteLength counts those parts using fixed sizes. The descriptor classes read and write
 * through the DestLinkV2 properties, so edits made through them get the same null checks, bound
 * checks and change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using G=Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class DestLinkV2 : PackableNotifyBase, ICustomType, System.ICloneable, IEquatable<DestLinkV2>
    {
        private Utilities.MacAddress link;
        private DomainSelectorValue selector;
        /// <summary>
        /// Built with the parameterless BoundedList constructor. The Paths setter accepts only
        /// lists with the same MinimumEntries and MaximumEntries, so these limits are kept for the
        /// object's life.
        /// </summary>
        private BoundedList<DestPathV2> paths;
        /// <summary>
        /// Initializes a new instance of the DestLinkV2 class
        /// </summary>
        public DestLinkV2() : base()
        {
            this.link = new Utilities.MacAddress();
            this.selector = new DomainSelectorValue();
            this.paths = new BoundedList<DestPathV2>();
        }
        /// <summary>
        /// Initializes a new instance of the DestLinkV2 class with the specified values
        /// </summary>
        public DestLinkV2(G::MacAddress link, DomainSelectorValue selector, IEnumerable<DestPathV2> paths) : this()
        {
            this.Link = link;
            this.Selector = selector;
            // Link and Selector go through their setters, so null for either throws
            // ArgumentNullException before any path is appended to the empty list made by this().
            this.Paths.AddRange(paths);
        }
        /// <summary>
        /// Initializes a new instance of the DestLinkV2 class with the specified values
        /// </summary>
        public DestLinkV2(G::MacAddress link, DomainSelectorValue selector, params DestPathV2[] paths) : this()
        {
            this.Link = link;
            this.Selector = selector;
            // With the params form, a call that lists no paths leaves Paths empty.
            this.Paths.AddRange(paths);
        }
        public G::MacAddress Link
        {
            get { return this.link; }
            set
            {
                if (value == this.Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        public DomainSelectorValue Selector
        {
            get { return this.selector; }
            set
            {
                // As with Link, an equal value returns without raising PropertyChanged, and null
                // throws ArgumentNullException.
                if (value == this.Selector)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.selector = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Selector"));
            }
        }
        
        /// <summary>
        /// Gets the number of elements in Paths
        /// </summary>
        public System.Byte PathsCount
        {
            // The count is cast to a byte because it is packed as a single byte just ahead of the
            // paths.
            get { return ((System.Byte)(this.Paths.Count)); }
        }
        
        public BoundedList<DestPathV2> Paths
        {
            get { return this.paths; }
            set
            {
                if (value == this.Paths)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must carry the same limits as the current one, otherwise
                // ArgumentException is thrown and Paths is left unchanged.
                if ((value.MinimumEntries != this.paths.MinimumEntries) || (value.MaximumEntries != this.paths.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.paths = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
            }
        }

        public bool Equals(DestLinkV2 other)
        {
            if (other == null)
            {
                return false;
            }

            // Two links match when Link and Selector are Equals and Paths hold equal entries by
            // EntriesEqual. A null argument gives false.
            return (Link.Equals(other.Link) && Selector.Equals(other.Selector) && Paths.EntriesEqual(other.Paths));
            
        }

        /// <summary>
        /// Packs the object contents into a binary writer
        /// </summary>
        /// <param name="writer">Stream to pack object contents into</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            this.Selector.Pack(writer);
            // The count byte sits between Selector and the paths, which is where Unpack reads it
            // to know how many DestPathV2 entries follow.
            writer.Write(this.PathsCount);
            for (var i1 = 0; i1 < this.Paths.Count; ++i1)
            {
                this.Paths[i1].Pack(writer);
            }
        }

        public DestLinkV2 Clone()
        {
            DestLinkV2 result = new DestLinkV2();
            result.Link = this.Link.Clone();
            result.Selector = this.Selector.Clone();
            // Each value is assigned through its setter, so the cloned Paths list must keep the
            // same MinimumEntries and MaximumEntries, or the setter throws ArgumentException.
            result.Paths = this.Paths.Clone();
            return result;
        }
        
        ///<summary>
        /// Returns byte-length of the structure in its packed form
        ///</summary>
        ///<returns>Number of bytes that the structure will consume when packed</returns>
        public int GetByteLength()
        {
            int offset = 0;
            offset += 6;
            offset += 9;
            offset += 1;
            // Unlike the other length methods, this counts each path as a fixed 4 bytes instead of
            // asking the path for its length, so the sum must stay in line with the packed size of
            // DestPathV2. With three paths it gives 6 + 9 + 1 + 12 = 28.
            return offset + 4 * (this.Paths.Count);
        }
        
        /// <summary>
        /// Unpacks binary data into the object and validates its field's values
        /// </summary>
        /// <param name="reader">Binary data needing to be unpacked</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (System.Exception)
            {
                // Any exception from the address step becomes a plain Link failure with no inner
                // path.
                throw new MessageUnpackException("Link");
            }
            try
            {
                this.Selector.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Here only a MessageUnpackException is caught, and it is rewrapped with Selector
                // ahead of its FailurePath; other exception types pass out unchanged.
                throw new MessageUnpackException("Selector", e.FailurePath);
            }
            System.Byte expected_paths = 0;
            try
            {
                expected_paths = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PathsCount");
            }
            try
            {
                // Existing paths are cleared so the list ends up holding exactly the number given
                // by the count byte; a count of 0 leaves it empty. If a path fails, Link, Selector
                // and the paths read so far stay in place.
                this.Paths.Clear();
                while (this.Paths.Count < expected_paths)
                {
                    DestPathV2 temp = new DestPathV2();
                    temp.Unpack(reader);
                    this.Paths.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Paths", e.FailurePath);
            }
        }

        #region Implementation of ICloneable
        object ICloneable.Clone()
        {
            // Returns the typed Clone, so both ways of cloning give the same copy.
            return Clone();
        }
        #endregion
    }
    
    internal class DestLinkV2Descriptor : StructureDescriptor<DestLinkV2>
    {
        /// <summary>
        /// Registers the structure under the name DestLinkV2 in the Domain category, with an empty
        /// description.
        /// </summary>
        public DestLinkV2Descriptor()
            : base("DestLinkV2", 
                   "Dest Link V2", 
                   "", 
                   Categories.Domain, 
                   null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The four descriptors are listed in the same order that Pack writes the fields.
            IFieldDescriptor[] result = new IFieldDescriptor[4];
            result[0] = new DestLinkV2_LinkFieldDescriptor();
            result[1] = new DestLinkV2_SelectorFieldDescriptor();
            result[2] = new DestLinkV2_PathsCountFieldDescriptor();
            result[3] = new DestLinkV2_PathsFieldDescriptor();
            return result;
        }
    }

    internal class DestLinkV2_LinkFieldDescriptor : FieldDescriptor<G::MacAddress, DestLinkV2>
    {
        public DestLinkV2_LinkFieldDescriptor()
            : base("Link",
                   "Link",
                   "")
        {
        }

        public override G::MacAddress GetValue(DestLinkV2 parent)
        {
            return parent.Link;
        }

        public override void SetValue(DestLinkV2 parent, G::MacAddress value)
        {
            // Uses the Link property, so null throws and an unchanged value raises no event.
            parent.Link = value;
        }

    }
    internal class DestLinkV2_SelectorFieldDescriptor : FieldDescriptor<DomainSelectorValue, DestLinkV2>
    {
        public DestLinkV2_SelectorFieldDescriptor()
            : base("Selector",
                   "Selector",
                   "")
        {
        }

        public override DomainSelectorValue GetValue(DestLinkV2 parent)
        {
            return parent.Selector;
        }

        public override void SetValue(DestLinkV2 parent, DomainSelectorValue value)
        {
            parent.Selector = value;
        }

    }
    internal class DestLinkV2_PathsCountFieldDescriptor : FieldDescriptor<byte, DestLinkV2>
    {
        public DestLinkV2_PathsCountFieldDescriptor()
            : base("PathsCount",
                   "Paths Count",
                   "")
        {
        }

        /// <summary>
        /// The count follows from Paths, so this descriptor is read-only and has no SetValue
        /// override. Changing the count means changing Paths.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(DestLinkV2 parent)
        {
            return parent.PathsCount;
        }


    }

    internal class DestLinkV2_PathsFieldDescriptor : FieldDescriptor<BoundedList<DestPathV2>, DestLinkV2>
    {
        public DestLinkV2_PathsFieldDescriptor()
            : base("Paths",
                   "Paths",
                   "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Gives no numeric limits, which matches the parameterless BoundedList that Paths is
            // built with, and ties the list to its PathsCount descriptor.
            return new ListFieldInfo<DestPathV2>(default(int?), default(int?), new DestLinkV2_PathsCountFieldDescriptor(), null);
        }
        public override BoundedList<DestPathV2> GetValue(DestLinkV2 parent)
        {
            return parent.Paths;
        }

        public override void SetValue(DestLinkV2 parent, BoundedList<DestPathV2> value)
        {
            // Goes through the Paths setter, so a list with different limits throws
            // ArgumentException.
            parent.Paths = value;
        }

    }
}
