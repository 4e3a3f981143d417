/*
 * Represents organization-specific info whose OUI is fixed to Tek and whose content is a list of
 * Tek TLVs. Pack writes the base length and OUI and then each TLV in list order.
 * UnpackClassifiedFields reads TLVs until its reader's stream is exhausted and keeps any leftover
 * bytes. The OUI is set once in the constructor, and the overriding Oui setter accepts only Tek,
 * so the classifier cannot change afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;

/// <summary>
/// File containing definition for Tek Organizational Infos. Tek subtype of Organization_Specific_Info structure.
/// </summary>

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class OrganizationSpecificInfoTek : OrganizationSpecificInfoBase, IEquatable<OrganizationSpecificInfoTek>
    {
        BoundedList<TekInfoTlvBase> tlvs;

        public OrganizationSpecificInfoTek()
        {
            tlvs = new BoundedList<TekInfoTlvBase>();
            // Sets the base property directly, because this class's own Oui setter never stores a
            // value.
            base.Oui = WellKnownOui.Tek;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the list exists and the OUI is Tek before
        /// the entries are added.
        /// </summary>
        public OrganizationSpecificInfoTek(IEnumerable<TekInfoTlvBase> tlvs):this()
        {
            this.Tlvs.AddRange(tlvs);
        }

        public OrganizationSpecificInfoTek(params TekInfoTlvBase[] tlvs) : this()
        {
            this.Tlvs.AddRange(tlvs);
        }

        /// <summary>
        /// The collection of Tek Organization Specific TLVs.
        /// </summary>
        public BoundedList<TekInfoTlvBase> Tlvs
        {
            get { return tlvs; }
            set
            {
                if (value == Tlvs) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must keep the current minimum and maximum entry counts.
                // Otherwise it is rejected and the old list stays.
                if (value.MinimumEntries != tlvs.MinimumEntries || value.MaximumEntries != tlvs.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                tlvs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
            }
        }

        #region Property Overrides

        /// <summary>
        /// Organization Unique Identifier - A field that identifies a specific organization or vendor. Can only be 'Tek' for this sub-class.
        /// </summary>
        public override WellKnownOui Oui
        {
            get
            {
                return base.Oui;
            }
            set
            {
                // Assigning Tek is accepted but changes nothing; any other value throws.
                if (value != WellKnownOui.Tek) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from Tek"); }
            }
        }

        #endregion

        #region IEquatable<OrganizationSpecificInfoTek> Members

        public bool Equals(OrganizationSpecificInfoTek other)
        {
            if (other == null)
                return false;
            return base.Equals(other) && Tlvs.EntriesEqual(other.Tlvs);
        }

        #endregion

        #region IEquatable<OrganizationSpecificInfoBase> Members

        public override bool Equals(OrganizationSpecificInfoBase other)
        {
            // Only an OrganizationSpecificInfoTek, or a subclass of it, can compare equal. Any
            // other type returns false before the cast.
            return other != null && typeof(OrganizationSpecificInfoTek).IsAssignableFrom(other.GetType()) && Equals((OrganizationSpecificInfoTek)other);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < Tlvs.Count; i++)
            {
                Tlvs[i].Pack(writer);
            }
        }

        /// <summary>
        /// Clone a deep copy of this instance.
        /// </summary>
        /// <returns>Deep copy of this instance of OrganizationSpecificInfoTek</returns>
        public OrganizationSpecificInfoTek CloneSpecific()
        {
            var clone = new OrganizationSpecificInfoTek();

            // The assignment goes through the Tlvs setter, so the cloned list must carry the same
            // entry bounds as the fresh instance's list.
            clone.Tlvs = Tlvs.Clone();

            return clone;
        }

        /// <summary>
        /// Sums each TLV's own byte length. For example, two TLVs of 4 and 6 bytes give 10, which
        /// the base class adds into Length and GetByteLength.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var val = 0;
            for (int i = 0; i < Tlvs.Count; i++)
            {
                val += Tlvs[i].GetByteLength();
            }
            return val;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Clears the list first, so unpacking into an existing instance replaces its TLVs
                // instead of appending to them.
                Tlvs.Clear();
                // When reached through OrganizationSpecificInfoBase.StaticUnpack, the reader wraps
                // a ConstrainedStream sized from the length byte, so this loop is bounded by that
                // stream's Length.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var arrayItem = TekInfoTlvBase.StaticUnpack(reader);
                    Tlvs.Add(arrayItem);
                }
            }
            catch (MessageUnpackException e)
            {
                // Prefixes the inner failure path with "Tlvs"; exceptions of other types pass
                // through unwrapped.
                throw new MessageUnpackException("Tlvs", e.FailurePath);
            }

            // Stores the bytes between the current position and the stream's length as unparsed
            // bytes, which the base class counts in Length and GetByteLength.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))); 
        }

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
