using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Object used to get and set the bridging mode for this ONU port.
    /// 
    /// Makes the getting and setting of the value more simple, and allows
    /// for the bridging mode to be reinterpreted into other formats.
    /// </summary>
    public class OnuBridgingModeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuBridgingModeUtil>
    {
        /// <summary>
        /// olt link
        /// </summary>
        private OltCommunication olt;

        #region port

        /// <summary>
        /// Port that is connected to the ONU
        /// </summary>
        private PortLabel port;

        /// <summary>
        /// Port that is connected to the ONU
        /// 
        /// The port MUST be valid on the OLT to be useful
        /// 
        /// This value changes to its internal accurate representation
        /// after aquiring it from the OLT. It will always match the
        /// bitmap value.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }

            set
            {
                // Reference comparison on PortLabel unless its == operator is overloaded;
                // assigning the same instance raises no change notification.
                if (value == this.Port)
                {
                    return;
                }

                // Null is checked after the equality test, so assigning null when the port is
                // already null returns quietly instead of throwing.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #endregion

        #region learnLimit

        /// <summary>
        /// MAC address learning limit
        /// </summary>
        private ushort learnLimit;

        /// <summary>
        /// MAC address learning limit
        /// 
        /// Number of MAC address that can be learned. Any MAC address that has
        /// not been sent to the OLT within the LearnAgeTimout will be cleared from
        /// the local learn table on the ONU.
        /// </summary>
        public ushort LearnLimit
        {
            get
            {
                return this.learnLimit;
            }

            set
            {
                if (value == this.LearnLimit)
                {
                    return;
                }

                this.learnLimit = value;

                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("LearnLimit"));
            }
        }

        #endregion

        #region ageLimit

        /// <summary>
        /// MAC age limit
        /// </summary>
        private ushort ageLimit;

        /// <summary>
        /// MAC age limit in seconds
        /// 
        /// Limit for the number of seconds before deleting the learned MAC address
        /// on an ONU
        /// </summary>
        public ushort AgeLimit
        {
            get
            {
                return this.ageLimit;
            }

            set
            {
                if (value == this.AgeLimit)
                {
                    return;
                }

                this.ageLimit = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("AgeLimit"));
            }
        }

        #endregion

        #region fwMode

        /// <summary>
        /// Forwarding Mode on ONU port
        /// </summary>
        private OnuForwardMode fwMode;

        /// <summary>
        /// Forwarding Mode on ONU port
        /// 
        /// Whether or not Spanning Tree messages are forwarded on the
        /// ONU's user port.
        /// </summary>
        public OnuForwardMode FwMode
        {
            get
            {
                return this.fwMode;
            }

            set
            {
                if (value == this.FwMode)
                {
                    return;
                }

                this.fwMode = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("FwMode"));
            }
        }

        #endregion

        #region minLearnLimit

        /// <summary>
        /// Minimum MAC address learning limit
        /// 
        /// For ONU bridge based firmware, this is the setting configured by means of learning
        /// limit commands below. For firmware based on earlier OLT code, the actual
        /// (and early) user settable learn limit will be stored here, and the learn limit
        /// set to zero (unlimited).
        /// </summary>
        private ushort minLearnLimit;

        /// <summary>
        /// Minimum MAC address learning limit
        /// 
        /// Number of MAC address that can be learned. Any MAC address that has
        /// not been sent to the OLT within the LearnAgeTimout will be cleared from
        /// the local learn table on the ONU.
        /// 
        /// For ONU bridge based firmware, this is the setting configured by means of learning
        /// limit commands below. For firmware based on earlier OLT code, the actual
        /// (and early) user settable learn limit will be stored here, and the learn limit
        /// set to zero (unlimited).
        /// </summary>
        public ushort MinLearnLimit
        {
            get
            {
                return this.minLearnLimit;
            }

            set
            {
                if (value == this.MinLearnLimit)
                {
                    return;
                }

                this.minLearnLimit = value;

                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("MinLearnLimit"));
            }
        }

        #endregion

        /// <summary>
        /// Defaults to true so a freshly built object packs and sends the extra learn limit word;
        /// Unpack and TryGet overwrite it from the data actually received.
        /// </summary>
        private bool hasMinLearnLimit = true;

        /// <summary>
        /// Whether we should generate or parse one more value for learning limit
        /// 
        /// This is a backwards compatibility feature.
        /// </summary>
        public bool HasMinLearnLimit
        {
            get
            {
                return this.hasMinLearnLimit;
            }

            // Raises no PropertyChanged, unlike the other setters, so bound views are not told
            // when the layout flag changes.
            set
            {
                hasMinLearnLimit = value;
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">OLT connection</param>
        public OnuBridgingModeUtil(OltCommunication olt)
        {
            // A null connection is accepted here; it only fails later, when TryGet or TrySet sends
            // through it.
            this.ReInitializeOltConnection(olt);

            this.port = new PortLabel();

            this.learnLimit = 0;

            this.ageLimit = 0;

            // New objects start in Forward802dot1d with both learn limits and the age limit at
            // zero.
            this.fwMode = OnuForwardMode.Forward802dot1d;

            this.minLearnLimit = 0;
        }


        /// <summary>
        /// Constructor that does not need an olt link.
        /// </summary>
        public OnuBridgingModeUtil()
            : this(null)
        { }

        /// <summary>
        /// ReInitialize the OLT connection
        /// </summary>
        /// <param name="olt">the new OLT connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Does a framework request to get the bridging mode
        /// 
        /// Errors are upconverted to exceptions
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }


        /// <summary>
        /// Tries to request to get the bridging mode.
        /// 
        /// Does not upconvert errors to exceptions.
        /// </summary>
        /// <returns>SendResult of GetOnuBridgingModeRequest</returns>
        public GetOnuBridgingModeRequest.SendResult TryGet()
        {
            GetOnuBridgingModeRequest req = new GetOnuBridgingModeRequest();

            // The port is the key of the request; the reply must carry the same port or SendResult
            // throws before any field is copied.
            req.Port = this.Port;

            GetOnuBridgingModeRequest.SendResult res = req.TrySend(this.olt);

            if (res.IsSuccess)
            {
                // Copying the port back replaces the local label with the OLT's own representation
                // of it, as the Port property describes.
                this.Port = res.Response.Port;

                this.LearnLimit = res.Response.LearnLimit;

                this.AgeLimit = res.Response.AgeLimit;

                this.FwMode = res.Response.FwMode;

                this.MinLearnLimit = res.Response.MinLearnLimit;

                // Records whether the OLT's reply held the extra learn limit word, so later Set
                // and Pack calls use the same layout.
                this.HasMinLearnLimit = res.Response.HasMinLearnLimit;
            }

            return res;
        }

        /// <summary>
        /// Does a framework request to set the bridging mode
        /// 
        /// Errors are upconverted to exceptions
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }


        /// <summary>
        /// Tries to request to set the bridging mode
        /// 
        /// Does not upconvert errors to exceptions.
        /// </summary>
        /// <returns>SendResult of SetOnuBridgingModeRequest</returns>
        public SetOnuBridgingModeRequest.SendResult TrySet()
        {
            SetOnuBridgingModeRequest req = new SetOnuBridgingModeRequest();

            req.Port = this.Port;
            req.LearnLimit = this.LearnLimit;
            req.AgeLimit = this.AgeLimit;
            req.FwMode = this.FwMode;
            req.MinLearnLimit = this.MinLearnLimit;
            // When false, the request omits MinLearnLimit so firmware that lacks it can still
            // parse the message.
            req.HasMinLearnLimit = this.HasMinLearnLimit;

            SetOnuBridgingModeRequest.SendResult res = req.TrySend(this.olt);

            // Only the port is refreshed on success; the other settings are kept as sent rather
            // than read back.
            if (res.IsSuccess)
            {
                this.Port = res.Response.Port;
            }

            return res;
        }

        /// <summary>
        /// Creates a copy of the OnuBridgingModeUtil object
        /// </summary>
        /// <returns>a new OnuBridgingModeUtil object</returns>
        public OnuBridgingModeUtil Clone()
        {
            OnuBridgingModeUtil ret = new OnuBridgingModeUtil(this.olt);

            // The port is cloned so that changing the copy's label does not change this object;
            // the OLT connection itself is shared.
            ret.Port = this.Port.Clone();
            ret.LearnLimit = this.LearnLimit;
            ret.AgeLimit = this.AgeLimit;
            ret.FwMode = this.FwMode;
            ret.MinLearnLimit = this.MinLearnLimit;
            ret.HasMinLearnLimit = this.HasMinLearnLimit;

            return ret;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<OnuBridgingModeUtil> Members

        public bool Equals(OnuBridgingModeUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // HasMinLearnLimit is part of equality, so two objects with the same values but
            // different layouts are unequal.
            return this.Port.Equals(other.Port)
                && this.LearnLimit.Equals(other.LearnLimit)
                && this.AgeLimit.Equals(other.AgeLimit)
                && this.FwMode.Equals(other.FwMode)
                && this.MinLearnLimit.Equals(other.MinLearnLimit)
                && this.HasMinLearnLimit == other.HasMinLearnLimit;
        }


        #endregion


        /// <summary>
        /// Packs the bridging mode object into the binary writer
        /// 
        /// Doing this allows for saving and recalling this object.
        /// </summary>
        /// <param name="writer">the writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order here must match Unpack exactly: port, learn limit, age limit, one byte
            // of forwarding mode, then the optional minimum learn limit.
            this.Port.Pack(writer);
            writer.Write(this.LearnLimit);
            writer.Write(this.AgeLimit);
            // The forwarding mode is narrowed to a single byte; Unpack reads it back with
            // ReadByte.
            writer.Write((byte)this.FwMode);

            // The minimum learn limit is written only when the flag is set, so the packed length
            // depends on it (2 bytes longer when present).
            if (this.HasMinLearnLimit)
            {
                writer.Write(this.MinLearnLimit);
            }
        }


        /// <summary>
        /// Unpacks the bridging mode object from the given binary reader
        /// 
        /// Doing this allows for saving and recalling this object.
        /// </summary>
        /// <param name="reader">the reader that has this object inside</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field is read in its own try block, so a failure throws
                // MessageUnpackException naming the exact field that could not be read.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }

            try
            {
                this.LearnLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LearnLimit");
            }

            try
            {
                this.AgeLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AgeLimit");
            }

            try
            {
                this.FwMode = (OnuForwardMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FwMode");
            }

            try
            {
                // The flag is inferred from what is left in the stream: 2 or more bytes means the
                // minimum learn limit is present. This only holds when this object is the last
                // thing in the stream, and the stream must support Length.
                hasMinLearnLimit = reader.BaseStream.Length - reader.BaseStream.Position >= 2;

                if (HasMinLearnLimit)
                {
                    this.MinLearnLimit = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinLearnLimit");
            }
        }
    }
}
