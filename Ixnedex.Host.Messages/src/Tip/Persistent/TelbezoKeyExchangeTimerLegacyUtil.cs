using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// A class to modify a <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/> and <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/>s over an OLT link.
    /// </summary>
    public class TelbezoKeyExchangeTimerLegacyUtil : PackableNotifyBase, System.ICloneable,
        System.IEquatable<TelbezoKeyExchangeTimerLegacyUtil>
    {
        /// <summary>
        /// Null until a connection is supplied; sends with no connection fail at the send call.
        /// </summary>
        private OltCommunication olt;

        private MacAddress targetLink;
        private ushort timer;

        /// <summary>
        /// Constructs a new <see cref="TelbezoKeyExchangeTimerLegacyUtil">TelbezoKeyExchangeTimerLegacyUtil</see> on the specified olt connection.
        /// </summary>
        /// <param name="olt">An olt connection to use with this object. If this parameter is
        /// <see langword="null"/>, you must pass an olt connection to <see cref="ReInitializeOltConnection"/>
        /// before you can use this object.</param>
        public TelbezoKeyExchangeTimerLegacyUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetLink = new MacAddress();
            // The default timer is 0, which by the field description means churning is disabled,
            // until Get fills in a value.
            timer = 0;
        }

        /// <summary>
        /// Constructs a new <see cref="TelbezoKeyExchangeTimerLegacyUtil">TelbezoKeyExchangeTimerLegacyUtil</see>.
        /// You must pass an OLT connection to <see cref="ReInitializeOltConnection"/> before you can use
        /// this object.
        /// </summary>
        public TelbezoKeyExchangeTimerLegacyUtil()
            : this(null)
        {}

        /// <summary>
        ///  Target link MAC address
        /// </summary>
        public MacAddress TargetLink
        {
            get { return targetLink; }
            set
            {
                // Equal values return early with no event; null is rejected only when it differs
                // from the current value.
                if (value == TargetLink)
                    return;

                if (ReferenceEquals(value, null))
                    throw new System.ArgumentNullException();

                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
            }
        }

        /// <summary>
        ///  Seconds between key exchanges -- set to 0 to disable churning
        /// </summary>
        public ushort Timer
        {
            get { return timer; }
            set
            {
                // Timer is a value type, so there is no null check; only an actual change raises
                // PropertyChanged.
                if (value == Timer)
                    return;

                timer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Timer"));
            }
        }

        /// <summary>
        /// ReInitializes this utility's OLT connection.
        /// </summary>
        /// <param name="olt">An OLT connection to use with this object.</param>
        /// <remarks>Use this method to replace an invalid OLT connection with a valid one.</remarks>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a <see cref="GetTelbezoKeyExchangeTimerLegacyRequest"/> to the OLT link and fills
        /// this object with the response, throwing an exception if the send fails for any reason.
        /// </summary>
        /// <exception cref="SendRawMessageException"/>
        /// <exception cref="ResponseErrorException"/>
        /// <exception cref="MessageUnpackException"/>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Fills the request structure with the values in this object, sends it on
        /// the OLT link, and returns the result.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyRequest.SendResult TryGet()
        {
            var request = new GetTelbezoKeyExchangeTimerLegacyRequest();
            // TargetLink must be set before the call, because it selects which link the device
            // reports on.
            request.TargetLink = TargetLink;
            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Copied only on success; the SendResult constructor has already checked that the
                // echoed link matches the request.
                TargetLink = result.Response.TargetLink;
                Timer = result.Response.Timer;
            }
            return result;
        }

        /// <summary>
        /// Sends a <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/> to the OLT link and fills
        /// this object with the response, throwing an exception if the send fails for any reason.
        /// </summary>
        /// <exception cref="SendRawMessageException"/>
        /// <exception cref="ResponseErrorException"/>
        /// <exception cref="MessageUnpackException"/>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Fills the request structure with the values in this object, sends it on
        /// the OLT link, and returns the result.
        /// </summary>
        public SetTelbezoKeyExchangeTimerLegacyRequest.SendResult TrySet()
        {
            var request = new SetTelbezoKeyExchangeTimerLegacyRequest();
            request.TargetLink = TargetLink;
            request.Timer = Timer;
            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only TargetLink is taken back from a successful set; Timer keeps the value that
                // was sent.
                TargetLink = result.Response.TargetLink;
            }
            return result;
        }

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns>A new <see cref="TelbezoKeyExchangeTimerLegacyUtil">TelbezoKeyExchangeTimerLegacyUtil</see></returns>
        public new TelbezoKeyExchangeTimerLegacyUtil Clone()
        {
            // The clone uses the same connection but its own MacAddress copy.
            var n = new TelbezoKeyExchangeTimerLegacyUtil(olt);
            n.TargetLink = TargetLink.Clone();
            n.Timer = Timer;
            return n;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(TelbezoKeyExchangeTimerLegacyUtil other)
        {

            if (ReferenceEquals(other, null))
                return false;

            // Equality ignores the connection and compares only the link and the timer.
            return TargetLink.Equals(other.TargetLink)
                && Timer.Equals(other.Timer);
        }

        /// <summary>
        /// Convert this structure into bytes which can be communicated in an Arc message.
        /// </summary>
        /// <param name="writer">The target buffer to write the encoded form of this pack.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the MAC address, then the timer as a 2-byte little-endian ushort from
            // BinaryWriter.
            TargetLink.Pack(writer);
            writer.Write(Timer);
        }

        /// <summary>
        /// Unpack data into this structure from an <see cref="T:System.IO.BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The source buffer to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception becomes a MessageUnpackException naming the field, with no inner
                // failure path, unlike the Duid case.
                TargetLink.Unpack(reader);
            }
            catch(System.Exception)
            {
                throw new MessageUnpackException("TargetLink");
            }
            try
            {
                // Reading past the end of the stream throws, and that is reported as an unpack
                // failure of Timer; going through the property raises a change event.
                Timer = reader.ReadUInt16();
            }
            catch(System.Exception)
            {
                throw new MessageUnpackException("Timer");
            }
        }
    }
}
