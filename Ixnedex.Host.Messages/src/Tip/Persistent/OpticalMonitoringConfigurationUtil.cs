/*
 * Keeps a local copy of one target's optical monitoring configuration and synchronises it with an
 * OLT through the get and set messages. The connection is supplied at construction or later
 * through ReInitializeOltConnection. TryGet sends a get request for the current Target and, on
 * success, takes Target and Param from the reply. TrySet sends both fields and takes back only
 * Target. Property changes raise PropertyChanged, and Pack and Unpack handle Target then Param.
 */
using System;
using MessageFramework = Ixnedex.Host.MessageFramework;
using Structures = Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    [Serializable]
    public class OpticalMonitoringConfigurationUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<OpticalMonitoringConfigurationUtil>
    {
        /// <summary>
        /// The connection is left out of Equals and Pack, and Clone hands the same reference on.
        /// The parameterless constructor leaves it unset, so it must be supplied before TryGet,
        /// whose request calls Send on it.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private Structures.TaggedLabelBase target;
        private Structures.OltOpticalMonitoringParams param;

        public OpticalMonitoringConfigurationUtil(OltCommunicationLib.OltCommunication olt)
            : this()
        {
            ReInitializeOltConnection(olt);
        }
        public OpticalMonitoringConfigurationUtil()
            : base()
        {
            // Starts with an unknown label and empty parameters so neither property begins as
            // null. Their setters refuse null afterwards.
            this.target = new Structures.TaggedLabelUnknown();
            this.param = new Structures.OltOpticalMonitoringParams();
        }

        public Structures.TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Assigning the same object does nothing and raises no event. The current value is
                // never null, so a null value passes this check and is rejected on the next line.
                if((object)value == (object)Target) { return; }
                if((object)value == null) { throw new ArgumentNullException(); }
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        public Structures.OltOpticalMonitoringParams Param
        {
            get { return param; }
            set
            {
                if((object)value == (object)Param) { return; }
                if((object)value == null) { throw new ArgumentNullException(); }
                param = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Param"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        { this.olt = olt; }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Error results are returned for the caller to inspect, and local state changes only when
        /// IsSuccess is true. A Target mismatch still throws from the SendResult constructor.
        /// </summary>
        public GetOpticalMonitoringConfigurationRequest.SendResult TryGet()
        {
            GetOpticalMonitoringConfigurationRequest request = new GetOpticalMonitoringConfigurationRequest();
            request.Target = Target;
            GetOpticalMonitoringConfigurationRequest.SendResult result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                this.Target = result.Response.Target;
                this.Param = result.Response.Param;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Param is not read back from the reply. After success only Target is refreshed, so Param
        /// keeps whatever this object sent.
        /// </summary>
        public SetOpticalMonitoringConfigurationRequest.SendResult TrySet()
        {
            SetOpticalMonitoringConfigurationRequest request = new SetOpticalMonitoringConfigurationRequest();
            request.Target = Target;
            request.Param = Param;
            SetOpticalMonitoringConfigurationRequest.SendResult result = request.TrySend(olt);
            if(result.IsSuccess)
            {
                this.Target = result.Response.Target;
            }
            return result;
        }

        public OpticalMonitoringConfigurationUtil Clone()
        {
            // The clone shares the connection but gets its own copies of Target and Param.
            OpticalMonitoringConfigurationUtil clone = new OpticalMonitoringConfigurationUtil(olt);
            clone.Target = (Structures.TaggedLabelBase)this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        public bool Equals(OpticalMonitoringConfigurationUtil other)
        {
            if(other == null) { return false; }
            return Target.Equals(other.Target)
                && Param.Equals(other.Param)
                ;
        }

        /// <summary>
        /// The field order must match Unpack: Target first, then Param.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }
        /// <summary>
        /// Target is replaced by a newly unpacked label, while Param is filled in place. Only
        /// MessageUnpackException is caught; it is rethrown carrying the field name and the inner
        /// failure path.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                 Target = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch(MessageFramework.MessageUnpackException ex)
            {
                throw new MessageFramework.MessageUnpackException("Target", ex.FailurePath);
            }
            try
            {
                 Param.Unpack(reader);
            }
            catch(MessageFramework.MessageUnpackException ex)
            {
                throw new MessageFramework.MessageUnpackException("Param", ex.FailurePath);
            }
        }
    }
}
