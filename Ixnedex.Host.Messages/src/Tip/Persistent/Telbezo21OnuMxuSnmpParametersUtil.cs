/*
 * Keeps the SNMP settings of one ONU, picked by the MAC address in TargetOnu, and reads or writes
 * them over an OLT connection. TryGet sends TargetOnu in a get request and, on success, copies all
 * eight values from the response through the property setters. TrySet copies all eight into a set
 * request and, on success, takes back only TargetOnu. Each setter raises PropertyChanged only when
 * the value changes, and the three byte-list setters reject lists with other bounds. Pack and
 * Unpack use one fixed field order with no length prefixes, so each byte list takes exactly its
 * current Count bytes.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using OltCommunicationLib;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Persistent message type for Telbezo21OnuMxuSnmpParameters.
    /// </summary>
    public class Telbezo21OnuMxuSnmpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21OnuMxuSnmpParametersUtil>
    {
        /// <summary>
        /// Set only by ReInitializeOltConnection and null after the parameterless constructor, so
        /// it has to be supplied before Get or Set.
        /// </summary>
        private OltCommunication olt;

        #region Field Variables

        private MacAddress targetOnu;

        private byte snmpVersion;

        private IpAddress trapHostIP;

        private ushort trapPort;

        private ushort snmpPort;

        private BoundedList<byte> securityName;

        private BoundedList<byte> communityForRead;

        private BoundedList<byte> communityForWrite;
        #endregion

        public Telbezo21OnuMxuSnmpParametersUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            this.targetOnu = new MacAddress();
            this.snmpVersion = (byte)0;
            this.trapHostIP = new IpAddress();
            this.trapPort = (ushort)0;
            this.snmpPort = (ushort)0;
            // All three byte lists are built with bounds (32, 32), and their setters hold any
            // replacement to those same bounds.
            this.securityName = new BoundedList<byte>(32, 32);
            this.communityForRead = new BoundedList<byte>(32, 32);
            this.communityForWrite = new BoundedList<byte>(32, 32);
        }

        public Telbezo21OnuMxuSnmpParametersUtil()
            : this((OltCommunication)null)
        {
        }

        #region Field Properties

        /// <summary>
        /// Gets or sets the target ONU.
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }

            set
            {
                // The == check comes before the null check, and the object is stored as given, so
                // a later Unpack writes into the same MacAddress instance the caller passed in.
                if (value == this.TargetOnu) return;
                if (value == null) throw new ArgumentNullException();

                this.targetOnu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Gets or sets the SNMP Version.
        /// </summary>
        public byte SnmpVersion
        {
            get
            {
                return this.snmpVersion;
            }

            set
            {
                // When the new value equals the old one, value-type setters skip both the
                // assignment and PropertyChanged, so re-reading unchanged values raises no events.
                if (value == this.SnmpVersion) return;
                this.snmpVersion = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SnmpVersion"));
            }
        }

        /// <summary>
        /// Gets or sets the trap host IP.
        /// </summary>
        public IpAddress TrapHostIP
        {
            get
            {
                return this.trapHostIP;
            }

            set
            {
                if (value == this.TrapHostIP) return;
                if (value == null) throw new ArgumentNullException();

                this.trapHostIP = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TrapHostIP"));
            }
        }

        /// <summary>
        /// Gets or sets the trap port.
        /// </summary>
        public ushort TrapPort
        {
            get
            {
                return this.trapPort;
            }

            set
            {
                if (value == this.TrapPort) return;
                this.trapPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TrapPort"));
            }
        }

        /// <summary>
        /// Gets or sets the SNMP port.
        /// </summary>
        public ushort SnmpPort
        {
            get
            {
                return this.snmpPort;
            }

            set
            {
                if (value == this.SnmpPort) return;
                this.snmpPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SnmpPort"));
            }
        }

        /// <summary>
        /// Gets or sets the security name.
        /// </summary>
        public BoundedList<byte> SecurityName
        {
            get
            {
                return this.securityName;
            }

            set
            {
                if (ReferenceEquals(value, this.SecurityName)) return;
                if (value == null) throw new ArgumentNullException();
                // The check reads the bounds of the current list, which stay at (32, 32) because
                // every accepted replacement must carry them.
                if ((value.MinimumEntries != this.securityName.MinimumEntries) || (value.MaximumEntries != this.securityName.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.securityName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SecurityName"));
            }
        }

        /// <summary>
        /// Gets or sets the community for read.
        /// </summary>
        public BoundedList<byte> CommunityForRead
        {
            get
            {
                return this.communityForRead;
            }

            set
            {
                if (ReferenceEquals(value, this.CommunityForRead)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != this.communityForRead.MinimumEntries) || (value.MaximumEntries != this.communityForRead.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.communityForRead = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CommunityForRead"));
            }
        }

        /// <summary>
        /// Gets or sets the community for write.
        /// </summary>
        public BoundedList<byte> CommunityForWrite
        {
            get
            {
                return this.communityForWrite;
            }

            set
            {
                if (ReferenceEquals(value, this.CommunityForWrite)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != this.communityForWrite.MinimumEntries) || (value.MaximumEntries != this.communityForWrite.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.communityForWrite = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CommunityForWrite"));
            }
        }
        #endregion

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetTelbezo21OnuMxuSnmpParametersRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21OnuMxuSnmpParametersRequest();
            // Only TargetOnu goes into the request from this object; the other fields are filled
            // from the reply.
            request.TargetOnu = this.TargetOnu;
            var results = request.TrySend(this.olt);

            if (results.IsSuccess)
            {
                // Each assignment goes through its setter, so changed values raise
                // PropertyChanged. The response's MacAddress, IpAddress and byte lists are kept by
                // reference. A byte list with other bounds throws ArgumentException, and by then
                // the earlier fields have already been updated.
                this.TargetOnu = results.Response.TargetOnu;
                this.SnmpVersion = results.Response.SnmpVersion;
                this.TrapHostIP = results.Response.TrapHostIP;
                this.TrapPort = results.Response.TrapPort;
                this.SnmpPort = results.Response.SnmpPort;
                this.SecurityName = results.Response.SecurityName;
                this.CommunityForRead = results.Response.CommunityForRead;
                this.CommunityForWrite = results.Response.CommunityForWrite;
            }

            return results;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Unlike TryGet, this sends every field, not just TargetOnu.
        /// </summary>
        public SetTelbezo21OnuMxuSnmpParametersRequest.SendResult TrySet()
        {
            var request = new SetTelbezo21OnuMxuSnmpParametersRequest();
            request.TargetOnu = this.TargetOnu;
            request.SnmpVersion = this.SnmpVersion;
            request.TrapHostIP = this.TrapHostIP;
            request.TrapPort = this.TrapPort;
            request.SnmpPort = this.SnmpPort;
            // The lists and address objects go to the request as references, not copies.
            request.SecurityName = this.SecurityName;
            request.CommunityForRead = this.CommunityForRead;
            request.CommunityForWrite = this.CommunityForWrite;
            var results = request.TrySend(this.olt);

            // Only TargetOnu is taken from the reply; the other fields keep the values that were
            // sent.
            if (results.IsSuccess)
            {
                this.TargetOnu = results.Response.TargetOnu;
            }

            return results;
        }

        public Telbezo21OnuMxuSnmpParametersUtil Clone()
        {
            // The clone shares the connection, while each reference-type field gets the result of
            // its own Clone() instead of this object's instance.
            Telbezo21OnuMxuSnmpParametersUtil res = new Telbezo21OnuMxuSnmpParametersUtil(this.olt);
            res.TargetOnu = this.TargetOnu.Clone();
            res.SnmpVersion = this.SnmpVersion;
            res.TrapHostIP = this.TrapHostIP.Clone();
            res.TrapPort = this.TrapPort;
            res.SnmpPort = this.SnmpPort;
            res.SecurityName = this.SecurityName.Clone();
            res.CommunityForRead = this.CommunityForRead.Clone();
            res.CommunityForWrite = this.CommunityForWrite.Clone();
            return res;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(Telbezo21OnuMxuSnmpParametersUtil other)
        {
            if (other == null) return false;
            // All eight values are compared, with the byte lists compared through EntriesEqual;
            // the connection is ignored.
            return true
                   && this.TargetOnu.Equals(other.TargetOnu)
                   && this.SnmpVersion.Equals(other.SnmpVersion)
                   && this.TrapHostIP.Equals(other.TrapHostIP)
                   && this.TrapPort.Equals(other.TrapPort)
                   && this.SnmpPort.Equals(other.SnmpPort)
                   && this.SecurityName.EntriesEqual(other.SecurityName)
                   && this.CommunityForRead.EntriesEqual(other.CommunityForRead)
                   && this.CommunityForWrite.EntriesEqual(other.CommunityForWrite)
                   ;
        }

        public override void Pack(BinaryWriter writer)
        {
            // The field order must match Unpack: TargetOnu, SnmpVersion, TrapHostIP, TrapPort,
            // SnmpPort, then the three byte lists. BinaryWriter writes each ushort little-endian,
            // so a port of 161 is written as the bytes A1 00.
            this.TargetOnu.Pack(writer);
            writer.Write(this.SnmpVersion);
            this.TrapHostIP.Pack(writer);
            writer.Write(this.TrapPort);
            writer.Write(this.SnmpPort);

            // No count is written before these bytes, so the reader has to know the length
            // already. With 32 bytes in each list, the three lists add 96 bytes after the ports.
            for (int i = 0; i < this.SecurityName.Count; i++)
            {
                writer.Write(this.SecurityName[i]);
            }

            for (int i = 0; i < this.CommunityForRead.Count; i++)
            {
                writer.Write(this.CommunityForRead[i]);
            }

            for (int i = 0; i < this.CommunityForWrite.Count; i++)
            {
                writer.Write(this.CommunityForWrite[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a failure names that field in the
            // MessageUnpackException. Fields read before the failure keep their new values.
            try
            {
                // Unpacks into the existing MacAddress instead of creating a new one, so any other
                // holder of this instance sees the change, such as the response it was taken from
                // in TryGet.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                // Scalars go through their setters and may raise PropertyChanged. The byte lists
                // below are written through the indexer and raise no PropertyChanged from this
                // class.
                this.SnmpVersion = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SnmpVersion");
            }

            try
            {
                this.TrapHostIP.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TrapHostIP");
            }

            try
            {
                this.TrapPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TrapPort");
            }

            try
            {
                this.SnmpPort = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SnmpPort");
            }

            try
            {
                // Reads exactly SecurityName.Count bytes into the existing list without resizing
                // it, which matches the unprefixed bytes Pack writes.
                for (int i = 0; i < this.SecurityName.Count; i++)
                {
                    this.SecurityName[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SecurityName");
            }

            try
            {
                for (int i = 0; i < this.CommunityForRead.Count; i++)
                {
                    this.CommunityForRead[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForRead");
            }

            try
            {
                // If the data runs out here, BinaryReader.ReadByte raises EndOfStreamException,
                // and the catch replaces it with a failure that names CommunityForWrite.
                for (int i = 0; i < this.CommunityForWrite.Count; i++)
                {
                    this.CommunityForWrite[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CommunityForWrite");
            }
        }
    }
}
