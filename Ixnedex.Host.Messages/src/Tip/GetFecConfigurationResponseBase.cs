using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  Note: Requires FW version 1.8.0.1 or newer  *  Configures FEC (forward error correction) on the PON            <p>         See Op200: IEEE Forward Error             Correction for more information and use cases.</p>
    /// </summary>
    public class GetFecConfigurationResponseBase : PackableNotifyBase, IEquatable<GetFecConfigurationResponseBase>
    {
        /// <summary>
        /// The three fields are packed in declaration order: EponPort, then SfecAllowedBitErrors,
        /// then TfecAllowedBitErrors. Unpack reads them in the same order, so reordering them
        /// breaks the wire format.
        /// </summary>
        private PortLabel eponPort;
        private byte sfecAllowedBitErrors;
        private byte tfecAllowedBitErrors;

        /// <summary>
        /// The defaults are an empty PortLabel and zero for both error counts. The port is never
        /// null, so Pack, Unpack and Equals can dereference it without a check.
        /// </summary>
        public GetFecConfigurationResponseBase()
        {
            eponPort = new PortLabel();
            sfecAllowedBitErrors = 0;
            tfecAllowedBitErrors = 0;
            return;
        }

        /// <summary>
        /// This calls this() first so that the property setters compare against initialised fields.
        /// A null port is rejected with ArgumentNullException.
        /// </summary>
        public GetFecConfigurationResponseBase(PortLabel eponPort, byte sfecAllowedBitErrors, byte tfecAllowedBitErrors) : this()
        {
            this.EponPort = eponPort;
            this.SfecAllowedBitErrors = sfecAllowedBitErrors;
            this.TfecAllowedBitErrors = tfecAllowedBitErrors;
            return;
        }

        public PortLabel EponPort
        {
            get
            {
                return eponPort;
            }
            set
            {
                // Nothing to change?
                if (value == this.EponPort)
                    return;
                // Make sure not null
                if (value == null)
                    throw new ArgumentNullException();
                // The check for the same reference comes before the null check. Assigning null is
                // therefore rejected unless the current value is also null, which the constructor
                // never allows.
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
                return;
            }
        }

        public byte SfecAllowedBitErrors
        {
            get
            {
                return sfecAllowedBitErrors;
            }
            set
            {
                // Nothing to change?
                if (value == this.SfecAllowedBitErrors)
                    return;
                sfecAllowedBitErrors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SfecAllowedBitErrors"));
                return;
            }
        }

        public byte TfecAllowedBitErrors
        {
            get
            {
                return tfecAllowedBitErrors;
            }
            set
            {
                // Nothing to change?
                if (value == this.TfecAllowedBitErrors)
                    return;
                tfecAllowedBitErrors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TfecAllowedBitErrors"));
                return;
            }
        }

        /// <summary>
        /// Tests for equality, comparing the values of all data members
        /// </summary>
        public bool Equals(GetFecConfigurationResponseBase other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Make sure all Data Members equal
            if (this.EponPort.Equals(other.EponPort) == true)
                if (this.SfecAllowedBitErrors.Equals(other.SfecAllowedBitErrors) == true)
                    if (this.TfecAllowedBitErrors.Equals(other.TfecAllowedBitErrors) == true)
                        return true;
            // Otherwise, not equal
            return false;
        }

        /// <summary>
        /// Pack the object for transmission
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Pack all data members
            this.EponPort.Pack(writer);
            // Each count is written as exactly one byte, which matches the 1-byte terms in
            // GetByteLength.
            writer.Write((byte)this.SfecAllowedBitErrors);
            writer.Write((byte)this.TfecAllowedBitErrors);
            return;
        }

        /// <summary>
        /// Unpacks the object from reception
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack all the data members
            try
            {
                // The existing PortLabel instance is filled in place rather than replaced. Any
                // holder of the old reference therefore sees the unpacked value.
                this.EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("EponPort");
            }
            // Each field gets its own try block so that a short stream reports the first field
            // that could not be read. For example, a 9-byte buffer fails at TfecAllowedBitErrors.
            try
            {
                // Assigning through the property raises PropertyChanged only when the value
                // differs.
                this.SfecAllowedBitErrors = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("SfecAllowedBitErrors");
            }
            try
            {
                this.TfecAllowedBitErrors = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("TfecAllowedBitErrors");
            }
            return;
        }

        /// <summary>Calculates the length (in bytes) of this object when serialized</summary>
        public virtual int GetByteLength()
        {
            // The length is 8 for the port label plus 1 for each error count, giving 10. This must
            // stay in step with Pack if a field is added or resized.
            int length = 0;
            length += 8;
            length += 1;
            length += 1;
            return length;
        }
    }
}
