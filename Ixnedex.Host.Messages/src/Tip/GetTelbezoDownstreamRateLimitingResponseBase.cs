/*
 * Holds the fields of a 0x10C response and converts them to and from bytes: the target port, the
 * enabled flag and the two three-byte rates Cir and Pir. Cir and Pir are optional on the wire.
 * HasCir and HasPir decide whether Pack writes them and GetByteLength counts them, and Unpack sets
 * both flags from how many bytes remain in the stream. The value properties raise PropertyChanged
 * only on a real change, while the presence flags change silently.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoDownstreamRateLimitingResponseBase
        : PackableNotifyBase
        ,IEquatable<GetTelbezoDownstreamRateLimitingResponseBase>
        
    {
        // if you add a field here, don't forget to modify the put, get, copy and pack/unpack functionality
        private bool hasCir = true;
        /// <summary>
        /// Both flags start true, so a response built in code packs both rates until a flag is
        /// cleared; Unpack overwrites them.
        /// </summary>
        private bool hasPir = true;
        
        // FIELDS
        private TIPStructures.TelbezoOnuPortLabelBase targetPort;
        private bool enabled;
        private UInt24 cir;
        private UInt24 pir;

        public GetTelbezoDownstreamRateLimitingResponseBase()
        {
            // initialize all fields
            targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
            enabled = false;
            cir = new UInt24();
            pir = new UInt24();
        }

        /// <summary>
        /// Each value goes through its property, so a null port throws ArgumentNullException; the
        /// presence flags keep their true defaults.
        /// </summary>
        public GetTelbezoDownstreamRateLimitingResponseBase(TIPStructures.TelbezoOnuPortLabelBase targetPort, bool enabled, UInt24 cir, UInt24 pir)
            : this()
        {
            this.TargetPort = targetPort;
            this.Enabled = enabled;
            this.Cir = cir;
            this.Pir = pir;
        }
        
        #region Properties
                
        public TIPStructures.TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                
                targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (value == this.Enabled)
                    return;

                enabled = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Enabled"));
            }
        }

        public UInt24 Cir
        {
            get
            {
                return cir;
            }
            // Changing Cir leaves HasCir as it is, so a value set while the flag is false is
            // neither packed nor counted.
            set
            {
                if (value == this.Cir)
                    return;

                cir = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Cir"));
            }
        }
        public bool HasCir
        {
            get
            {
                return hasCir;
            }
            set
            {
                hasCir = value;
            }
        }

        public UInt24 Pir
        {
            get
            {
                return pir;
            }
            set
            {
                if (value == this.Pir)
                    return;

                pir = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Pir"));
            }
        }
        public bool HasPir
        {
            get
            {
                return hasPir;
            }
            set
            {
                hasPir = value;
            }
        }
        #endregion
        
        #region Other methods
        
        public bool Equals(GetTelbezoDownstreamRateLimitingResponseBase other)
        {
            if (other == null)
                return false;

            // The presence flags count too: two responses with equal Cir values differ if only one
            // of them carries Cir.
            return this.TargetPort.Equals(other.TargetPort) &&
                this.Enabled.Equals(other.Enabled) &&
                this.Cir.Equals(other.Cir) &&
                this.HasCir == other.HasCir &&
                this.Pir.Equals(other.Pir) &&
                this.HasPir == other.HasPir;
        }

        #region Pack/unpack methods
        
        /// <summary>
        /// The layout is the port, then one byte for Enabled as BinaryWriter writes a bool, then
        /// three bytes each for Cir and Pir when their flags are set.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            writer.Write(this.Enabled);
            if (this.HasCir)
                this.Cir.Pack(writer);
            if (this.HasPir)
                this.Pir.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in wire order inside its own try, so the MessageUnpackException
            // names the field that failed. The port keeps the inner FailurePath, while the other
            // fields replace any error with just the field name.
            try
            {
                this.TargetPort = TIPStructures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            
            try
            {
                this.Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
            
            try
            {
                // Presence is decided by the bytes left after the earlier fields, which needs a
                // stream that reports Length and Position; a stream that cannot throws, reported
                // as a Cir failure. Example: with 6 bytes left, Cir then Pir are read. With 4
                // left, Cir is read and 1 byte remains, so HasPir is false. With 2 left, neither
                // is read. An absent value keeps what Cir held before, and only the hasCir field
                // is assigned, without notification.
                hasCir = reader.BaseStream.Length - reader.BaseStream.Position >= 3; if (HasCir)
                    Cir = UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cir");
            }
            
            try
            {
                hasPir = reader.BaseStream.Length - reader.BaseStream.Position >= 3; if (HasPir)
                    Pir = UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Pir");
            }
        }
        #endregion

        /// <summary>
        /// Mirrors Pack: the port length plus 1 for Enabled plus 3 per present rate. With both
        /// rates present that is the port length plus 7; with neither, plus 1.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += this.TargetPort.GetByteLength();
            length += 1;
            if (this.HasCir)
                length += 3;
            if (this.HasPir)
                length += 3;
            return length;
        }
        #endregion
    }
}
