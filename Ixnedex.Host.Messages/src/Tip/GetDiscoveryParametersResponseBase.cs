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
    public class GetDiscoveryParametersResponseBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersResponseBase>
    {
        /// <summary>
        /// Packing order is Port, then Period, then GrantLength. Unpack relies on the same order.
        /// </summary>
        private PortLabel port;
        private ushort period;
        private uint grantLength;

        public GetDiscoveryParametersResponseBase()
        {
            port = new PortLabel();
            // The defaults are written straight to the fields, bypassing the setter ranges. Both
            // defaults, 1000 and 16319, lie inside those ranges anyway.
            period = 1000;
            grantLength = 16319u;
            return;
        }

        /// <summary>
        /// The setters enforce ranges, so an out-of-range period or grant length throws
        /// ArgumentOutOfRangeException here.
        /// </summary>
        public GetDiscoveryParametersResponseBase(PortLabel port, ushort period, uint grantLength) : this()
        {
            this.Port = port;
            this.Period = period;
            this.GrantLength = grantLength;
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
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
                return;
            }
        }

        /// <summary>
        /// Time between discovery (Tdscvry) polls in 5 us units.
        /// Default: 1000 (5 ms)
        /// </summary>
        public ushort Period
        {
            get
            {
                return period;
            }
            set
            {
                // Nothing to change?
                if (value == this.Period)
                    return;
                // Valid value?
                if (value < 10)
                    throw new ArgumentOutOfRangeException("Period cannot be less than 10");
                // Valid value?
                if (value > 65530)
                    throw new ArgumentOutOfRangeException("Period cannot be greater than 65530");
                // Period is accepted only from 10 to 65530 inclusive. In 5 µs units that is 50 µs
                // to 327.65 ms.
                period = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period"));
                return;
            }
        }

        /// <summary>
        /// The length, in bytes, of discovery grants which are typically used to measure the RTT.
        /// Default: 16319
        /// </summary>
        public uint GrantLength
        {
            get
            {
                return grantLength;
            }
            set
            {
                // Nothing to change?
                if (value == this.GrantLength)
                    return;
                // Valid value?
                if (value < 84u)
                    throw new ArgumentOutOfRangeException("GrantLength cannot be less than 84");
                // Valid value?
                if (value > 131070u)
                    throw new ArgumentOutOfRangeException("GrantLength cannot be greater than 131070");
                // GrantLength is accepted only from 84 to 131070 inclusive.
                grantLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GrantLength"));
                return;
            }
        }

        /// <summary>
        /// Tests for equality, comparing the values of all data members
        /// </summary>
        public bool Equals(GetDiscoveryParametersResponseBase other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Make sure all Data Members equal
            if (this.Port.Equals(other.Port) == true)
                if (this.Period.Equals(other.Period) == true)
                    if (this.GrantLength.Equals(other.GrantLength) == true)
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
            // Period is written as 2 bytes and GrantLength as 4, matching GetByteLength.
            writer.Write((ushort)this.Period);
            writer.Write((uint)this.GrantLength);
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
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("Port");
            }
            try
            {
                // The value is assigned through the setter, so an out-of-range value in a reply
                // throws. That exception is reported as an unpack failure of Period.
                this.Period = (ushort)reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("Period");
            }
            try
            {
                // An out-of-range value here is likewise reported as a GrantLength unpack failure.
                this.GrantLength = (uint)reader.ReadUInt32();
            }
            catch (Exception)
            {
                // Throw a more descriptive exception
                throw new MessageUnpackException("GrantLength");
            }
            return;
        }

        /// <summary>Calculates the length (in bytes) of this object when serialized</summary>
        public virtual int GetByteLength()
        {
            // The length is 8 for the port plus 2 for Period plus 4 for GrantLength, giving 14.
            int length = 0;
            length += 8;
            length += 2;
            length += 4;
            return length;
        }
    }
}
