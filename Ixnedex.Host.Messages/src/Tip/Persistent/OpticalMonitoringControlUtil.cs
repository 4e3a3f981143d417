/*
 * Keeps a local copy of the optical monitoring control settings and moves it to and from an OLT
 * with the Get and Set messages. TryGet sends only Target and, on success, overwrites all five
 * properties from the response. TrySet sends all five and, on success, reads back only Target. The
 * connection lives in a field set by the constructor or ReInitializeOltConnection; the
 * parameterless constructor leaves it null. Pack and Unpack use the same field order as the Get
 * response.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// The connection is kept alongside the setting values but is not part of Equals or Pack.
    /// </summary>
    public class OpticalMonitoringControlUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<OpticalMonitoringControlUtil>
    {
        #region Nested Fields
        /// <summary>
        /// Shared with every request this object sends. Clone passes the same connection to the
        /// copy.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;
        private Ixnedex.Host.Messages.Tip.Structures.OltOpticalRunMode newRunMode;
        private MacAddress linkMac;
        private uint startStrobe;
        private uint endStrobe;
        #endregion

        public OpticalMonitoringControlUtil
            (OltCommunicationLib.OltCommunication olt)
        {
            // The parameterless constructor passes null here. Get and Set then send over a null
            // connection until ReInitializeOltConnection supplies one.
            ReInitializeOltConnection(olt);
            target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
            newRunMode = Ixnedex.Host.Messages.Tip.Structures.OltOpticalRunMode.Off;
            linkMac = new MacAddress();
            startStrobe = 0;
            endStrobe = 0;
        }

        /// <see cref="OpticalMonitoringControlUtil(OltCommunication)" />
        public OpticalMonitoringControlUtil()
            : this(null)
        { }

        #region Properties

        /// <summary>
        /// <para>Defines the target OLT EPON port.</para>
        /// <para>Range: Any valid value for TaggedLabel.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target
        {
            get
            {
                return target;
            }

            set
            {
                if (ReferenceEquals(value, Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// <para>Defines the new run mode for collection of rx power stats.</para>
        /// <para>Range: Any valid value for an OLT monitoring run mode.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public Ixnedex.Host.Messages.Tip.Structures.OltOpticalRunMode NewRunMode
        {
            get
            {
                return newRunMode;
            }

            set
            {
                if (value == NewRunMode)
                    return;
                newRunMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NewRunMode"));
            }
        }

        /// <summary>
        /// <para>Defines the link MAC address. Ignored if run mode is not 'single'.</para>
        /// <para>Range: Any value except null.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public MacAddress LinkMac
        {
            get
            {
                return linkMac;
            }

            set
            {
                if (value == LinkMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                linkMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// <para>Defines the start strobe (1st strobe).</para>
        /// <para>Range: Any valid value for a uint.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public uint StartStrobe
        {
            get
            {
                return startStrobe;
            }

            set
            {
                if (value == StartStrobe)
                    return;
                startStrobe = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartStrobe"));
            }
        }

        /// <summary>
        /// <para>Defines the end strobe (2nd strobe).</para>
        /// <para>Range: Any valid value for a uint.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public uint EndStrobe
        {
            get
            {
                return endStrobe;
            }

            set
            {
                if (value == EndStrobe)
                    return;
                endStrobe = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndStrobe"));
            }
        }
        #endregion

        #region Utility Functions

        /// <summary />
        public void ReInitializeOltConnection
            (OltCommunicationLib.OltCommunication olt)
        {
            // Only the connection changes; the stored setting values are kept.
            this.olt = olt;
        }

        public void Get()
        {
            // The result is thrown away. On success, TryGet has already copied the response fields
            // into this object.
            TryGet().ThrowErrorExceptions();
        }

        public Ixnedex.Host.Messages.Tip.GetOpticalMonitoringControlRequest.SendResult TryGet()
        {
            var request = new Ixnedex.Host.Messages.Tip.GetOpticalMonitoringControlRequest();
            // Only the ID field is sent. The other four values come back in the response.
            request.Target = this.Target;

            // This can still throw IDFieldMismatchException from the SendResult constructor if the
            // reply's Target differs.
            var result = request.TrySend(olt);

            // On failure, every local value is left as it was.
            if (result.IsSuccess)
            {
                // The setter compares by reference. Storing the response's label replaces the old
                // one and raises Target's PropertyChanged whenever it is a different instance,
                // even one that Equals the old.
                this.Target = result.Response.Target;
                this.NewRunMode = result.Response.NewRunMode;
                // The response's MacAddress instance is stored as is, not cloned.
                this.LinkMac = result.Response.LinkMac;
                this.StartStrobe = result.Response.StartStrobe;
                this.EndStrobe = result.Response.EndStrobe;

            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public Ixnedex.Host.Messages.Tip.SetOpticalMonitoringControlRequest.SendResult TrySet()
        {
            var request = new Ixnedex.Host.Messages.Tip.SetOpticalMonitoringControlRequest();
            // Target and LinkMac are passed by reference, so the request shares those instances
            // with this object.
            request.Target = this.Target;
            request.NewRunMode = this.NewRunMode;
            request.LinkMac = this.LinkMac;
            request.StartStrobe = this.StartStrobe;
            request.EndStrobe = this.EndStrobe;

            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only Target is read back from the Set response. The other four fields keep the
                // values that were sent.
                this.Target = result.Response.Target;
            }

            return result;
        }
        #endregion

        #region IEquatable<OpticalMonitoringControlUtil> Members

        /// <summary />
        public bool Equals(OpticalMonitoringControlUtil other)
        {
            // The connection is ignored, so two objects bound to different OLTs compare equal when
            // their settings match.
            if (ReferenceEquals(other, null))
                return false;
            bool result = true;

            result = result && Target.Equals(other.Target);
            result = result && NewRunMode.Equals(other.NewRunMode);
            result = result && LinkMac.Equals(other.LinkMac);
            result = result && StartStrobe.Equals(other.StartStrobe);
            result = result && EndStrobe.Equals(other.EndStrobe);

            return result;
        }

        #endregion
        #region IPackable Members

        /// <see cref="MessageFramework.PackableBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            // Same order as GetOpticalMonitoringControlResponseBase.Pack: label, one run mode
            // byte, MAC, then two 4-byte strobes.
            this.Target.Pack(writer);
            writer.Write((byte)NewRunMode);
            this.LinkMac.Pack(writer);
            writer.Write(StartStrobe);
            writer.Write(EndStrobe);
        }

        /// <see cref="MessageFramework.PackableBase.Unpack"/>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase) Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException e)
            {
                // Only MessageUnpackException is rewrapped for Target. Other exceptions from
                // StaticUnpack propagate as they are.
                throw new MessageFramework.MessageUnpackException("Target", e.FailurePath);
            }
            try
            {
                // Any byte value is cast to the enum without a range check.
                this.NewRunMode = (Ixnedex.Host.Messages.Tip.Structures.OltOpticalRunMode) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("NewRunMode");
            }
            try
            {
                // Fills the existing MacAddress in place, so no LinkMac PropertyChanged comes from
                // this class.
                this.LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("LinkMac");
            }
            try
            {
                this.StartStrobe = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("StartStrobe");
            }
            try
            {
                this.EndStrobe = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("EndStrobe");
            }
        }
        #endregion
        #region ICloneable Members

        /// <summary />
        public OpticalMonitoringControlUtil Clone()
        {
            // The copy shares this object's connection, while the label and MAC are cloned so they
            // are not shared.
            var clone = new OpticalMonitoringControlUtil(this.olt);
            clone.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
            clone.NewRunMode = this.NewRunMode;
            clone.LinkMac = this.LinkMac.Clone();
            clone.StartStrobe = this.StartStrobe;
            clone.EndStrobe = this.EndStrobe;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
