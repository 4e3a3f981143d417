/*
 * Holds the target port, alarm ID and configuration state for a SetTelbezo21AlarmAdminState
 * request, along with the OLT connection it goes out on. TrySet copies the three fields into a new
 * request, sends it and, on success, takes TargetPort from the response. Set wraps TrySet and
 * throws on an error result. Pack writes TargetPort, then ID as two bytes and Config as four.
 * Unpack reads them back in that order and names the field that failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class SetTelbezo21AlarmAdminStateUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezo21AlarmAdminStateUtil>
    {
        private OltCommunication olt;
        /// <summary>
        /// Starts as a TelbezoOnuPortLabel21 and cannot be set to null, so Clone, Equals and Pack
        /// can use it without checks.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;
        private TelbezoOnuAlarmID iD;
        private Telbezo21AlarmConfigState config;
        public SetTelbezo21AlarmAdminStateUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel21();
            // ID and Config default to the enum value zero, whether or not zero is a named member.
            iD = (TelbezoOnuAlarmID)0;
            config = (Telbezo21AlarmConfigState)0;
        }
        public SetTelbezo21AlarmAdminStateUtil()
            : this((OltCommunication)null)
        {
        }
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // Compares references, not values, so assigning an equal but different port
                // instance still replaces it and raises a change notification.
                if ((object)value == (object)TargetPort)
                {
                    return;
                }
                if ((object)value == (object)null)
                {
                    throw new ArgumentNullException();
                }
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        public TelbezoOnuAlarmID ID
        {
            get
            {
                return iD;
            }
            set
            {
                if (value == ID)
                {
                    return;
                }
                iD = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }
        public Telbezo21AlarmConfigState Config
        {
            get
            {
                return config;
            }
            set
            {
                if (value == Config)
                {
                    return;
                }
                config = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Config"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Set()
        {
            ((SendRawMessageResponse)TrySet()).ThrowErrorExceptions();
        }
        public SetTelbezo21AlarmAdminStateRequest.SendResult TrySet()
        {
            SetTelbezo21AlarmAdminStateRequest message = new SetTelbezo21AlarmAdminStateRequest();
            message.TargetPort = TargetPort;
            message.ID = ID;
            message.Config = Config;
            // Sends over the stored connection, which is null unless a constructor argument or
            // ReInitializeOltConnection supplied one.
            SetTelbezo21AlarmAdminStateRequest.SendResult sendResult = message.TrySend(olt);
            if (sendResult.IsSuccess)
            {
                // After a successful send the holder refers to the response's port object rather
                // than the one it sent.
                TargetPort = sendResult.Response.TargetPort;
            }
            return sendResult;
        }
        public SetTelbezo21AlarmAdminStateUtil Clone()
        {
            SetTelbezo21AlarmAdminStateUtil cloned = new SetTelbezo21AlarmAdminStateUtil(olt);
            // Clone on the base type returns an object, so the cast restores the port type; the
            // port is copied, not shared.
            cloned.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            cloned.ID = ID;
            cloned.Config = Config;
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        public bool Equals(SetTelbezo21AlarmAdminStateUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // ID and Config are boxed and compared by value, so two objects are equal only when
            // port, alarm ID and state all match.
            return TargetPort.Equals(other.TargetPort) && ((object)ID).Equals((object)other.ID) && ((object)Config).Equals((object)other.Config);
        }
        public override void Pack(BinaryWriter writer)
        {
            ((PackableBase)TargetPort).Pack(writer);
            // BinaryWriter writes little-endian, so for example ID 5 goes out as bytes 05 00 and
            // Config 1 as 01 00 00 00.
            writer.Write((ushort)ID);
            writer.Write((uint)Config);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack returns a new port object, which replaces the old one through the
                // setter and raises a change notification.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Catches only MessageUnpackException and puts TargetPort in front of its failure
                // path; other exceptions propagate unchanged.
                throw new MessageUnpackException("TargetPort", (IEnumerable<string>)ex.FailurePath);
            }
            try
            {
                // The cast does not check the value, so any 16-bit number becomes an ID; a short
                // stream is reported as a failure on ID.
                ID = (TelbezoOnuAlarmID)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ID");
            }
            try
            {
                Config = (Telbezo21AlarmConfigState)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Config");
            }
        }
    }
}
