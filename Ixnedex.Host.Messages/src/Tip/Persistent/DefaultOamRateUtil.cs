/*
 * Keeps a local copy of the OLT's default OAM rate settings and moves them to and from the device.
 * TryGet sends a get-default-OAM-rate request on the stored connection and copies the three values
 * from the reply only on success. TrySet sends the current values in a set request, and Get and
 * Set wrap these two and throw on errors. The same three bytes can also be packed to and read from
 * a stream. Each property raises a change event only when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DefaultOamRateUtil : PackableNotifyBase, ICloneable, IEquatable<DefaultOamRateUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so ReInitializeOltConnection must supply
        /// a connection before Get or Set, because TrySend calls Send on it.
        /// </summary>
        private OltCommunication olt;
        private byte minRate;
        private byte maxRate;
        private byte oamTimeout;

        public DefaultOamRateUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // All three values start at zero until a Get or Unpack fills them.
            minRate =0;
            maxRate =0;
            oamTimeout =0;
        }

        public DefaultOamRateUtil()
            :this(null)
        {
        }

        public byte MinRate
        {
            get
            {
                return minRate;
            }
            set
            {
                if (value == MinRate)
                {
                    return;
                }

                minRate = value;

                OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
            }
        }

        public byte MaxRate
        {
            get
            {
                return maxRate;
            }
            set
            {
                if (value == MaxRate)
                {
                    return;
                }

                maxRate = value;

                OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
            }
        }

        public byte OamTimeout
        {
            get
            {
                return oamTimeout;
            }
            set
            {
                if (value == OamTimeout)
                {
                    return;
                }

                oamTimeout = value;

                OnPropertyChanged(new PropertyChangedEventArgs("OamTimeout"));
            }
        }

        /// <summary>
        /// Replaces the connection used by later Get and Set calls; the values already held are
        /// kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetDefaultOamRateRequest.SendResult TryGet()
        {
            var getDefaultOamRateRequest = new GetDefaultOamRateRequest();
            var sendResult = getDefaultOamRateRequest.TrySend(olt);

            // On a failed send, the held values are left unchanged and the caller must inspect the
            // returned result.
            if (sendResult.IsSuccess)
            {
                // Assigned through the properties, so change events fire only for values that
                // differ from those held.
                MinRate = sendResult.Response.MinRate;

                MaxRate = sendResult.Response.MaxRate;

                OamTimeout = sendResult.Response.OamTimeout;

            }

            return sendResult;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetDefaultOamRateRequest.SendResult TrySet()
        {
            SetDefaultOamRateRequest setDefaultOamRateRequest = new SetDefaultOamRateRequest();
            setDefaultOamRateRequest.MinRate = MinRate;

            setDefaultOamRateRequest.MaxRate = MaxRate;

            setDefaultOamRateRequest.OamTimeout = OamTimeout;

            var ret = setDefaultOamRateRequest.TrySend(olt);

            return ret;
        }

        public DefaultOamRateUtil Clone()
        {
            // The clone shares the same connection object; only the three byte values are copied.
            var clone = new DefaultOamRateUtil (olt);
            clone.MinRate = MinRate;

            clone.MaxRate = MaxRate;

            clone.OamTimeout = OamTimeout;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(DefaultOamRateUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // The connection is ignored, so two utilities on different OLTs that hold equal values
            // compare equal.
            return MinRate.Equals(other.MinRate) && MaxRate.Equals(other.MaxRate) && OamTimeout.Equals(other.OamTimeout);
        }

        /// <summary>
        /// Writes exactly three bytes in the order MinRate, MaxRate, OamTimeout; Unpack reads them
        /// back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(MinRate);

            writer.Write(MaxRate);

            writer.Write(OamTimeout);

        }

        public override void Unpack(BinaryReader reader)
        {
            // Each byte is read separately, so a short stream reports which field failed. For
            // example, if only the bytes 05 0A are available, MinRate becomes 5, MaxRate becomes
            // 10, and the exception names OamTimeout. Values read before the failure stay
            // assigned.
            try
            {
                MinRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinRate");
            }

            try
            {
                MaxRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxRate");
            }

            try
            {
                OamTimeout = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OamTimeout");
            }

        }
    }
}
