using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Multicast Control - GDA MAC + VLAN ID
    /// </summary>
    public class TelbezoMulticastControlGdaMacPlusVlanID : TelbezoMulticastControlBase, IEquatable<TelbezoMulticastControlGdaMacPlusVlanID>
    {
        /// <summary>
        /// Count byte written on the wire ahead of the entries; it is kept as given and never
        /// recomputed from Entries.Count, so the two can disagree.
        /// </summary>
        private byte entriesCount;
        private BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID> entries;

        /// <summary>
        /// Create a new TelbezoMulticastControlGdaMacPlusVlanID object.
        /// </summary>
        public TelbezoMulticastControlGdaMacPlusVlanID()
        {
            entriesCount = 0;
            // Created with no bounds; a replacement list must also have no bounds, since the
            // Entries setter compares MinimumEntries and MaximumEntries.
            entries = new BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID>();
            // Set on base directly because the overriding Type setter below stores nothing.
            base.Type = TelbezoMulticastControlType.GdaMacPlusVlanID;
        }

        /// <summary>
        /// Create a new TelbezoMulticastControlGdaMacPlusVlanID object.
        /// </summary>
        public TelbezoMulticastControlGdaMacPlusVlanID(TelbezoMulticastControlAction action, byte entriesCount, IEnumerable<TelbezoMulticastControlEntryGdaMacPlusVlanID> entries)
            : this()
        {
            Action = action;
            EntriesCount = entriesCount;
            // Entries are appended after the count is set; the count is not checked against how
            // many entries arrive.
            Entries.AddRange(entries);
        }

        public TelbezoMulticastControlGdaMacPlusVlanID(TelbezoMulticastControlAction action, byte entriesCount, params TelbezoMulticastControlEntryGdaMacPlusVlanID[] entries)
            : this() {
            Action = action;
            EntriesCount = entriesCount;
            Entries.AddRange(entries);
        }

        /// <summary>
        /// Number of remaining list elements in all remaining variable containers
        /// </summary>
        public byte EntriesCount
        {
            get
            {
                return entriesCount;
            }
            set
            {
                if (value == EntriesCount)
                {
                    return;
                }

                entriesCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntriesCount"));
            }
        }

        /// <summary>
        /// Entries
        /// </summary>
        public BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID> Entries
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
                // Keeps the bounds fixed when the whole list is replaced, so an editor can't swap
                // in a list with different size limits.
                if ((value.MinimumEntries != entries.MinimumEntries) || (value.MaximumEntries != entries.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }

        public override TelbezoMulticastControlType Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                // Only the same value is accepted and it is not stored; any other value throws, so
                // the classifier stays fixed for this type.
                if (value != TelbezoMulticastControlType.GdaMacPlusVlanID)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GdaMacPlusVlanID");
                }
            }
        }

        /// <summary>
        /// Check equality for TelbezoMulticastControlGdaMacPlusVlanID.
        /// </summary>
        public bool Equals(TelbezoMulticastControlGdaMacPlusVlanID other)
        {
            if (other == null)
            {
                return false;
            }

            // EntriesCount takes part in equality on its own, so two objects with equal entries
            // but different counts are not equal.
            if ((base.Equals(other))
                && (EntriesCount.Equals(other.EntriesCount))
                && (Entries.EntriesEqual(other.Entries)))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(TelbezoMulticastControlBase other)
        {
            // Accepts this type or a subclass, then compares field by field; null or another
            // control type gives false.
            return (other != null) && typeof(TelbezoMulticastControlGdaMacPlusVlanID).IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastControlGdaMacPlusVlanID)other);
        }

        /// <summary>
        /// Serializes the object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter where the binary representation of this object will be serialized to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes the stored count byte, not Entries.Count.
            writer.Write(EntriesCount);
            for (int index = 0; index < Entries.Count; index++)
            {
                Entries[index].Pack(writer);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.  All referenced data will be cloned.</returns>
        public TelbezoMulticastControlGdaMacPlusVlanID CloneSpecific()
        {
            var clone = new TelbezoMulticastControlGdaMacPlusVlanID();

            clone.Action = Action;
            // Action, the count and a cloned entry list are copied; Type is fixed by the
            // constructor.
            clone.EntriesCount = EntriesCount;
            clone.Entries = Entries.Clone();

            return clone;
        }

        /// <summary>
        /// Gets the specific byte length.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            Int32 width = 0;

            // Add the length of EntriesCount
            width += 1;

            // Each entry is taken as 10 bytes; with 3 entries the specific length is 1 + 30 = 31.
            width += 10 * Entries.Count;

            return width;
        }

        /// <summary>
        /// Deserialize all the classified fields in the object by stripping them from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader where the binary representation of the classified fields will be unserialized from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any read failure, including end of stream, is reported as a failure at
                // EntriesCount.
                EntriesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }

            try
            {
                // Clear first so unpacking into a used instance doesn't keep old entries.
                Entries.Clear();

                // Entries are read until the stream ends, not up to EntriesCount; the stream is
                // expected to hold only this structure.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var val = new TelbezoMulticastControlEntryGdaMacPlusVlanID();
                    val.Unpack(reader);
                    Entries.Add(val);
                }
            }
            catch(MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped; the field path is extended with
                // "Entries".
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A clone of the current instance.  All referenced data will be cloned.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
