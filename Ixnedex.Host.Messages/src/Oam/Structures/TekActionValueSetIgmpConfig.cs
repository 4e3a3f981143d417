/*
 * Models the OAM action value that carries an IGMP snooping configuration: a robustness count, a
 * last-member query count, a counted list of per-port settings, a group-forwarding qualifier and
 * an options byte. The class pins its Leaf to SetIgmpConfig and fills in the abstract sizing and
 * parsing hooks of TekActionValueBase. Every presence flag depends only on the cached width. Below
 * 128 all fields are present, and at 128 or more none are, leaving only the three header bytes.
 * Pack, GetSpecificByteLength and UnpackClassifiedFields must walk the fields in the same order
 * and with the same sizes, because Width is computed from the length hook and the base limits the
 * reader to the container length taken from the width byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekActionValueSetIgmpConfig : TekActionValueBase, IEquatable<TekActionValueSetIgmpConfig>
    {
        /// <summary>
        /// Fields are assigned directly rather than through the properties, so construction raises
        /// no PropertyChanged events. The Leaf is stored through base.Leaf because this class's own
        /// Leaf setter never stores a value.
        /// </summary>
        public TekActionValueSetIgmpConfig()
            : base()
        {
            robustnessCount = 0;
            lastMemberQueryCount = 0;
            ports = new BoundedList<TekIgmpSnoopingPortConfig>();
            grpForward = TekIgmpForwardingQualifer.None;
            options = (TekIgmpSnoopingOptions)0;

            base.Leaf = TekLeafAction.SetIgmpConfig;
        }

        /// <summary>
        /// Values are applied through the properties after the default constructor runs, so any
        /// that differ from the defaults raise PropertyChanged. Ports are appended to the existing
        /// empty list instead of replacing it, which keeps that list's bounds.
        /// </summary>
        public TekActionValueSetIgmpConfig(byte robustnessCount, byte lastMemberQueryCount, IEnumerable<TekIgmpSnoopingPortConfig> ports, TekIgmpForwardingQualifer grpForward, TekIgmpSnoopingOptions options)
            : this()
        {
            RobustnessCount = robustnessCount;
            LastMemberQueryCount = lastMemberQueryCount;
            Ports.AddRange(ports);
            GrpForward = grpForward;
            Options = options;
        }

        byte robustnessCount;
        public byte RobustnessCount
        {
            get { return this.robustnessCount; }
            set
            {
                // Assigning the current value does nothing, so PropertyChanged fires only on a
                // real change. The other scalar setters follow the same pattern.
                if (value == RobustnessCount)
                    return;
                this.robustnessCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
            }
        }
        /// <summary>
        /// True whenever the cached width is below 128, which includes the default of 0 on a new
        /// object. Setting Width to 128 or more makes this flag and every other Has flag false.
        /// </summary>
        public bool HasRobustnessCount
        {
            get { return this.widthCache < 128 ? true : false; }
        }

        byte lastMemberQueryCount;
        public byte LastMemberQueryCount
        {
            get { return this.lastMemberQueryCount; }
            set
            {
                if (value == LastMemberQueryCount)
                    return;
                this.lastMemberQueryCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemberQueryCount"));
            }
        }
        public bool HasLastMemberQueryCount
        {
            get { return this.widthCache < 128 ? true : false; }
        }

        /// <summary>
        /// Derived from the list and cast to a byte, so it has no setter and is never stored.
        /// Unpacking reads the count into a local instead.
        /// </summary>
        public byte PortsCount
        {
            get { return (byte)this.Ports.Count; }
        }
        public bool HasPortsCount
        {
            get { return this.widthCache < 128 ? true : false; }
        }
        BoundedList<TekIgmpSnoopingPortConfig> ports;
        public BoundedList<TekIgmpSnoopingPortConfig> Ports
        {
            get { return ports; }
            set
            {
                // Rules for replacing the list: assigning the same reference is ignored, and null
                // throws ArgumentNullException. A new list must also have the same MinimumEntries
                // and MaximumEntries as the current one, or ArgumentException is thrown.
                if (ReferenceEquals(value, Ports))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if ((value.MinimumEntries != ports.MinimumEntries) || (value.MaximumEntries != ports.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.ports = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        public bool HasPorts
        {
            get { return this.widthCache < 128 ? true : false; }
        }

        TekIgmpForwardingQualifer grpForward;
        public TekIgmpForwardingQualifer GrpForward
        {
            get { return this.grpForward; }
            set
            {
                if (value == GrpForward)
                    return;
                this.grpForward = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GrpForward"));
            }
        }
        public bool HasGrpForward
        {
            get { return this.widthCache < 128 ? true : false; }
        }

        TekIgmpSnoopingOptions options;
        public TekIgmpSnoopingOptions Options
        {
            get { return this.options; }
            set
            {
                if (value == Options)
                    return;
                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }
        public bool HasOptions
        {
            get { return this.widthCache < 128 ? true : false; }
        }

        /// <summary>
        /// Gets or sets the action value for the OAM instruction
        /// </summary>
        /// <remarks>The action value is always TekLeafAction.SetIgmpConfig for this structure.</remarks>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFrameworkOperationException">Thrown if the leaf value is set to something other than Ixnedex.Host.Messages.Oam.Structures.TekLeafAction.SetIgmpConfig</exception>
        public override TekLeafAction Leaf
        {
            get { return base.Leaf; }
            // Writing SetIgmpConfig does nothing and any other value throws. This lets
            // StaticUnpack and the Leaf field descriptor assign the classifier without changing
            // it.
            set
            {
                if (value != TekLeafAction.SetIgmpConfig)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetIgmpConfig");
            }
        }

        /// <summary>
        /// Determines whether the specified action value is equal to the current object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(TekActionValueSetIgmpConfig other)
        {
            // Compares the base Leaf, then each value together with its presence flag. Ports are
            // compared entry by entry with EntriesEqual, and PortsCount needs no value check of
            // its own because it is derived from the list.
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            if (!RobustnessCount.Equals(other.RobustnessCount))
                return false;
            if (HasRobustnessCount != other.HasRobustnessCount)
                return false;
            if (!LastMemberQueryCount.Equals(other.LastMemberQueryCount))
                return false;
            if (HasLastMemberQueryCount != other.HasLastMemberQueryCount)
                return false;
            if (HasPortsCount != other.HasPortsCount)
                return false;
            if (!Ports.EntriesEqual(other.Ports))
                return false;
            if (HasPorts != other.HasPorts)
                return false;
            if (!GrpForward.Equals(other.GrpForward))
                return false;
            if (HasGrpForward != other.HasGrpForward)
                return false;
            if (!Options.Equals(other.Options))
                return false;
            if (HasOptions != other.HasOptions)
                return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified action value is equal to the current object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(TekActionValueBase other)
        {
            // Accepts any TekActionValueBase whose runtime type is this class or derives from it,
            // then defers to the typed comparison. Any other action value is unequal.
            return other != null && typeof(TekActionValueSetIgmpConfig).IsAssignableFrom(other.GetType()) && Equals((TekActionValueSetIgmpConfig)other);
        }

        /// <summary>
        /// Packs data into the specified BinaryWriter
        /// </summary>
        /// <param name="writer">A BinaryWriter used to pack the data to</param>
        /// <remarks>Packing the TekActionValueSetIgmpConfig is done in little endian format</remarks>
        public override void Pack(BinaryWriter writer)
        {
            // Writes the Leaf and the computed Width first. Reading Width throws when the fields
            // total more than 128 bytes, and that happens before any field bytes are written.
            base.Pack(writer);
            if (HasRobustnessCount)
            {
                writer.Write(RobustnessCount);
            }
            if (HasLastMemberQueryCount)
            {
                writer.Write(LastMemberQueryCount);
            }
            if (HasPortsCount)
            {
                // The count byte goes before the entries so a reader knows how many port records
                // follow.
                writer.Write(PortsCount);
            }
            if (HasPorts)
            {
                for (int i0 = 0; i0 < Ports.Count; i0++)
                {
                    this.Ports[i0].Pack(writer);
                }
            }
            if (HasGrpForward)
            {
                // GrpForward takes two bytes and Options one, matching the sizes counted in
                // GetSpecificByteLength.
                writer.Write((ushort)GrpForward);
            }
            if (HasOptions)
            {
                writer.Write((byte)Options);
            }
        }

        /// <summary>
        /// Generates a clone of the current <see cref="Ixnedex.Host.Messages.Oam.Structures.TekActionValueSetIgmpConfig"/> object 
        /// </summary>
        /// <returns>Returns a clone of the current <see cref="Ixnedex.Host.Messages.Oam.Structures.TekActionValueSetIgmpConfig"/> object </returns>
        public TekActionValueSetIgmpConfig CloneSpecific()
        {
            // Values are copied through the setters of a fresh instance. Ports receives the result
            // of Ports.Clone() rather than the original list reference, and it must have the same
            // bounds or the setter throws.
            TekActionValueSetIgmpConfig clone = new TekActionValueSetIgmpConfig();
            clone.RobustnessCount = this.RobustnessCount;
            clone.LastMemberQueryCount = this.LastMemberQueryCount;
            clone.Ports = this.Ports.Clone();
            clone.GrpForward = this.GrpForward;
            clone.Options = this.Options;
            return clone;
        }

        /// <summary>
        /// Counts only the bytes after the three-byte header. For example, with all fields present
        /// and 5 ports: 1 + 1 + 1 + 5 × 2 + 2 + 1 = 16. Width then reports 16 when there are no
        /// unparsed bytes, and GetByteLength returns 19.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int size = 0;
            if (HasRobustnessCount)
            {
                size += 1;
            }
            if (HasLastMemberQueryCount)
            {
                size += 1;
            }
            if (HasPortsCount)
            {
                size += 1;
            }
            if (HasPorts)
            {
                // Counts each TekIgmpSnoopingPortConfig as exactly 2 bytes, which must stay in
                // step with what that structure's Pack writes.
                size += (2 * Ports.Count);
            }
            if (HasGrpForward)
            {
                size += 2;
            }
            if (HasOptions)
            {
                size += 1;
            }
            return size;
        }

        /// <summary>
        /// Unpacks the structure from the specifed BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader used to unpack the structure</param>
        /// <remarks>Unpacking the TekActionValueSetIgmpConfig is done in little endian format</remarks>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each field is read inside its own try block, so a failed read surfaces as a
            // MessageUnpackException carrying that field's name. The Has flags here reflect the
            // incoming width byte, because both Unpack and StaticUnpack store it in the width
            // cache before this method runs.
            try
            {
                if (HasRobustnessCount)
                {
                    RobustnessCount = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RobustnessCount");
            }
            try
            {
                if (HasLastMemberQueryCount)
                {
                    LastMemberQueryCount = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LastMemberQueryCount");
            }
            // Kept only in a local, since PortsCount is recomputed from the list once the entries
            // are added.
            byte portsCount = 0;
            try
            {
                if (HasPortsCount)
                {
                    portsCount = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }
            try
            {
                if (HasPorts)
                {
                    // Clearing first means unpacking into an existing object replaces its ports
                    // instead of appending. For example, a count byte of 3 reads three port
                    // records, and a count of 0 leaves the list empty.
                    Ports.Clear();
                    while (Ports.Count < portsCount) 
                    {
                        TekIgmpSnoopingPortConfig tempPorts = new TekIgmpSnoopingPortConfig();
                        tempPorts.Unpack(reader);
                        Ports.Add(tempPorts);
                    }
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from a port record is caught here; it is rethrown
                // with "Ports" and the inner failure path. Other exception types propagate
                // unchanged.
                throw new MessageUnpackException("Ports", ex.FailurePath);
            }
            try
            {
                if (HasGrpForward)
                {
                    GrpForward = (TekIgmpForwardingQualifer)reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GrpForward");
            }
            try
            {
                if (HasOptions)
                {
                    Options = (TekIgmpSnoopingOptions)reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Options");
            }

            // Whatever remains in the reader's stream after the known fields is kept as unparsed
            // bytes, so extra trailing data does not fail the parse. Width and GetByteLength both
            // count these bytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Satisfies ICloneable by returning the typed clone.
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
