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
    public class GetFecConfigurationRequestBase : PackableNotifyBase, IEquatable<GetFecConfigurationRequestBase>
    {
        /// <summary>
        /// Only the port is carried, so this body is 8 bytes. It is used for the set reply, which
        /// echoes the port back.
        /// </summary>
        private PortLabel eponPort;

        public GetFecConfigurationRequestBase()
        {
            // The port starts as an empty PortLabel and is never null afterwards.
            eponPort = new PortLabel();
            return;
        }

        public GetFecConfigurationRequestBase(PortLabel eponPort) : this()
        {
            this.EponPort = eponPort;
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
                // The same reference check precedes the null check, as in the response base.
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
                return;
            }
        }

        /// <summary>
        /// Tests for equality, comparing the values of all data members
        /// </summary>
        public bool Equals(GetFecConfigurationRequestBase other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Make sure all Data Members equal
            if (this.EponPort.Equals(other.EponPort) == true)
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
                // The existing PortLabel is filled in place. A read failure is reported under the
                // field name EponPort.
                this.EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("EponPort");
            }
            return;
        }

        /// <summary>Calculates the length (in bytes) of this object when serialized</summary>
        public virtual int GetByteLength()
        {
            // The length is fixed at 8 bytes, the size of a packed PortLabel.
            int length = 0;
            length += 8;
            return length;
        }
    }
}
