using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    // GetTelbezo21AlarmAdminStateUtil
    // Class has the following functions:
    //  Get - Gets a value for each property in the class from the network
    public class GetTelbezo21AlarmAdminStateUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21AlarmAdminStateUtil>
    {
        #region fields

        /// <summary>
        /// Null when built with the parameterless constructor. It is only used when TryGet sends
        /// the request.
        /// </summary>
        private OltCommunication olt;
        #region TargetPort
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Target TELBEZO 2.1 ONU port label
        private global::Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort = null;
        #endregion TargetPort

        #region ID
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Alarm ID
        private global::Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAlarmID iD = 0;
        #endregion ID

        #region Config
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Alarm configuration state
        private global::Ixnedex.Host.Messages.Tip.Structures.Telbezo21AlarmConfigState config = 0;
        #endregion Config

        #endregion fields
        #region construction
        public GetTelbezo21AlarmAdminStateUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            // Starts as a TELBEZO 2.1 label rather than null, because the setter rejects null and
            // Pack, Equals and Clone all dereference it.
            this.targetPort = new TelbezoOnuPortLabel21();
            this.iD = 0;
            this.config = 0;
        }

        public GetTelbezo21AlarmAdminStateUtil() : this(null)
        {
        }

        #endregion
        #region properties
        #region TargetPort
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Target TELBEZO 2.1 ONU port label
        public global::Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // The reference check comes first, so assigning the same object returns quietly.
                // Since targetPort is never null after construction, a null value always reaches
                // the throw.
                if ((object)value == (object)this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        #endregion TargetPort
        #region ID
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Alarm ID
        public global::Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAlarmID ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                // PropertyChanged is raised only on a real change, so the copies in TryGet notify
                // only for fields the response altered.
                if (value == this.ID)
                {
                    return;
                }

                this.iD = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }

        #endregion ID
        #region Config
        // Parent Comment: Get TELBEZO 2.1 ONU alarm admin state
        // Field Comment: Alarm configuration state
        public global::Ixnedex.Host.Messages.Tip.Structures.Telbezo21AlarmConfigState Config
        {
            get
            {
                return this.config;
            }
            set
            {
                if (value == this.Config)
                {
                    return;
                }

                this.config = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Config"));
            }
        }

        #endregion Config

        #endregion properties
        #region methods

        #region Housekeeping Methods

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Turns a failed result into exceptions. Use TryGet to inspect a failure instead.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetTelbezo21AlarmAdminStateRequest.SendResult TryGet()
        {
            GetTelbezo21AlarmAdminStateRequest request = new GetTelbezo21AlarmAdminStateRequest();
            request.TargetPort = this.TargetPort;
            request.ID = this.ID;

            GetTelbezo21AlarmAdminStateRequest.SendResult result = request.TrySend(this.olt);

            // Local values are overwritten only on success. On failure the Util keeps the port and
            // ID it sent, and Config keeps its previous value.
            if (result.IsSuccess)
            {
                // Takes the response's label object itself. A null label there would throw
                // ArgumentNullException from the setter.
                this.TargetPort = result.Response.TargetPort;
                this.ID = result.Response.ID;
                this.Config = result.Response.Config;
            }

            return result;
        }

        public GetTelbezo21AlarmAdminStateUtil Clone()
        {
            // The clone shares this instance's olt connection.
            GetTelbezo21AlarmAdminStateUtil ret = new GetTelbezo21AlarmAdminStateUtil(this.olt);
            // The label is cloned, so later changes to one Util's label do not show in the other.
            ret.TargetPort = (Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            ret.ID = this.ID;
            ret.Config = this.Config;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetTelbezo21AlarmAdminStateUtil other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Equality ignores the olt connection and compares only the three message fields.
            return (this.TargetPort.Equals(other.TargetPort) && this.ID.Equals(other.ID) && this.Config.Equals(other.Config));
        }

        #endregion

        #region Packability

        public override void Pack(BinaryWriter writer)
        {
            // Wire order is port label, then ID as 16 bits, then Config as 32 bits, little-endian
            // as BinaryWriter always writes. Unpack must read in this same order.
            this.TargetPort.Pack(writer);
            writer.Write((UInt16)this.ID);

            writer.Write((UInt32)this.Config);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Assigns the label StaticUnpack returns, replacing the existing object. It may be
                // a different subclass than TelbezoOnuPortLabel21.
                this.TargetPort = Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rewraps with "TargetPort" plus the inner FailurePath, so the error names the
                // nested field that failed.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

            #region ID - unpack
            try
            {
                this.ID = (Structures.TelbezoOnuAlarmID)reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any read failure, such as end of stream, is reported as "ID". Fields read before
                // it stay assigned.
                throw new MessageUnpackException("ID");
            }
            #endregion ID - unpack

            #region Config - unpack
            try
            {
                this.Config = (Structures.Telbezo21AlarmConfigState)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Config");
            }
            #endregion Config - unpack
        }

        #endregion Packability

        #endregion methods
    }
}
