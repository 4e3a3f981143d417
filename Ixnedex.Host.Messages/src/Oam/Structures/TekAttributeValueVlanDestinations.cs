using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Defines a TekAttributeValueVlanDestinations structure.
    /// </summary>
    public class TekAttributeValueVlanDestinations : TekAttributeValueBase, IEquatable<TekAttributeValueVlanDestinations>
    {
        /// <summary>
        /// Match mode and flags are each encoded as one byte, so their enum values must fit in a
        /// byte.
        /// </summary>
        private TekVlanDestinationMatchMode matchMode;
        private TekVlanDestinationFlags flags;
        private byte defaultLinkIndex;
        private byte defaultQueueIndex;
        /// <summary>
        /// The mapping list accepts at most 16 entries, which keeps MappingsCount within a byte.
        /// </summary>
        private BoundedList<TekVlanDestinationMapping> mappings;

        /// <summary>
        /// Default constructor initializing all fields to known default values.
        /// </summary>
        public TekAttributeValueVlanDestinations()
            : base()
        {
            // The defaults are match mode DA, no flags, zero indexes and an empty mapping list.
            matchMode = TekVlanDestinationMatchMode.DA;
            flags = TekVlanDestinationFlags.None;
            defaultLinkIndex = 0;
            defaultQueueIndex = 0;
            // The bounds given here (-1 and 16) become the only bounds that the Mappings setter
            // will accept.
            mappings = new BoundedList<TekVlanDestinationMapping>(-1, 16);
            // Going through the overridden Leaf property runs its check, so VlanDestinations is
            // the only attribute this type accepts.
            Leaf = TekLeafAttribute.VlanDestinations;
        }

        /// <summary>
        /// Constructor taking initial values for all fields.
        /// </summary>
        /// <param name="matchMode">Match Mode</param>
        /// <param name="flags">Flags</param>
        /// <param name="defaultLinkIndex">Default Link Index</param>
        /// <param name="defaultQueueIndex">Default Queue Index</param>
        /// <param name="mappings">Mappings</param>
        public TekAttributeValueVlanDestinations(
            TekVlanDestinationMatchMode matchMode,
            TekVlanDestinationFlags flags,
            byte defaultLinkIndex,
            byte defaultQueueIndex,
            IEnumerable<TekVlanDestinationMapping> mappings)
            : this()
        {
            MatchMode = matchMode;
            Flags = flags;
            DefaultLinkIndex = defaultLinkIndex;
            DefaultQueueIndex = defaultQueueIndex;
            // The mappings are appended to the list created by the default constructor, so they
            // are subject to its bounds of -1 and 16.
            Mappings.AddRange(mappings);
        }

        /// <summary>
        /// Constructor taking initial values for all fields.
        /// </summary>
        /// <param name="matchMode">Match Mode</param>
        /// <param name="flags">Flags</param>
        /// <param name="defaultLinkIndex">Default Link Index</param>
        /// <param name="defaultQueueIndex">Default Queue Index</param>
        /// <param name="mappings">Mappings</param>
        public TekAttributeValueVlanDestinations(
            TekVlanDestinationMatchMode matchMode,
            TekVlanDestinationFlags flags,
            byte defaultLinkIndex,
            byte defaultQueueIndex,
            params TekVlanDestinationMapping[] mappings)
            : this()
        {
            MatchMode = matchMode;
            Flags = flags;
            DefaultLinkIndex = defaultLinkIndex;
            DefaultQueueIndex = defaultQueueIndex;
            // This is the params variant, so the caller can list mappings inline. It fills the
            // object in the same way as the constructor above.
            Mappings.AddRange(mappings);
        }

        /// <summary>
        /// Gets or sets the value of MatchMode.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public TekVlanDestinationMatchMode MatchMode
        {
            get { return matchMode; }
            set
            {
                // Assigning the same value again returns early, so no change event is raised.
                if (value == MatchMode)
                    return;

                matchMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MatchMode"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Match Mode value.
        /// </summary>
        public bool HasMatchMode
        {
            // Every Has flag in this class tests the same widthCache condition, so all six fields
            // are present or absent together. A widthCache of 127 means present, and 128 means
            // absent.
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of Flags.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public TekVlanDestinationFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags)
                    return;

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Flags value.
        /// </summary>
        public bool HasFlags
        {
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of DefaultLinkIndex.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public byte DefaultLinkIndex
        {
            get { return defaultLinkIndex; }
            set
            {
                if (value == DefaultLinkIndex)
                    return;

                defaultLinkIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultLinkIndex"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Default Link Index value.
        /// </summary>
        public bool HasDefaultLinkIndex
        {
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of DefaultQueueIndex.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public byte DefaultQueueIndex
        {
            get { return defaultQueueIndex; }
            set
            {
                if (value == DefaultQueueIndex)
                    return;

                defaultQueueIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultQueueIndex"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Default Queue Index value.
        /// </summary>
        public bool HasDefaultQueueIndex
        {
            get { return widthCache >= 128 ? false : true; }
        }


        /// <summary>
        /// Gets the number of elements in Mappings
        /// </summary>
        public byte MappingsCount
        {
            // The count is derived from the list, never stored separately. The list bound of 16
            // keeps the byte cast exact.
            get { return (byte)Mappings.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Mappings Count value.
        /// </summary>
        public bool HasMappingsCount
        {
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the value of Mappings.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public BoundedList<TekVlanDestinationMapping> Mappings
        {
            get { return mappings; }
            set
            {
                // Assigning the same list instance again is a no-op and raises no event.
                if ((object)value == (object)Mappings)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                // A replacement list must have the same bounds as the current one, so the 16-entry
                // limit cannot be widened by swapping lists.
                if (value.MinimumEntries != mappings.MinimumEntries || value.MaximumEntries != mappings.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                mappings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mappings"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Mappings value.
        /// </summary>
        public bool HasMappings
        {
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the attribute for the structure.
        /// </summary>
        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Any other attribute throws. VlanDestinations is stored in the base.
                if (value != TekLeafAttribute.VlanDestinations)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanDestinations");
                base.Leaf = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public bool Equals(TekAttributeValueVlanDestinations other)
        {
            if (other == null)
                return false;
            
            // Mappings are compared entry by entry rather than by reference. The count needs no
            // separate comparison because it follows from the list.
            return (base.Equals(other) &&
                MatchMode.Equals(other.MatchMode) &&
                HasMatchMode.Equals(other.HasMatchMode) &&
                Flags.Equals(other.Flags) &&
                HasFlags.Equals(other.HasFlags) &&
                DefaultLinkIndex.Equals(other.DefaultLinkIndex) &&
                HasDefaultLinkIndex.Equals(other.HasDefaultLinkIndex) &&
                DefaultQueueIndex.Equals(other.DefaultQueueIndex) &&
                HasDefaultQueueIndex.Equals(other.HasDefaultQueueIndex) &&
                HasMappingsCount.Equals(other.HasMappingsCount) &&
                Mappings.EntriesEqual(other.Mappings) &&
                HasMappings.Equals(other.HasMappings));
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public override bool Equals(TekAttributeValueBase other)
        {
            // Subclasses pass the type test, so the cast is always valid.
            return (other != null && typeof(TekAttributeValueVlanDestinations).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueVlanDestinations)other));
        }

        /// <summary>
        /// Encodes all fields and sends them to the BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to which the encoded fields should be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order of fields written here must match UnpackClassifiedFields and
            // GetSpecificByteLength.
            base.Pack(writer);

            if (HasMatchMode)
                writer.Write((byte)this.MatchMode);

            if (HasFlags)
                writer.Write((byte)this.Flags);

            if (HasDefaultLinkIndex)
                writer.Write(this.DefaultLinkIndex);

            if (HasDefaultQueueIndex)
                writer.Write(this.DefaultQueueIndex);

            // The count is written just before the entries, so the reader knows how many mappings
            // follow.
            if (HasMappingsCount)
                writer.Write(this.MappingsCount);

            if (HasMappings)
            {
                // Each mapping packs itself. GetSpecificByteLength assumes four bytes per entry.
                for (int i = 0; i < Mappings.Count; ++i)
                    Mappings[i].Pack(writer);
            }

        }


        /// <summary>
        /// Creates a duplicate of the current TekAttributeValueVlanDestinations.
        /// </summary>
        /// <returns>
        /// Newly allocated object representing an identical 
        /// TekAttributeValueVlanDestinations as the current object.
        /// </returns>
        public TekAttributeValueVlanDestinations CloneSpecific()
        {
            // The default constructor sets the classifier. Each field is then copied through its
            // property.
            TekAttributeValueVlanDestinations clone = new TekAttributeValueVlanDestinations();

            clone.MatchMode = MatchMode;
            clone.Flags = Flags;
            clone.DefaultLinkIndex = DefaultLinkIndex;
            clone.DefaultQueueIndex = DefaultQueueIndex;
            // The list is cloned rather than shared, so later edits to either object do not affect
            // the other. The clone has the same bounds and so passes the setter's check.
            clone.Mappings = Mappings.Clone();
            return clone;
        }

        /// <summary>
        /// Gets the number of bytes needed when the structure is encoded.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // Each present fixed field adds 1 byte, and each mapping adds 4. For example, three
            // mappings give 5 + 12 = 17 bytes.
            int length = 0;
            if (HasMatchMode)
                length += 1;
            if (HasFlags)
                length += 1;
            if (HasDefaultLinkIndex)
                length += 1;
            if (HasDefaultQueueIndex)
                length += 1;
            if (HasMappingsCount)
                length += 1;
            if (HasMappings)
                length += 4 * Mappings.Count;
            return length;
        }

        /// <summary>
        /// Called to unpack the fields specific to this class.
        /// </summary>
        /// <param name="reader">Binary reader to get input from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each field has its own try block, so a short stream is reported with the field that
            // failed.
            try
            {
                if (HasMatchMode)
                    MatchMode = (TekVlanDestinationMatchMode)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("MatchMode");
            }

            try
            {
                if (HasFlags)
                    Flags = (TekVlanDestinationFlags)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Flags");
            }

            try
            {
                if (HasDefaultLinkIndex)
                    DefaultLinkIndex = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DefaultLinkIndex");
            }

            try
            {
                if (HasDefaultQueueIndex)
                    DefaultQueueIndex = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("DefaultQueueIndex");
            }

            // If the count is absent, it stays at zero and the loop below reads no mappings.
            byte mappingsCount = 0;
            try
            {
                if (HasMappingsCount)
                    mappingsCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("MappingsCount");
            }

            try
            {
                if (HasMappings)
                {
                    // Existing entries are removed first, so unpacking into a used object does not
                    // append to its old mappings.
                    Mappings.Clear();
                    // Exactly mappingsCount entries are read, each one consuming its own encoded
                    // bytes.
                    while (Mappings.Count < mappingsCount)
                    {
                        TekVlanDestinationMapping newItem = new TekVlanDestinationMapping();
                        newItem.Unpack(reader);
                        Mappings.Add(newItem);
                    }
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Mappings", ex.FailurePath);
            }

            // Bytes left over after the known fields are kept as unparsedBytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a duplicate of the current object.
        /// </summary>
        /// <returns>Newly allocated object representing an identical object as the current object.</returns>
        public override object Clone()
        {
            // The untyped Clone returns the same result as CloneSpecific.
            return CloneSpecific();
        }
    }
}
