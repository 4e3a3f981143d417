/*
 * Keeps a local copy of one ONU's holdover settings (port, interval, flags) tied to an
 * OltCommunication connection, and synchronises that copy with the device. TryGet sends a
 * GetOnuHoldoverRequest for the stored port and copies the reply's values into the object. TrySet
 * sends a SetOnuHoldoverRequest built from the current values. Get and Set do the same but throw
 * on failure. The object also packs and unpacks itself in the same byte layout as
 * GetOnuHoldoverResponseBase, and compares and clones by its three settings without regard to the
 * connection.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OnuHoldoverUtil :
        PackableNotifyBase,
        System.ICloneable,
        System.IEquatable<OnuHoldoverUtil>
    {
        /// <summary>
        /// Connection used by TryGet and TrySet; it is null after the parameterless constructor
        /// until ReInitializeOltConnection supplies one. It is never packed or compared.
        /// </summary>
        OltCommunication olt;
        private PortLabel eponPort;
        private ushort holdoverInterval;
        private HoldoverFlags holdoverFlags;

        /// <summary>
        /// The connection is stored first, then the fields get their defaults: a new PortLabel,
        /// interval 0 and HoldoverFlags.None.
        /// </summary>
        public OnuHoldoverUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            eponPort = new PortLabel();
            holdoverInterval = 0;
            holdoverFlags = HoldoverFlags.None;
        }
        public OnuHoldoverUtil() : this(null)
        {
        }

        public PortLabel EponPort
        {
            get
            {
                return this.eponPort;
            }
            set
            {
                // Assigning the current object returns early with no notification; null then
                // throws, since the stored port is never null.
                if (value == this.EponPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.eponPort = value;
                OnPropertyChanged("EponPort");
            }

        }

        public ushort HoldoverInterval
        {
            get
            {
                return this.holdoverInterval;
            }
            set
            {
                if (value == this.HoldoverInterval)
                {
                    return;
                }

                this.holdoverInterval = value;
                OnPropertyChanged("HoldoverInterval");
            }

        }

        public HoldoverFlags HoldoverFlags
        {
            get
            {
                return this.holdoverFlags;
            }
            set
            {
                if (value == this.HoldoverFlags)
                {
                    return;
                }

                this.holdoverFlags = value;
                OnPropertyChanged("HoldoverFlags");
            }

        }


        /// <summary>
        /// Replaces only the connection; the stored settings stay, so the same values can be read
        /// from or written to another device.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Attempt to retrieve data from the device.
        /// On success, the value of this object will be updated with the retrieved values
        /// On failure, throws an exception describing the error
        /// </summary>
        public void Get()
        {
            // Besides ThrowErrorExceptions, the GetOnuHoldoverRequest.SendResult constructor
            // reached through TryGet itself throws IDFieldMismatchException if a successful reply
            // names a different port.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to retrieve data from the device, same as Get but returns SendResult that describes success/failure reason
        /// </summary>
        public GetOnuHoldoverRequest.SendResult TryGet()
        {
            var request = new GetOnuHoldoverRequest();
            // The request shares this object's PortLabel instance rather than a clone.
            request.EponPort = this.EponPort;
            var response = request.TrySend(olt);

            // Values are copied only on success, so a failure leaves this object unchanged.
            // EponPort is replaced by the reply's object, whose value equals the old one because
            // SendResult has already checked the echo. Interval and flags raise notifications only
            // if they changed.
            if (response.IsSuccess)
            {
                this.EponPort = response.Response.EponPort;
                this.HoldoverInterval = response.Response.HoldoverInterval;
                this.HoldoverFlags = response.Response.HoldoverFlags;
            }

            return response;
        }

        /// <summary>
        /// Attempt to update device with the contents of this object.
        /// On success, this object will be updated to reflect the values written to the device
        /// On failure, throws an exception describing the error
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to update device with the contents of this object, same as Set but returns SendResult that describes success/failure reason
        /// </summary>
        public SetOnuHoldoverRequest.SendResult TrySet()
        {
            var request = new SetOnuHoldoverRequest();
            // As in TryGet, the PortLabel instance is shared with the request.
            request.EponPort = this.EponPort;
            request.HoldoverInterval = this.HoldoverInterval;
            request.HoldoverFlags = this.HoldoverFlags;
            var response = request.TrySend(olt);

            // Only EponPort is taken from the reply; HoldoverInterval and HoldoverFlags keep the
            // local values that were sent.
            if (response.IsSuccess)
            {
                this.EponPort = response.Response.EponPort;
            }

            return response;
        }
        /// <summary>
        /// The clone shares the same connection object but gets its own PortLabel copy.
        /// </summary>
        public OnuHoldoverUtil Clone()
        {
            OnuHoldoverUtil clone = new OnuHoldoverUtil(olt);
            clone.EponPort = this.EponPort.Clone();
            clone.HoldoverInterval = this.HoldoverInterval;
            clone.HoldoverFlags = this.HoldoverFlags;
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The connection is not compared: two objects tied to different devices are equal if their
        /// three settings match.
        /// </summary>
        public bool Equals(OnuHoldoverUtil other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.EponPort.Equals(other.EponPort) &&
                this.HoldoverInterval.Equals(other.HoldoverInterval) &&
                this.HoldoverFlags.Equals(other.HoldoverFlags))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same order and sizes as GetOnuHoldoverResponseBase.Pack: port, 2-byte interval, 1-byte
        /// flags; the connection is not written.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            EponPort.Pack(writer);

            writer.Write(HoldoverInterval);

            writer.Write((byte)HoldoverFlags);

        }

        /// <summary>
        /// Reads in Pack's order; each failure is reported as a MessageUnpackException naming the
        /// field, and earlier fields keep what was already read.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                EponPort.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("EponPort");
            }

            try
            {
                HoldoverInterval = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("HoldoverInterval");
            }

            try
            {
                // The cast accepts any byte from 0 to 255, whether or not it matches a named flag.
                HoldoverFlags = (HoldoverFlags)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("HoldoverFlags");
            }


        }
    }
}
