using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// A class to modify a <see cref="GetFloatingIpv6ServiceBindingRequest"/> and <see cref="SetFloatingIpv6ServiceBindingRequest"/>s over an OLT link.
    /// </summary>
    public class FloatingIpv6ServiceBindingUtil : PackableNotifyBase, System.ICloneable,
        System.IEquatable<FloatingIpv6ServiceBindingUtil>
    {
        /// <summary>
        /// This may be null until ReInitializeOltConnection supplies a connection; Get and Set pass
        /// it straight to the send call.
        /// </summary>
        private OltCommunication olt;

        private Duid duid;
        private Ipv6Address clientAddr;

        /// <summary>
        /// Constructs a new <see cref="FloatingIpv6ServiceBindingUtil">FloatingIpv6ServiceBindingUtil</see> on the specified olt connection.
        /// </summary>
        /// <param name="olt">An olt connection to use with this object. If this parameter is
        /// <see langword="null"/>, you must pass an olt connection to <see cref="ReInitializeOltConnection"/>
        /// before you can use this object.</param>
        public FloatingIpv6ServiceBindingUtil(OltCommunication olt)
        {
            // The connection is stored before the fields get their empty defaults; a null
            // connection is accepted here.
            ReInitializeOltConnection(olt);
            duid = new Duid();
            clientAddr = new Ipv6Address();
        }

        /// <summary>
        /// Constructs a new <see cref="FloatingIpv6ServiceBindingUtil">FloatingIpv6ServiceBindingUtil</see>.
        /// You must pass an OLT connection to <see cref="ReInitializeOltConnection"/> before you can use
        /// this object.
        /// </summary>
        public FloatingIpv6ServiceBindingUtil()
            : this(null)
        {}

        /// <summary>
        ///  Client DUID
        /// </summary>
        public Duid Duid
        {
            get { return duid; }
            set
            {
                // Setting an equal value is a no-op and raises no change event. This test runs
                // before the null check, so null is rejected only when it differs from the current
                // value.
                if (value == Duid)
                    return;

                if (ReferenceEquals(value, null))
                    throw new System.ArgumentNullException();

                // The instance is stored, not copied, so later changes to it by the caller show
                // through this property.
                duid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
            }
        }

        /// <summary>
        ///  Floating client IPv6 address
        /// </summary>
        public Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                // An equal value returns early with no event, and null throws only if it differs
                // from the current address.
                if (value == ClientAddr)
                    return;

                if (ReferenceEquals(value, null))
                    throw new System.ArgumentNullException();

                clientAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientAddr"));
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
        /// Sends a <see cref="GetFloatingIpv6ServiceBindingRequest"/> to the OLT link and fills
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
        public GetFloatingIpv6ServiceBindingRequest.SendResult TryGet()
        {
            // The get request has no ID fields, so nothing from this object is copied into it
            // before sending.
            var request = new GetFloatingIpv6ServiceBindingRequest();
            var result = request.TrySend(olt);

            // Fields change only on success; a failed send leaves the old values and the caller
            // must inspect the returned result.
            if (result.IsSuccess)
            {
                Duid = result.Response.Duid;
                ClientAddr = result.Response.ClientAddr;
            }
            return result;
        }

        /// <summary>
        /// Sends a <see cref="SetFloatingIpv6ServiceBindingRequest"/> to the OLT link and fills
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
        public SetFloatingIpv6ServiceBindingRequest.SendResult TrySet()
        {
            // Unlike TryGet, nothing is copied back from the response, so this object keeps the
            // values it sent.
            var request = new SetFloatingIpv6ServiceBindingRequest();
            request.Duid = Duid;
            request.ClientAddr = ClientAddr;
            var result = request.TrySend(olt);
            return result;
        }

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns>A new <see cref="FloatingIpv6ServiceBindingUtil">FloatingIpv6ServiceBindingUtil</see></returns>
        public new FloatingIpv6ServiceBindingUtil Clone()
        {
            // The clone shares the same connection but gets its own copies of the Duid and
            // address.
            var n = new FloatingIpv6ServiceBindingUtil(olt);
            n.Duid = Duid.Clone();
            n.ClientAddr = ClientAddr.Clone();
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
        public bool Equals(FloatingIpv6ServiceBindingUtil other)
        {
            // Equality compares only the field values and ignores the connection.
            return !ReferenceEquals(other, null)
                && Duid.Equals(other.Duid)
                && ClientAddr.Equals(other.ClientAddr);
        }

        /// <summary>
        /// Convert this structure into bytes which can be communicated in an Arc message.
        /// </summary>
        /// <param name="writer">The target buffer to write the encoded form of this pack.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order on the wire is Duid then ClientAddr; Unpack must read in the same order.
            Duid.Pack(writer);
            ClientAddr.Pack(writer);
        }

        /// <summary>
        /// Unpack data into this structure from an <see cref="T:System.IO.BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The source buffer to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // An inner unpack failure is rewrapped with "Duid" prepended to its failure path,
                // so the error names the nested field.
                Duid.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Duid", ex.FailurePath);
            }
            try
            {
                // Any exception here, not just unpack errors, becomes a MessageUnpackException
                // naming ClientAddr; inner details are dropped.
                ClientAddr.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ClientAddr");
            }
        }
    }
}
