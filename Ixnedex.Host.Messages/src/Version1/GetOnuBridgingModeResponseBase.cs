namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Linq;
    using System.IO;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    
    /// <summary>
    /// Onu bridging mode
    /// </summary>
    public partial class GetOnuBridgingModeResponseBase : PackableNotifyBase, IEquatable<GetOnuBridgingModeResponseBase>
    {
        private PortLabel port;
        private UInt16 learnLimit;
        private UInt16 ageLimit;
        private OnuForwardMode fwMode;
        private UInt16 minLearnLimit;
        /// <summary>
        /// True by default so a newly built message packs the minimum learn limit; Unpack resets it
        /// from the bytes remaining.
        /// </summary>
        private Boolean hasMinLearnLimit = true;

        /// <summary>
        /// Create a new instance of GetOnuBridgingModeResponseBase and populate with default values
        /// </summary>
        public GetOnuBridgingModeResponseBase()
        {
            this.port = new PortLabel();
            this.learnLimit = 0;
            this.ageLimit = 0;
            // Default forwarding mode for a new message before any value is set.
            this.fwMode = OnuForwardMode.Forward802dot1d;
            this.minLearnLimit = 0;
        }
        
        /// <summary>
        /// Create a new instance of GetOnuBridgingModeResponseBase and populate with the provided values
        /// </summary>
        public GetOnuBridgingModeResponseBase(PortLabel port, UInt16 learnLimit, UInt16 ageLimit, OnuForwardMode fwMode, UInt16 minLearnLimit) : this()
        {
            // Assigned through the setters after this() so a null port throws and change events
            // fire.
            this.Port = port;
            this.LearnLimit = learnLimit;
            this.AgeLimit = ageLimit;
            this.FwMode = fwMode;
            this.MinLearnLimit = minLearnLimit;
        }
        
        /// <summary>
        /// Port
        /// </summary>
        public PortLabel Port
        {
            // The port setter compares references, not contents, so assigning an equal but
            // separate label still replaces it and raises the event.
            get { return this.port; }
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (object.ReferenceEquals(value, this.Port)) return;
                 
                 // Could be a bug from the consuming code
                 if (value == null) throw new ArgumentNullException();
                 
                 this.port = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Learn Limit
        /// </summary>
        public UInt16 LearnLimit
        {
            get { return this.learnLimit; }
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (value == this.LearnLimit) return;
                 
                   
                 this.learnLimit = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("LearnLimit"));
            }
        }

        /// <summary>
        /// MAC Age limit in seconds
        /// </summary>
        public UInt16 AgeLimit
        {
            get { return this.ageLimit; }
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (value == this.AgeLimit) return;
                 
                   
                 this.ageLimit = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("AgeLimit"));
            }
        }

        /// <summary>
        /// Forwarding mode
        /// </summary>
        public OnuForwardMode FwMode
        {
            get { return this.fwMode; }
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (value == this.FwMode) return;
                 
                   
                 this.fwMode = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("FwMode"));
            }
        }

        /// <summary>
        /// Minimum MAC Learn Limit
        /// </summary>
        public UInt16 MinLearnLimit
        {
            get { return this.minLearnLimit; }
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (value == this.MinLearnLimit) return;
                 
                   
                 this.minLearnLimit = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("MinLearnLimit"));
            }
        }

        /// <summary>
        /// Determines whether or not a legacy device has returned this field. Legacy devices 
        /// will contain a length of 11, while up-to-date ONUs will return 13. This is to be
        /// used in processing the data of an optional field.
        /// </summary>
        public Boolean HasMinLearnLimit
        {
            // No change event is raised here, and nothing ties this flag to MinLearnLimit; it
            // decides only whether those two bytes are written and counted.
            get { return this.hasMinLearnLimit; }
            set
            {
                this.hasMinLearnLimit = value;
            }
        }

        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(GetOnuBridgingModeResponseBase other)
        {
            if (other == null) return false;
            
            // HasMinLearnLimit takes part, so a legacy reply and a full one with the same values
            // are not equal.
            return 
                this.Port.Equals(other.Port) &&
                this.LearnLimit.Equals(other.LearnLimit) &&
                this.AgeLimit.Equals(other.AgeLimit) &&
                this.FwMode.Equals(other.FwMode) &&
                this.MinLearnLimit.Equals(other.MinLearnLimit) &&
                this.HasMinLearnLimit.Equals(other.HasMinLearnLimit);
        }
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 21 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            // Wire order is port, learn limit, age limit, one byte of forward mode, then the
            // optional minimum learn limit.
            this.Port.Pack(writer);
            writer.Write((UInt16)this.learnLimit);
            writer.Write((UInt16)this.ageLimit);
            // The forward mode goes out as a single byte, so its enum values must fit in a byte.
            writer.Write((Byte)this.fwMode);
            if (this.HasMinLearnLimit)
            {
                // Left out when the flag is false, giving 13 bytes in place of 15 by the sizes
                // below.
                writer.Write((UInt16)this.minLearnLimit);
            }
        }
        
        /// <summary>
        /// Populate this object (and all sub-objects) from the target byte array
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A nested failure is rethrown with "Port" added to the failure path so the caller
                // sees which field broke.
                this.Port.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Port", ex.FailurePath);
            }
            
            
            try
            {
                // Values are set through the properties, so unpacking raises change events for
                // each field that differs.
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
            
            // Handle optional field by checking overall message length
            try
            {
                // The field is present only if at least two bytes remain in the stream; anything
                // fewer is taken as a legacy reply, and a single stray byte is left unread.
                this.hasMinLearnLimit = reader.BaseStream.Length - reader.BaseStream.Position >= 2;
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
        
        /// <summary>
        /// Return how many bytes the pack operation would serialize this instance into
        /// </summary>
        public virtual int GetByteLength()
        {
            // With the minimum learn limit, 8+2+2+1+2 = 15 bytes; without it, 13.
            int result = 0;
            
            // The port is counted as a fixed 8 bytes, which Pack relies on PortLabel to write.
            result = result + 8; // Port
            
            result = result + 2; // LearnLimit
            
            result = result + 2; // AgeLimit
            
            result = result + 1; // FwMode
            
            if (HasMinLearnLimit)
            {
                result = result + 2; // MinLearnLimit
            }
            
            return result;
        }
    }
}
