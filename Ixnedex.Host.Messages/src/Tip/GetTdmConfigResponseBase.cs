using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class contains all the properties of its parent class which are passed by a PON system or MAC
    /// in response to a successful SetTdmConfig request.
    /// It is important to note that not all of these properties are passed in response to a GetTdmConfig message.
    /// </summary>
    public class GetTdmConfigResponseBase : PackableNotifyBase, IEquatable<GetTdmConfigResponseBase>
    {
        /// <summary>
        /// The port is packed first and counts as 8 bytes in GetByteLength, so PortLabel's packed
        /// form must stay 8 bytes.
        /// </summary>
        private PortLabel port;
        private uint timeBaseDivisior;
        private uint tdmLinkInterval;
        private uint extraInterval;
        private bool extraPeriodEnabled;
        private bool tdmLinkedModeEnabled;
        private uint slaMessageUnit;

        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public GetTdmConfigResponseBase()
        {
            // Every instance starts with its own PortLabel, so Port is never null after
            // construction.
            port = new PortLabel();
            // These defaults are what a new request sends unless a caller overrides them.
            timeBaseDivisior = 357913941;
            tdmLinkInterval = 5120;
            extraInterval = 2034;
            extraPeriodEnabled = false;
            tdmLinkedModeEnabled = false;
            slaMessageUnit = 250000;
        }


        /// <summary>
        /// Create an instance of this class using the local fields.  This constructor invokes the default
        /// constructor and then sets its properties to the values provided in its arguments.
        /// </summary>
        /// <param name="port">This parameter is used to set the corresponding property. \sa Port.Port</param>
        /// <param name="timeBaseDivisior">This parameter is used to set the corresponding property. \sa TimeBaseDivisior.TimeBaseDivisior</param>
        /// <param name="tdmLinkInterval">This parameter is used to set the corresponding property. \sa TdmLinkInterval.TdmLinkInterval</param>
        /// <param name="extraInterval">This parameter is used to set the corresponding property. \sa ExtraInterval.ExtraInterval</param>
        /// <param name="extraPeriodEnabled">This parameter is used to set the corresponding property. \sa ExtraPeriodEnabled.ExtraPeriodEnabled</param>
        /// <param name="tdmLinkedModeEnabled">This parameter is used to set the corresponding property. \sa TdmLinkedModeEnabled.TdmLinkedModeEnabled</param>
        /// <param name="slaMessageUnit">This parameter is used to set the corresponding property. \sa SlaMessageUnit.SlaMessageUnit</param>
        public GetTdmConfigResponseBase(PortLabel port, uint timeBaseDivisior, uint tdmLinkInterval, uint extraInterval, bool extraPeriodEnabled, bool tdmLinkedModeEnabled, uint slaMessageUnit)
            : this()
        {
            Port = port;
            TimeBaseDivisior = timeBaseDivisior;
            TdmLinkInterval = tdmLinkInterval;
            ExtraInterval = extraInterval;
            ExtraPeriodEnabled = extraPeriodEnabled;
            TdmLinkedModeEnabled = tdmLinkedModeEnabled;
            SlaMessageUnit = slaMessageUnit;
        }



        /// <summary>
        /// Port
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // A null setter value is refused unless the current port is already null; the
                // equality test comes before the null test.
                if (value == Port)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// TimeBaseDivisior
        /// </summary>
        public uint TimeBaseDivisior
        {
            get { return timeBaseDivisior; }
            set
            {
                if (value == TimeBaseDivisior)
                {
                    return;
                }

                timeBaseDivisior = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeBaseDivisior"));
            }
        }

        /// <summary>
        /// TdmLinkInterval
        /// </summary>
        public uint TdmLinkInterval
        {
            get { return tdmLinkInterval; }
            set
            {
                if (value == TdmLinkInterval)
                {
                    return;
                }

                tdmLinkInterval = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TdmLinkInterval"));
            }
        }

        /// <summary>
        /// ExtraInterval
        /// </summary>
        public uint ExtraInterval
        {
            get { return extraInterval; }
            set
            {
                if (value == ExtraInterval)
                {
                    return;
                }

                extraInterval = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtraInterval"));
            }
        }

        /// <summary>
        /// ExtraPeriodEnabled
        /// </summary>
        public bool ExtraPeriodEnabled
        {
            get { return extraPeriodEnabled; }
            set
            {
                if (value == ExtraPeriodEnabled)
                {
                    return;
                }

                extraPeriodEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtraPeriodEnabled"));
            }
        }

        /// <summary>
        /// TdmLinkedModeEnabled
        /// </summary>
        public bool TdmLinkedModeEnabled
        {
            get { return tdmLinkedModeEnabled; }
            set
            {
                if (value == TdmLinkedModeEnabled)
                {
                    return;
                }

                tdmLinkedModeEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TdmLinkedModeEnabled"));
            }
        }

        /// <summary>
        /// SlaMessageUnit
        /// </summary>
        public uint SlaMessageUnit
        {
            get { return slaMessageUnit; }
            set
            {
                if (value == SlaMessageUnit)
                {
                    return;
                }

                slaMessageUnit = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SlaMessageUnit"));
            }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(GetTdmConfigResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Port is compared with Equals, so two different PortLabel objects holding the same
            // value count as equal.
            return Port.Equals(other.Port) && TimeBaseDivisior.Equals(other.TimeBaseDivisior) && 
                   TdmLinkInterval.Equals(other.TdmLinkInterval) && ExtraInterval.Equals(other.ExtraInterval) && 
                   ExtraPeriodEnabled.Equals(other.ExtraPeriodEnabled) && TdmLinkedModeEnabled.Equals(other.TdmLinkedModeEnabled) && SlaMessageUnit.Equals(other.SlaMessageUnit);
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        public override void Pack(BinaryWriter writer)
        {
            
            // Field order on the wire is Port, TimeBaseDivisior, TdmLinkInterval, ExtraInterval,
            // the two flags, then SlaMessageUnit; Unpack must read in the same order.
            Port.Pack(writer);
            writer.Write(TimeBaseDivisior);
            writer.Write(TdmLinkInterval);
            writer.Write(ExtraInterval);
            // BinaryWriter writes each bool as a single byte, 1 or 0.
            writer.Write(ExtraPeriodEnabled);
            writer.Write(TdmLinkedModeEnabled);
            writer.Write(SlaMessageUnit);
        }

        /// <summary>
        /// Unpacks object from a BinaryReader.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                 // Unpacks into the existing PortLabel object instead of replacing it, so no
                 // change event is raised for Port.
                 Port.Unpack(reader);
            }
            catch (Exception)
            {    
                 throw new MessageUnpackException("Port");               
            }
            try
            {
                TimeBaseDivisior = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeBaseDivisior");
            }
            try
            {
                TdmLinkInterval = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmLinkInterval");
            }
            try
            {
                ExtraInterval = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtraInterval");
            }
            try
            {
                // BinaryReader treats any nonzero byte as true.
                ExtraPeriodEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtraPeriodEnabled");
            }
            try
            {
                TdmLinkedModeEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmLinkedModeEnabled");
            }
            try
            {
                SlaMessageUnit = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SlaMessageUnit");
            }

        }
        /// <summary>
        /// Returns the size of this object's serialized representation.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Sum of the packed sizes: 8 + 4 + 4 + 4 + 1 + 1 + 4 = 26 bytes.
            int retVal = 0;

            retVal += 8;
            retVal += 4;
            retVal += 4;
            retVal += 4;
            retVal += 1;
            retVal += 1;
            retVal += 4;

            return retVal;
        }
    }
}
