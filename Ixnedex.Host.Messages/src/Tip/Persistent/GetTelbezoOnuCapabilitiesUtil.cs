/*
 * Caches the capabilities of one ONU, identified by its MAC address, between requests sent over a
 * stored OLT connection. TryGet sends a GetTelbezoOnuCapabilitiesRequest for TargetOnu over that
 * connection and, on success, copies every field of the reply into the matching property. Each
 * property raises PropertyChanged only when its value changes, and Get does the same work but
 * throws on a failed result. The connection comes from the constructor or
 * ReInitializeOltConnection. It is neither serialized nor compared, while Clone passes the same
 * reference on. Pack and Unpack move the cached values in one fixed order.
 */
using System;
using Ixnedex.Host.MessageFramework;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Gets all ONU capabilites supported for a given ONU.
    /// </summary>
    /// <remarks>
    /// This class is "persistent", meaning it can be updated along the way
    /// and offers a continuous interface.  In addition, OLT send functions
    /// are stored by instantiation and not by method.
    /// </remarks>
    public class GetTelbezoOnuCapabilitiesUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<GetTelbezoOnuCapabilitiesUtil>
    {

        /// <summary>
        /// Connection used by every TryGet. It is held by reference, replaced only through
        /// ReInitializeOltConnection, and null when the parameterless constructor was used.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Serves as both the address the request is sent for and a value overwritten from the
        /// reply on success. Unpack fills this object in place rather than replacing it.
        /// </summary>
        private MacAddress targetOnu;
        private TelbezoOnuServicesSupported services;
        private byte numGEPorts;
        /// <summary>
        /// Port maps are 64-bit values written and read as eight bytes each, while the counts
        /// beside them are single bytes.
        /// </summary>
        private ulong gEPortMap;
        private byte numFEPorts;
        private ulong fEPortMap;
        private byte numPotsPorts;
        private byte numE1Ports;
        private byte numUpstreamQueues;
        private byte numQueuesPerPortUpMax;
        private byte numDownstreamQueues;
        private byte numQueuesPerPortDnMax;
        private bool batteryBackup;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezoOnuCapabilitiesUtil"/> class.
        /// </summary>
        /// <param name="olt">The olt.</param>
        public GetTelbezoOnuCapabilitiesUtil(OltCommunication olt)
        {
            // Routed through ReInitializeOltConnection so that construction and later reconnection
            // store the connection the same way.
            ReInitializeOltConnection(olt);

            // Until a successful TryGet or Unpack, the cached values hold these defaults: a new
            // MacAddress, None, zeros and false.
            this.targetOnu = new MacAddress();
            this.services = TelbezoOnuServicesSupported.None;
            this.numGEPorts = 0;
            this.gEPortMap = 0;
            this.numFEPorts = 0;
            this.fEPortMap = 0;
            this.numPotsPorts = 0;
            this.numE1Ports = 0;
            this.numUpstreamQueues = 0;
            this.numQueuesPerPortUpMax = 0;
            this.numDownstreamQueues = 0;
            this.numQueuesPerPortDnMax = 0;
            this.batteryBackup = false;

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezoOnuCapabilitiesUtil"/> class.
        /// </summary>
        public GetTelbezoOnuCapabilitiesUtil() : this(null) { }

        /// <summary>
        /// Gets or sets the target onu.
        /// </summary>
        /// <value>The target onu.</value>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // An equal value returns before the null check and raises no event. Null is
                // rejected afterwards because the field itself is never null.
                if (value == this.TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Gets or sets the services.
        /// </summary>
        /// <value>The services.</value>
        public TelbezoOnuServicesSupported Services
        {
            get { return services; }
            set
            {
                // Like the other value setters, this raises PropertyChanged only for an actual
                // change, so TryGet and Clone notify listeners only about fields that differ.
                if (value == this.Services)
                    return;

                this.services = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Services"));
            }
        }

        /// <summary>
        /// Gets or sets the num GE ports.
        /// </summary>
        /// <value>The num GE ports.</value>
        public byte NumGEPorts
        {
            get { return numGEPorts; }
            set
            {
                if (value == this.NumGEPorts)
                    return;

                this.numGEPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumGEPorts"));
            }
        }

        /// <summary>
        /// Gets or sets the GE port map.
        /// </summary>
        /// <value>The GE port map.</value>
        public ulong GEPortMap
        {
            get { return gEPortMap; }
            set
            {
                if (value == this.GEPortMap)
                    return;

                this.gEPortMap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GEPortMap"));
            }
        }

        /// <summary>
        /// Gets or sets the num FE ports.
        /// </summary>
        /// <value>The num FE ports.</value>
        public byte NumFEPorts
        {
            get { return numFEPorts; }
            set
            {
                if (value == this.NumFEPorts)
                    return;

                this.numFEPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumFEPorts"));
            }
        }

        /// <summary>
        /// Gets or sets the FE port map.
        /// </summary>
        /// <value>The FE port map.</value>
        public ulong FEPortMap
        {
            get { return fEPortMap; }
            set
            {
                if (value == this.FEPortMap)
                    return;

                this.fEPortMap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FEPortMap"));
            }
        }

        /// <summary>
        /// Gets or sets the num pots ports.
        /// </summary>
        /// <value>The num pots ports.</value>
        public byte NumPotsPorts
        {
            get { return numPotsPorts; }
            set
            {
                if (value == this.NumPotsPorts)
                    return;

                this.numPotsPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumPotsPorts"));
            }
        }

        /// <summary>
        /// Gets or sets the num E1 ports.
        /// </summary>
        /// <value>The num E1 ports.</value>
        public byte NumE1Ports
        {
            get { return numE1Ports; }
            set
            {
                if (value == this.NumE1Ports)
                    return;

                this.numE1Ports = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumE1Ports"));
            }
        }

        /// <summary>
        /// Gets or sets the num upstream queues.
        /// </summary>
        /// <value>The num upstream queues.</value>
        public byte NumUpstreamQueues
        {
            get { return numUpstreamQueues; }
            set
            {
                if (value == this.NumUpstreamQueues)
                    return;

                this.numUpstreamQueues = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumUpstreamQueues"));
            }
        }

        /// <summary>
        /// Gets or sets the num queues per port up max.
        /// </summary>
        /// <value>The num queues per port up max.</value>
        public byte NumQueuesPerPortUpMax
        {
            get { return numQueuesPerPortUpMax; }
            set
            {
                if (value == this.NumQueuesPerPortUpMax)
                    return;

                this.numQueuesPerPortUpMax = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortUpMax"));
            }
        }

        /// <summary>
        /// Gets or sets the num downstream queues.
        /// </summary>
        /// <value>The num downstream queues.</value>
        public byte NumDownstreamQueues
        {
            get { return numDownstreamQueues; }
            set
            {
                if (value == this.NumDownstreamQueues)
                    return;

                this.numDownstreamQueues = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumDownstreamQueues"));
            }
        }

        /// <summary>
        /// Gets or sets the num queues per port dn max.
        /// </summary>
        /// <value>The num queues per port dn max.</value>
        public byte NumQueuesPerPortDnMax
        {
            get { return numQueuesPerPortDnMax; }
            set
            {
                if (value == this.NumQueuesPerPortDnMax)
                    return;

                this.numQueuesPerPortDnMax = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortDnMax"));
            }
        }

        /// <summary>
        /// Gets or sets the battery backup.
        /// </summary>
        /// <value>The battery backup.</value>
        public bool BatteryBackup
        {
            get { return batteryBackup; }
            set
            {
                if (value == this.BatteryBackup)
                    return;

                this.batteryBackup = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BatteryBackup"));
            }
        }

        /// <summary>
        /// Re-initializes the OLT connection.
        /// </summary>
        /// <param name="olt">New OLT communication object.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only stores the reference; nothing is sent or checked until the next TryGet.
            this.olt = olt;
        }

        /// <summary>
        /// Conducts a get.
        /// </summary>
        public void Get()
        {
            // Runs TryGet, so the properties are updated on success, then lets the result throw
            // for error outcomes. The result itself is discarded.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Conducts a get.
        /// </summary>
        public GetTelbezoOnuCapabilitiesRequest.SendResult TryGet()
        {
            // A new request is built on each call, so each send carries whatever TargetOnu holds
            // at that moment.
            GetTelbezoOnuCapabilitiesRequest request = new GetTelbezoOnuCapabilitiesRequest();

            request.TargetOnu = this.TargetOnu;

            // Sends over the stored connection; the result is returned whether or not it
            // succeeded.
            GetTelbezoOnuCapabilitiesRequest.SendResult thisResult = request.TrySend(this.olt);


            // Cached values change only on success. On failure they keep their previous contents,
            // and the caller must check the returned result to tell which case occurred.
            if (thisResult.IsSuccess)
            {
                // TargetOnu is taken from the reply as well. When the reply's address equals the
                // current one by ==, the setter returns early and keeps the existing object.
                this.TargetOnu = thisResult.Response.TargetOnu;
                this.Services = thisResult.Response.Services;
                this.NumGEPorts = thisResult.Response.NumGEPorts;
                this.GEPortMap = thisResult.Response.GEPortMap;
                this.NumFEPorts = thisResult.Response.NumFEPorts;
                this.FEPortMap = thisResult.Response.FEPortMap;
                this.NumPotsPorts = thisResult.Response.NumPotsPorts;
                this.NumE1Ports = thisResult.Response.NumE1Ports;
                this.NumUpstreamQueues = thisResult.Response.NumUpstreamQueues;
                this.NumQueuesPerPortUpMax = thisResult.Response.NumQueuesPerPortUpMax;
                this.NumDownstreamQueues = thisResult.Response.NumDownstreamQueues;
                this.NumQueuesPerPortDnMax = thisResult.Response.NumQueuesPerPortDnMax;
                this.BatteryBackup = thisResult.Response.BatteryBackup;
            }

            return thisResult;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public GetTelbezoOnuCapabilitiesUtil Clone()
        {
            // The copy shares this instance's connection reference but gets a cloned MacAddress,
            // so an in-place Unpack on one does not change the other's address.
            GetTelbezoOnuCapabilitiesUtil newObj = new GetTelbezoOnuCapabilitiesUtil(this.olt);

            newObj.TargetOnu = (MacAddress)this.TargetOnu.Clone();
            // Assigned through the setters, so values equal to the new object's defaults return
            // early without raising events.
            newObj.Services = this.Services;
            newObj.NumGEPorts = this.NumGEPorts;
            newObj.GEPortMap = this.GEPortMap;
            newObj.NumFEPorts = this.NumFEPorts;
            newObj.FEPortMap = this.FEPortMap;
            newObj.NumPotsPorts = this.NumPotsPorts;
            newObj.NumE1Ports = this.NumE1Ports;
            newObj.NumUpstreamQueues = this.NumUpstreamQueues;
            newObj.NumQueuesPerPortUpMax = this.NumQueuesPerPortUpMax;
            newObj.NumDownstreamQueues = this.NumDownstreamQueues;
            newObj.NumQueuesPerPortDnMax = this.NumQueuesPerPortDnMax;
            newObj.BatteryBackup = this.BatteryBackup;

            return newObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Compares only the address and the cached capability values, so two utilities on
        /// different connections can still be equal.
        /// </summary>
        public bool Equals(GetTelbezoOnuCapabilitiesUtil other)
        {
            if (((object)other) == null)
                return false;

            if (this.TargetOnu.Equals(other.TargetOnu) &&
                this.Services.Equals(other.Services) &&
                this.NumGEPorts.Equals(other.NumGEPorts) &&
                this.GEPortMap.Equals(other.GEPortMap) &&
                this.NumFEPorts.Equals(other.NumFEPorts) &&
                this.FEPortMap.Equals(other.FEPortMap) &&
                this.NumPotsPorts.Equals(other.NumPotsPorts) &&
                this.NumE1Ports.Equals(other.NumE1Ports) &&
                this.NumUpstreamQueues.Equals(other.NumUpstreamQueues) &&
                this.NumQueuesPerPortUpMax.Equals(other.NumQueuesPerPortUpMax) &&
                this.NumDownstreamQueues.Equals(other.NumDownstreamQueues) &&
                this.NumQueuesPerPortDnMax.Equals(other.NumQueuesPerPortDnMax) &&
                this.BatteryBackup.Equals(other.BatteryBackup))
                return true;
            else
                return false;
        }

        #region IPackable Members

        /// <summary>
        /// Wire layout: the MAC address's own bytes, Services as one byte, NumGEPorts, the
        /// eight-byte GEPortMap, NumFEPorts, the eight-byte FEPortMap, then six one-byte counts,
        /// and BatteryBackup as one byte. After the address, that totals 1+1+8+1+8+6+1 = 26 bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {

            this.TargetOnu.Pack(writer);

            // The enum is cast to byte, so only its low eight bits reach the stream; Unpack reads
            // one byte and casts it back.
            writer.Write((byte)this.Services);

            writer.Write(this.NumGEPorts);

            writer.Write(this.GEPortMap);

            writer.Write(this.NumFEPorts);

            writer.Write(this.FEPortMap);

            writer.Write(this.NumPotsPorts);

            writer.Write(this.NumE1Ports);

            writer.Write(this.NumUpstreamQueues);

            writer.Write(this.NumQueuesPerPortUpMax);

            writer.Write(this.NumDownstreamQueues);

            writer.Write(this.NumQueuesPerPortDnMax);

            writer.Write(this.BatteryBackup);
        }

        /// <summary>
        /// Reads in the same order Pack writes, with each field in its own try block so a failure
        /// names that field. Fields read before a failure keep their new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                // Unpacks into the existing MacAddress object instead of assigning a new one. As a
                // result, TargetOnu raises no PropertyChanged here, and anything holding this same
                // instance sees the new address.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception ex)
            {
                // Only the field name is reported; the caught exception's details are not carried
                // into the new one.
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                // Any byte value is accepted and cast to the enum, including values that match no
                // named member.
                this.Services = (TelbezoOnuServicesSupported)reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Services");
            }

            try
            {
                this.NumGEPorts = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumGEPorts");
            }

            try
            {
                // ReadUInt64 consumes eight little-endian bytes, matching writer.Write(ulong) in
                // Pack.
                this.GEPortMap = reader.ReadUInt64();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("GEPortMap");
            }

            try
            {
                this.NumFEPorts = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumFEPorts");
            }

            try
            {
                this.FEPortMap = reader.ReadUInt64();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("FEPortMap");
            }

            try
            {
                this.NumPotsPorts = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumPotsPorts");
            }

            try
            {
                this.NumE1Ports = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumE1Ports");
            }

            try
            {
                this.NumUpstreamQueues = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumUpstreamQueues");
            }

            try
            {
                this.NumQueuesPerPortUpMax = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumQueuesPerPortUpMax");
            }

            try
            {
                this.NumDownstreamQueues = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumDownstreamQueues");
            }

            try
            {
                this.NumQueuesPerPortDnMax = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NumQueuesPerPortDnMax");
            }

            try
            {
                // Last field read. ReadBoolean takes one byte, and any nonzero byte becomes true;
                // bytes after it are left unread in the caller's stream.
                this.BatteryBackup = reader.ReadBoolean();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("BatteryBackup");
            }
        }

        #endregion

    }
}
