using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  This command sets the parameters which control the discovery process.    * Note: Not supported on all products.  *  <p>This command allows the user to set up the optical PON discovery process. Generally,the default values should be sufficient for most applications.</p>
    /// </summary>
    public class GetDiscoveryParametersRequestBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersRequestBase>
    {
        /// <summary>
        /// Only the port is carried, so this body is 8 bytes, used for the set reply.
        /// </summary>
        private PortLabel port;

        public GetDiscoveryParametersRequestBase()
        {
            // The port starts as an empty PortLabel and is never null afterwards.
            port = new PortLabel();
            return;
        }

        public GetDiscoveryParametersRequestBase(PortLabel port) : this()
        {
            this.Port = port;
            return;
        }

        /// <summary>
        /// Port number
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // Nothing to change?
                if (value == this.Port)
                    return;
                // Make sure not null
                if (value == null)
                    throw new ArgumentNullException();
                // The same reference check precedes the null check, as in the response base.
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
                return;
            }
        }

        /// <summary>
        /// Tests for equality, comparing the values of all data members
        /// </summary>
        public bool Equals(GetDiscoveryParametersRequestBase other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Make sure all Data Members equal
            if (this.Port.Equals(other.Port) == true)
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
            this.Port.Pack(writer);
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
                // The port is filled in place. A failure is reported under the field name Port.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("Port");
            }
            return;
        }

        /// <summary>Calculates the length (in bytes) of this object when serialized</summary>
        public virtual int GetByteLength()
        {
            // The length is fixed at 8 bytes for the PortLabel.
            int length = 0;
            length += 8;
            return length;
        }
    }
}
