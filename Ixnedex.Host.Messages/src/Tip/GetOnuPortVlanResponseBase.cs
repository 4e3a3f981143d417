/*
 * Holds the fields of the Get ONU Port VLAN response and turns them into the wire format and back.
 * The properties keep the rules: reference fields are never null, Vlans keeps its entry bounds,
 * and PropertyChanged is raised only on a real change. Pack writes the fields in a fixed order,
 * and Unpack reads them back in the same order. VlansCount is not stored: it comes from Vlans and
 * is written just before the entries. GetByteLength adds up the sizes in that same order, so Pack,
 * Unpack and GetByteLength must change together whenever a field is added or reordered.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base class for GetOnuPortVlanResponse.
    /// This class is generally not used directly, instead the
    /// GetOnuPortVlanResponse class should be used.
    /// </summary>
    public class GetOnuPortVlanResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetOnuPortVlanResponseBase>
    {
        /// <summary>
        /// The backing fields start with values set in the default constructor, so the getters
        /// never return null.
        /// </summary>
        private PortLabel onuPort;
        private OnuPortVlanOptions opts;
        private OnuPortVlanPolicy ingressPolicy;
        private OnuPortVlanPolicy egressPolicy;
        private VlanTag portDefaultVlan;
        private BoundedList<OnuPortVlanSingle> vlans;

        #region Constructors

        /// <summary>
        /// Creates a new message base with default settings.
        /// </summary>
        public GetOnuPortVlanResponseBase()
        {
            // Defaults are no options, AllowAll for both policies, an empty default VLAN tag, and
            // an empty VLAN list whose bounds later values must match.
            onuPort = new PortLabel();
            opts = OnuPortVlanOptions.None;
            ingressPolicy = OnuPortVlanPolicy.AllowAll;
            egressPolicy = OnuPortVlanPolicy.AllowAll;
            portDefaultVlan = new VlanTag();
            vlans = new BoundedList<OnuPortVlanSingle>();
        }

        /// <summary>
        /// Creates a message base with the given values.
        /// </summary>
        public GetOnuPortVlanResponseBase(
            PortLabel onuPort,
            OnuPortVlanOptions opts,
            OnuPortVlanPolicy ingressPolicy,
            OnuPortVlanPolicy egressPolicy,
            VlanTag portDefaultVlan,
            IEnumerable<OnuPortVlanSingle> vlans)
            :this()
        {
            // The property setters run here, so a null onuPort or portDefaultVlan throws. Entries
            // are added to the list made by this(), which keeps its bounds.
            OnuPort = onuPort;
            Opts = opts;
            IngressPolicy = ingressPolicy;
            EgressPolicy = egressPolicy;
            PortDefaultVlan = portDefaultVlan;
            Vlans.AddRange(vlans);
        }

        /// <summary>
        /// Creates a message base with the given values.
        /// </summary>
        public GetOnuPortVlanResponseBase(
            PortLabel onuPort,
            OnuPortVlanOptions opts,
            OnuPortVlanPolicy ingressPolicy,
            OnuPortVlanPolicy egressPolicy,
            VlanTag portDefaultVlan,
            params OnuPortVlanSingle[] vlans)
            :this()
        {
            OnuPort = onuPort;
            Opts = opts;
            IngressPolicy = ingressPolicy;
            EgressPolicy = egressPolicy;
            PortDefaultVlan = portDefaultVlan;
            Vlans.AddRange(vlans);
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// Gets or sets a value indicating target ONU port.
        /// </summary>
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // The equality check comes first, so assigning the current value raises no event.
                // A null that is not the current value then throws.
                if (value == this.OnuPort) return;
                if (value == null) throw new ArgumentNullException();
                onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating VLAN options bitmap.
        /// </summary>
        public OnuPortVlanOptions Opts
        {
            get { return opts; }
            set
            {
                if (value == this.Opts) return;
                opts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Opts"));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating ingress forwarding policy.
        /// </summary>
        public OnuPortVlanPolicy IngressPolicy
        {
            get { return ingressPolicy; }
            set
            {
                if (value == this.IngressPolicy) return;
                ingressPolicy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IngressPolicy"));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating egress forwarding policy.
        /// </summary>
        public OnuPortVlanPolicy EgressPolicy
        {
            get { return egressPolicy; }
            set
            {
                if (value == this.EgressPolicy) return;
                egressPolicy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EgressPolicy"));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating port default VLAN tag.
        /// When not set, it should be interpreted as a NULL VID.
        /// </summary>
        public VlanTag PortDefaultVlan
        {
            get { return portDefaultVlan; }
            set
            {
                if (value == this.PortDefaultVlan) return;
                if (value == null) throw new ArgumentNullException();
                portDefaultVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortDefaultVlan"));
            }
        }

        /// <summary>
        /// Gets the amount of elements in Vlans.
        /// </summary>
        public ushort VlansCount
        {
            // Derived from Vlans on each read, and cast to the two-byte width that Pack writes.
            get { return (ushort)Vlans.Count; }
        }

        /// <summary>
        /// Gets or sets a value indicating table of VLAN domain membership.
        /// </summary>
        public BoundedList<OnuPortVlanSingle> Vlans
        {
            get { return vlans; }
            set
            {
                if (value == this.Vlans) return;
                if (value == null) throw new ArgumentNullException();

                // Only lists with the same MinimumEntries and MaximumEntries as the current one
                // are accepted, so the list's bounds cannot change by replacing the list.
                if (value.MinimumEntries != vlans.MinimumEntries ||
                    value.MaximumEntries != vlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }

        #endregion

        #region Equals

        /// <summary>
        /// Vlans is compared with EntriesEqual, not by reference, so two lists with the same
        /// entries compare equal.
        /// </summary>
        public bool Equals(GetOnuPortVlanResponseBase other)
        {
            if ((object)other == null) return false;

            return
                (OnuPort.Equals(other.OnuPort)) &&
                (Opts.Equals(other.Opts)) &&
                (IngressPolicy.Equals(other.IngressPolicy)) &&
                (EgressPolicy.Equals(other.EgressPolicy)) &&
                (PortDefaultVlan.Equals(other.PortDefaultVlan)) &&
                (Vlans.EntriesEqual(other.Vlans))
            ;
        }

        #endregion

        #region Pack/Unpack functions

        /// <summary>
        /// Writes this message to a binary writer.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength. The BinaryWriter writes
            // Opts and VlansCount as two-byte little-endian values and each policy as one byte.
            OnuPort.Pack(writer);
            writer.Write((UInt16)Opts);
            writer.Write((byte)IngressPolicy);
            writer.Write((byte)EgressPolicy);
            PortDefaultVlan.Pack(writer);
            writer.Write(VlansCount);

			// Writes exactly VlansCount entries, so the count written just before matches the
			// entries that follow.
			for (int i = 0; i < Vlans.Count; ++i)
            {
                Vlans[i].Pack(writer);
            }
        }

        /// <summary>
        /// Reads this message from a binary reader.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each step wraps its failure in MessageUnpackException naming the field. Nested
            // values unpack into the existing objects, so OnuPort and PortDefaultVlan raise no
            // PropertyChanged here.
            try { OnuPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuPort"); }
            try { Opts = (OnuPortVlanOptions)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Opts"); }
            try { IngressPolicy = (OnuPortVlanPolicy)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("IngressPolicy"); }
            try { EgressPolicy = (OnuPortVlanPolicy)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("EgressPolicy"); }
            try { PortDefaultVlan.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("PortDefaultVlan"); }
            // The count read from the wire only controls the loop below. It is not stored, because
            // VlansCount then comes from the filled list.
            ushort vlansCount = 0;
            try { vlansCount = (UInt16)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("VlansCount"); }
            // The list is cleared first, so a reused message keeps no old entries. Only a
            // MessageUnpackException from an entry is rewrapped, with "Vlans" added ahead of its
            // failure path.
            try { Vlans.Clear(); while (Vlans.Count < vlansCount) { var tempVal = new OnuPortVlanSingle(); tempVal.Unpack(reader); Vlans.Add(tempVal); } }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Vlans", e.FailurePath); }
        }

        #endregion

        #region GetByteLength

        /// <summary>
        /// Sums the sizes in the order Pack writes them. For example, with 3 entries the length is
        /// 8 + 2 + 1 + 1 + 2 + 2 + 7 × 3 = 37 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            length += sizeof(UInt16);
            length += sizeof(byte);
            length += sizeof(byte);
            length += 2;
            length += sizeof(ushort);
            // Each Vlans entry counts as a fixed 7 bytes, so the length grows in a straight line
            // with the entry count.
            length += 7 * Vlans.Count;

            return length;
        }

        #endregion    
    }
}
