using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Legacy key exchange interval setting and retrieval message for use with TELBEZO ONUs
    /// <p>See TELBEZO Op196: TELBEZO Key Exchange for more information on the TELBEZO key exchange process.</p>    <p>Valid timer values for the TELBEZO key exchange process are: 60,600,3600,43200 and 86400 seconds</p>
    /// TAG: LEGACY
    /// </summary>
    public class GetTelbezoKeyExchangeTimerLegacyResponseBase : PackableNotifyBase, IEquatable<GetTelbezoKeyExchangeTimerLegacyResponseBase>
    {
        /// <summary>
        /// TargetLink is packed before Timer, and Unpack reads them in that order.
        /// </summary>
        private MacAddress targetLink;
        private ushort timer;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyResponseBase()
        {
            // The defaults are an empty MacAddress and a Timer of 0. The address is never null
            // afterwards.
            targetLink = new MacAddress();
            timer = 0;
            return;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyResponseBase(MacAddress targetLink, ushort timer) : this()
        {
            // A null TargetLink throws ArgumentNullException through the setter.
            this.TargetLink = targetLink;
            this.Timer = timer;
            return;
        }

        /// <summary>
        /// The MAC address of the ONU
        /// </summary>
        public MacAddress TargetLink
        {
            get
            {
                return targetLink;
            }
            set
            {
                // Nothing to change?
                if (value == this.TargetLink)
                    return;
                // Make sure not null
                if (value == null)
                    throw new ArgumentNullException();
                // The same reference check precedes the null check, so null is rejected whenever a
                // non-null address is held.
                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
                return;
            }
        }

        /// <summary>
        /// Number of seconds between TELBEZO key exchange renewal
        /// <p>Valid settings are 60,600,3600,43200 and 86400</p>
        /// Default: 0
        /// </summary>
        public ushort Timer
        {
            get
            {
                return timer;
            }
            set
            {
                // Nothing to change?
                if (value == this.Timer)
                    return;
                // Any ushort is stored. The listed timer settings are not checked here.
                timer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Timer"));
                return;
            }
        }

        /// <summary>
        /// Tests for equality, comparing the values of all data members
        /// </summary>
        public bool Equals(GetTelbezoKeyExchangeTimerLegacyResponseBase other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Make sure all Data Members equal
            if (this.TargetLink.Equals(other.TargetLink) == true)
                if (this.Timer.Equals(other.Timer) == true)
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
            this.TargetLink.Pack(writer);
            // Timer is written as 2 bytes after the address.
            writer.Write((ushort)this.Timer);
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
                // The existing MacAddress is filled in place. A failure is reported as TargetLink.
                this.TargetLink.Unpack(reader);
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("TargetLink");
            }
            try
            {
                // The 2-byte Timer follows the address. A short stream is reported as a Timer
                // unpack failure.
                this.Timer = (ushort)reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("Timer");
            }
            return;
        }

        /// <summary>Calculates the length (in bytes) of this object when serialized</summary>
        public virtual int GetByteLength()
        {
            // The length is 6 for the MAC address plus 2 for Timer, giving 8.
            int length = 0;
            length += 6;
            length += 2;
            return length;
        }
    }
}
