/*
 * Keeps a host and an OLT heartbeat counter together with the OltCommunication they are exchanged
 * over. TrySend copies both counters into a new OltHeartbeatRequest, sends it on the stored
 * connection and, only when the result reports success, overwrites the counters with the
 * response's values. Send does the same and then calls ThrowErrorExceptions on the result. Pack,
 * Unpack and Equals cover the two counters only; the connection is never written or compared.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OltHeartbeatUtil : PackableNotifyBase, ICloneable, IEquatable<OltHeartbeatUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; ReInitializeOltConnection must supply a
        /// connection before TrySend, which hands this value to OltHeartbeatRequest.TrySend and so
        /// calls Send on it.
        /// </summary>
        private OltCommunication olt;
        private uint hostHeartbeat;
        private uint oltHeartbeat;

        public OltHeartbeatUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            hostHeartbeat = 0;
            oltHeartbeat = 0;
        }

        public OltHeartbeatUtil()
            : this(null)
        {
        }

        public uint HostHeartbeat
        {
            get
            {
                return hostHeartbeat;
            }
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change;
                // setting 5 when the counter is already 5 raises nothing.
                if (value == HostHeartbeat)
                {
                    return;
                }
                hostHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HostHeartbeat"));
            }
        }

        public uint OltHeartbeat
        {
            get
            {
                return oltHeartbeat;
            }
            set
            {
                if (value == OltHeartbeat)
                {
                    return;
                }
                oltHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltHeartbeat"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            // Send the message but conver the result to not have a return value.
            this.TrySend().ThrowErrorExceptions();
        }

        public OltHeartbeatRequest.SendResult TrySend()
        {
            OltHeartbeatRequest request = new OltHeartbeatRequest();
            
            request.HostHeartbeat = this.HostHeartbeat;
            request.OltHeartbeat = this.OltHeartbeat;

            OltHeartbeatRequest.SendResult result = request.TrySend( this.olt );

            // Only update the message with the returned values on success.
            if (result.IsSuccess)
            {
                // Because the setters skip equal values, only counters the response actually
                // changed raise PropertyChanged.
                this.HostHeartbeat = result.Response.HostHeartbeat;
                this.OltHeartbeat = result.Response.OltHeartbeat;
            }

            return result;
        }

        public OltHeartbeatUtil Clone()
        {
            // The clone shares this instance's connection reference.
            OltHeartbeatUtil clone = new OltHeartbeatUtil(olt);
            clone.HostHeartbeat = HostHeartbeat;
            clone.OltHeartbeat = OltHeartbeat;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(OltHeartbeatUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return HostHeartbeat.Equals(other.HostHeartbeat) && OltHeartbeat.Equals(other.OltHeartbeat);
        }

        /// <summary>
        /// Writes 8 bytes, two little-endian uints with the host counter first, in the order Unpack
        /// reads them back.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(HostHeartbeat);
            writer.Write(OltHeartbeat);
        }

        /// <summary>
        /// A short stream surfaces as MessageUnpackException naming the field; with 6 bytes left,
        /// HostHeartbeat is already overwritten when the OltHeartbeat read fails.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                HostHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HostHeartbeat");
            }
            try
            {
                OltHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltHeartbeat");
            }
        }
    }
}
