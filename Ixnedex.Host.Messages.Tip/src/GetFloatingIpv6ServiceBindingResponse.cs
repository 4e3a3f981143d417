namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    /// <summary>
    /// Generated class for message 490.
    /// </summary>
    public sealed class GetFloatingIpv6ServiceBindingResponse
        : PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, IEquatable<GetFloatingIpv6ServiceBindingResponse>
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="GetFloatingIpv6ServiceBindingResponse"/> instance.
        /// </summary>
        public GetFloatingIpv6ServiceBindingResponse()
        {
            // Both fields start non-null, so the pack, compare and clone code can call into them
            // directly.
            this.duid = new Ixnedex.Host.Messages.Tip.Structures.Duid();
            this.clientAddr = new Utilities.Ipv6Address();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the Duid field.
        /// </summary>
        /// <value>The Duid.</value>
        public Ixnedex.Host.Messages.Tip.Structures.Duid Duid
        {
            get { return duid; }
            set
            {
                // The cast to object makes this a reference null check that ignores any ==
                // operator Duid may define. Duid is never null.
                if ((object)value == null) throw new ArgumentNullException();
                duid = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the ClientAddr field.
        /// </summary>
        /// <value>The client address.</value>
        public Utilities.Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                if (value == (Utilities.Ipv6Address)null) throw new ArgumentNullException();
                clientAddr = value;
            }
        }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 490; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Compares one instance of <see cref="GetFloatingIpv6ServiceBindingResponse"/> to another.
        /// </summary>
        /// <param name="other">The instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal, <c>false</c> if not.</returns>
        public bool Equals(GetFloatingIpv6ServiceBindingResponse other)
        {
            if ((object)other == null) return false;

            // Duid is compared first, then ClientAddr. Both must match.
            return
                Duid.Equals(other.Duid)
                && ClientAddr.Equals((object)other.ClientAddr)
            ;
        }

        /// <summary>
        /// Pack the instance on the <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The stream to write the instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Duid comes first on the wire, then the 16-byte address. Unpack must read in the same
            // order.
            Duid.Pack(writer);

            ClientAddr.Pack(writer);

        }

        /// <summary>
        /// Unpacks the instance from the <see cref="BinaryReader"/> stream.
        /// </summary>
        /// <param name="reader">The stream to read the instance from.</param>
        public override void Unpack(BinaryReader reader)
        {
            Duid.Unpack(reader);

            ClientAddr.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the byte representation of this instance.
        /// </summary>
        /// <returns>The length</returns>
        public int GetByteLength()
        {
            int length = 0;

            // The Duid reports its own size. For example, if it reports 14 bytes, the total is 14
            // + 16 = 30.
            length += Duid.GetByteLength();

            length += 16;

            return length;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new instance that is equal to this one.
        /// </summary>
        /// <returns>An instance of <see cref="GetFloatingIpv6ServiceBindingResponse"/>.</returns>
        public GetFloatingIpv6ServiceBindingResponse Clone()
        {
            GetFloatingIpv6ServiceBindingResponse clone = new GetFloatingIpv6ServiceBindingResponse();

            clone.Duid = Duid.Clone();
            clone.ClientAddr = ClientAddr.Clone();

            return clone;
        }

        /// <summary>
        /// Gets the corresponding request that you would expect from this response.
        /// </summary>
        /// <returns>A new instance of the corresponding request</returns>
        public SetFloatingIpv6ServiceBindingRequest ToSetRequest()
        {
            // The Set request gets clones of both fields. Editing the Set request therefore leaves
            // this response unchanged.
            SetFloatingIpv6ServiceBindingRequest request = new SetFloatingIpv6ServiceBindingRequest();

            request.Duid = Duid.Clone();
            request.ClientAddr = ClientAddr.Clone();

            return request;
        }
        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Fields

        #region duid
        private Ixnedex.Host.Messages.Tip.Structures.Duid duid;
        #endregion
        #region clientAddr
        private Utilities.Ipv6Address clientAddr;
        #endregion
        #endregion
    }
}
