using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Class that maintains information about current IPv4 parameters used by the OLT for a specific
    /// LNP port.
    /// <see cref="PackableNotifyBase"/>
    /// <see cref="ICloneable"/>
    /// <see cref="IEquatable{T}"/>
    /// </summary>
    public class Ipv4PortParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Ipv4PortParametersUtil>
    {
        /// <summary>
        /// Connection used for sending. It may be null until ReInitializeOltConnection is called,
        /// and any send made before that throws.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// LnpPort is the ID field. It selects which OLT port a Get or Set addresses.
        /// </summary>
        private PortLabel lnpPort;
        private IpAddress sa;
        private ulong reserved;

        #region Constructors

        /// <summary>
        /// Constructs a new Ipv4PortParameters instance attached to the specified OLT object.
        /// </summary>
        /// <param name="olt">
        /// The OLT object to attach to this Ipv4PortParameters instance. Can also be null to allow for
        /// late attachment.
        /// </param>
        public Ipv4PortParametersUtil(OltCommunication olt)
        {
            // Initialize the OLT.
            this.ReInitializeOltConnection(olt);

            // Initialize message fields.
            this.lnpPort = new PortLabel();
            this.sa = new IpAddress();
            // The reserved field starts at zero, which matches the field description "set to 0".
            this.reserved = 0;
        }

        /// <summary>
        /// Constructs a new Ipv4PortParameters instance with a null olt reference.
        /// </summary>
        public Ipv4PortParametersUtil()
            : this(null)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the first part of the Ipv4PortParameters message.</summary>
        public PortLabel LnpPort
        {
            get { return this.lnpPort; }
            set
            {
                // The unchanged check comes before the null check. A null assignment throws unless
                // the current value already compares equal to null.
                if (value == this.LnpPort) return;
                if (value == null)
                    throw new ArgumentNullException();
                this.lnpPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LnpPort"));
            }
        }

        /// <summary>Gets or sets the second part of the Ipv4PortParameters message.</summary>
        public IpAddress Sa
        {
            get { return this.sa; }
            set
            {
                if (value == this.Sa) return;
                if (value == null)
                    throw new ArgumentNullException();
                this.sa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
            }
        }

        /// <summary>Gets or sets the third part of the Ipv4PortParameters message.</summary>
        public ulong Reserved
        {
            get { return this.reserved; }
            set
            {
                if (value == this.Reserved) return;
                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates which OLT this Ipv4PortParameters instance communicates with.
        /// </summary>
        /// <param name="olt">The new OLT object to communicate with.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Get

        /// <summary>
        /// Sends a GetIpv4PortParametersRequest.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetIpv4PortParametersRequest.
        /// </summary>
        public GetIpv4PortParametersRequest.SendResult TryGet()
        {
            // Call the GetIpv4PortParametersRequest object
            GetIpv4PortParametersRequest request = new GetIpv4PortParametersRequest();
            // The port is sent as the request's ID. SendResult throws IDFieldMismatchException
            // when the response names another port, so on success the assignment below carries an
            // equal value.
            request.LnpPort = this.LnpPort;
            GetIpv4PortParametersRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Record the message contents.
                this.LnpPort = result.Response.LnpPort;
                // The response objects are stored by reference, not cloned.
                this.Sa = result.Response.Sa;
                this.Reserved = result.Response.Reserved;
            }
            return result;
        }

        #endregion

        #region SetIpv4PortParametersRequest

        /// <summary>
        /// Sends a SetIpv4PortParametersRequest.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetIpv4PortParametersRequest.
        /// </summary>
        public SetIpv4PortParametersRequest.SendResult TrySet()
        {
            SetIpv4PortParametersRequest request = new SetIpv4PortParametersRequest();
            // The whole port setting is sent, including Reserved as it is held locally.
            request.LnpPort = this.LnpPort;
            request.Sa = this.Sa;
            request.Reserved = this.Reserved;
            SetIpv4PortParametersRequest.SendResult result = request.TrySend(this.olt);
            // After a successful Set, only LnpPort is taken from the response. Sa and Reserved
            // keep the values that were sent.
            if (result.IsSuccess)
            {
                this.LnpPort = result.Response.LnpPort;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Creates a new Ipv4PortParameters instance that is a deep-copy of the current instance.
        /// If an OLT was attached to the original, it is copied to the new instance as well.
        /// </summary>
        public Ipv4PortParametersUtil Clone()
        {
            // The connection is shared with the copy. The port and address objects are cloned, so
            // the copy can be changed independently.
            Ipv4PortParametersUtil newObj = new Ipv4PortParametersUtil(this.olt);
            newObj.LnpPort = this.LnpPort.Clone();
            newObj.Sa = this.Sa.Clone();
            newObj.Reserved = this.Reserved;
            return newObj;
        }

        // Right now we need to expose an explicit implementation of the ICloneable interface
        // because the Clone method has a type-safe overload, but ICloneable requires that the
        // method return an object of type System.Object. In future versions of .Net we will be able
        // to mark the type-safe overload as an override.
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Tests whether this Ipv4PortParameters instance contains the same information as the specified
        /// object of the same type.
        /// </summary>
        /// <param name="other">The other object to test.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(Ipv4PortParametersUtil other)
        {
            // The OLT connection is not part of equality; only the three message fields are
            // compared.
            if (other == null) return false;

            // Check for equality on all fields. Return false if there are any differences.
            if (!this.LnpPort.Equals(other.LnpPort)) return false;
            if (!this.Sa.Equals(other.Sa)) return false;
            if (!this.Reserved.Equals(other.Reserved)) return false;

            // If we got here, everything matched and so the objects are equal.
            return true;
        }

        /// <summary>
        /// Converts this Ipv4PortParameters object into a sequence of bytes, ready to be transmitted
        /// to an OLT.
        /// </summary>
        /// <param name="writer">A writer object to encode the message into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The order port, address, then an 8-byte ulong must match Unpack exactly.
            this.LnpPort.Pack(writer);
            this.Sa.Pack(writer);
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Initializes the Body portion of this message object from a sequence of bytes, such as one
        /// received from an OLT.
        /// </summary>
        /// <param name="reader">A reader object to decode the message from.</param>
        /// <exception cref="MessageUnpackException">There was a problem decoding an internal portion of the message.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in Pack's order. A failure is rethrown naming the field, and
            // earlier fields stay updated. The port and address decode into the instances already
            // held.
            try { this.LnpPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LnpPort"); }
            try { this.Sa.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Sa"); }
            try { this.Reserved = reader.ReadUInt64(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }
        }

        #endregion
    }
}
