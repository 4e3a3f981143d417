/*
 * Keeps a local copy of one ONU port's VLAN settings and exchanges it with the OLT. Get sends a
 * GetOnuPortVlanRequest for the current OnuPort and, on success, copies every field of the reply
 * into the properties. Set sends a SetOnuPortVlanRequest built from the properties and, on
 * success, takes back only OnuPort. Each property raises a change notification when its value
 * changes, and the RefreshProperties attributes tell a property grid to refresh every property
 * after any edit. The class also packs and unpacks its fields in a fixed binary order, and it
 * clones and compares itself without regard to the connection.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;
    using Utilities;

    #region OnuPortVlanUtil

    [RefreshProperties(RefreshProperties.All)]
    public class OnuPortVlanUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortVlanUtil>
    {
        /// <summary>
        /// This is the connection used by Get and Set. It is null after the parameterless
        /// constructor until ReInitializeOltConnection supplies one, and it is neither packed nor
        /// compared.
        /// </summary>
        private OltCommunication olt;
        private PortLabel onuPort;
        private OnuPortVlanOptions opts;
        private OnuPortVlanPolicy ingressPolicy;
        private OnuPortVlanPolicy egressPolicy;
        private VlanTag portDefaultVlan;
        private BoundedList<OnuPortVlanSingle> vlans;

        public OnuPortVlanUtil(OltCommunication olt)
        {
            // The connection is stored through ReInitializeOltConnection. Every other field gets a
            // non-null default, so the property getters never return null.
            ReInitializeOltConnection(olt);
            this.onuPort = new PortLabel();
            this.opts = OnuPortVlanOptions.None;
            this.ingressPolicy = OnuPortVlanPolicy.AllowAll;
            this.egressPolicy = OnuPortVlanPolicy.AllowAll;
            this.portDefaultVlan = new VlanTag();
            this.vlans = new BoundedList<OnuPortVlanSingle>();
        }

        /// <summary>
        /// Leaves the connection null, so Get and Set need ReInitializeOltConnection to be called
        /// first.
        /// </summary>
        public OnuPortVlanUtil()
            : this(null)
        {
        }

        [RefreshProperties(RefreshProperties.All), Description("Port ONU/Port to manage.")]
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                if (value == this.OnuPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        [RefreshProperties(RefreshProperties.All), Description("Port VLAN Options.")]
        public OnuPortVlanOptions Opts
        {
            get
            {
                return this.opts;
            }
            set
            {
                if (value == this.Opts)
                {
                    return;
                }
                
                this.opts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Opts"));
            }
        }

        [RefreshProperties(RefreshProperties.All), Description("Port VLAN Ingress Policy.")]
        public OnuPortVlanPolicy IngressPolicy
        {
            get
            {
                return this.ingressPolicy;
            }
            set
            {
                if (value == this.IngressPolicy)
                {
                    return;
                }
                
                this.ingressPolicy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IngressPolicy"));
            }
        }

        [RefreshProperties(RefreshProperties.All), Description("Port VLAN Egress Policy.")]
        public OnuPortVlanPolicy EgressPolicy
        {
            get
            {
                return this.egressPolicy;
            }
            set
            {
                if (value == this.EgressPolicy)
                {
                    return;
                }
                
                this.egressPolicy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("EgressPolicy"));
            }
        }

        [RefreshProperties(RefreshProperties.All), Description("Port Default VLAN.")]
        public VlanTag PortDefaultVlan
        {
            get
            {
                return this.portDefaultVlan;
            }
            set
            {
                if (value == this.PortDefaultVlan)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.portDefaultVlan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PortDefaultVlan"));
            }
        }

        /// <summary>
        /// Hidden from the property grid and read-only, this only reflects Vlans.Count truncated to
        /// 16 bits. Pack writes it as the count prefix.
        /// </summary>
        [RefreshProperties(RefreshProperties.All), ReadOnly(true), Description("Count of VLANs"), Browsable(false)]
        public ushort VlansCount
        {
            get { return (ushort)Vlans.Count; }
        }

        [RefreshProperties(RefreshProperties.All), Description("List of VLANs")]
        public BoundedList<OnuPortVlanSingle> Vlans
        {
            get
            {
                return this.vlans;
            }
            set
            {
                if (value == this.Vlans)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != vlans.MinimumEntries || value.MaximumEntries != vlans.MaximumEntries)
                {
                    // A replacement list must have the same entry bounds as the current one.
                    // TryGet's assignment of the response's list is subject to this check too, so
                    // a reply list with other bounds throws ArgumentException.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                
                this.vlans = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }

        /// <summary>
        /// Only replaces the stored connection and leaves the VLAN settings held here as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throws through ThrowErrorExceptions when the request fails. The properties change only
        /// on success.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// On success the response's own PortLabel, VlanTag and list objects are assigned rather
        /// than clones, so this instance shares them with result.Response. On failure no property
        /// is touched. Each assignment raises its own change notification when the value differs.
        /// </summary>
        public GetOnuPortVlanRequest.SendResult TryGet()
        {
            GetOnuPortVlanRequest request = new GetOnuPortVlanRequest();
            request.OnuPort = this.OnuPort;
            GetOnuPortVlanRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                this.OnuPort = result.Response.OnuPort;
                this.Opts = result.Response.Opts;
                this.IngressPolicy = result.Response.IngressPolicy;
                this.EgressPolicy = result.Response.EgressPolicy;
                this.PortDefaultVlan = result.Response.PortDefaultVlan;
                this.Vlans = result.Response.Vlans;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request is filled from the current properties. Only OnuPort is read back from the
        /// reply, so the other properties keep the values that were sent.
        /// </summary>
        public SetOnuPortVlanRequest.SendResult TrySet()
        {
            SetOnuPortVlanRequest request = new SetOnuPortVlanRequest();
            request.OnuPort = this.OnuPort;
            request.Opts = this.Opts;
            request.IngressPolicy = this.IngressPolicy;
            request.EgressPolicy = this.EgressPolicy;
            request.PortDefaultVlan = this.PortDefaultVlan;
            request.Vlans = this.Vlans;
            SetOnuPortVlanRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                this.OnuPort = result.Response.OnuPort;
            }

            return result;
        }

        /// <summary>
        /// The copy shares the connection but gets cloned OnuPort, PortDefaultVlan and Vlans, so
        /// editing it leaves this instance unchanged. Vlans.Clone must keep the list bounds or the
        /// Vlans setter throws.
        /// </summary>
        public OnuPortVlanUtil Clone()
        {
            OnuPortVlanUtil newMessage = new OnuPortVlanUtil(this.olt);

            newMessage.OnuPort = this.OnuPort.Clone();
            newMessage.Opts = this.Opts;
            newMessage.IngressPolicy = this.IngressPolicy;
            newMessage.EgressPolicy = this.EgressPolicy;
            newMessage.PortDefaultVlan = this.PortDefaultVlan.Clone();
            newMessage.Vlans = this.Vlans.Clone();

            return newMessage;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares every VLAN field, with Vlans compared entry by entry, but ignores the
        /// connection, so utilities bound to different OLTs can still be equal.
        /// </summary>
        public bool Equals(OnuPortVlanUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return this.OnuPort.Equals(other.OnuPort) &&
                this.Opts.Equals(other.Opts) &&
                this.IngressPolicy.Equals(other.IngressPolicy) &&
                this.EgressPolicy.Equals(other.EgressPolicy) &&
                this.PortDefaultVlan.Equals(other.PortDefaultVlan) &&
                this.Vlans.EntriesEqual(other.Vlans);
        }

        /// <summary>
        /// The layout is OnuPort, Opts as two bytes, ingress and egress policy as one byte each,
        /// PortDefaultVlan, a two-byte VLAN count, then each VLAN entry; Unpack reads the same
        /// order. For example, two VLANs write a count of 2 followed by both entries.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
            writer.Write((ushort)this.Opts);
            writer.Write((byte)this.IngressPolicy);
            writer.Write((byte)this.EgressPolicy);
            this.PortDefaultVlan.Pack(writer);
            writer.Write(VlansCount);
            
            for (int i = 0; i < Vlans.Count; i++)
            {
                Vlans[i].Pack(writer);
            }
        }

        /// <summary>
        /// Values are assigned through the properties, so each changed field raises a notification
        /// while unpacking. Each step reports the failing field through MessageUnpackException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }

            try
            {
                // The 16-bit value is cast to OnuPortVlanOptions without being checked against the
                // defined values.
                this.Opts = (OnuPortVlanOptions)reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Opts");
            }

            try
            {
                this.IngressPolicy = (OnuPortVlanPolicy)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("IngressPolicy");
            }

            try
            {
                this.EgressPolicy = (OnuPortVlanPolicy)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("EgressPolicy");
            }

            try
            {
                // Any exception from the VLAN tag is reported only as PortDefaultVlan, without the
                // inner failure path that OnuPort and Vlans keep.
                this.PortDefaultVlan.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PortDefaultVlan");
            }

            ushort vlansCount = 0;

            try
            {
                vlansCount = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("VlansCount");
            }

            try
            {
                // Clearing first drops the VLANs from earlier state, and the loop adds entries
                // until it reaches the count read above, so 0 leaves the list empty. Only
                // MessageUnpackException is wrapped here; other exceptions from an entry pass
                // through unchanged.
                this.Vlans.Clear();

                while (this.Vlans.Count < vlansCount)
                {
                    OnuPortVlanSingle newUnpackItem = new OnuPortVlanSingle();
                    newUnpackItem.Unpack(reader);
                    this.Vlans.Add(newUnpackItem);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Vlans", e.FailurePath);
            }
        }
    }

    #endregion OnuPortVlanUtil
}
