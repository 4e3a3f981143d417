using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Persistent helper that deletes one static link registration by MAC over its OLT connection.
    /// </summary>
    public class DeleteStaticLinkRegistrationUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<DeleteStaticLinkRegistrationUtil>
    {
        #region Creators

        /// <summary>
        /// Initializes the container with default values for non-commented values.
        /// </summary>
        /// <param name="olt">The OLT connection around which to initialize.</param>
        public DeleteStaticLinkRegistrationUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection may be null here; it must be set before TryDelete is called.
            this.ReInitializeOltConnection(olt);
            this.linkMac = new MacAddress();
        }

        /// <summary>
        /// Initializes the container with default values.
        /// </summary>
        public DeleteStaticLinkRegistrationUtil()
            : this((OltCommunicationLib.OltCommunication)null)
        {
        }

        #endregion

        #region Properties

        private MacAddress linkMac;
        /// <summary>
        /// Target logical link
        /// </summary>
        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                if (value == LinkMac) return;
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.linkMac = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
            }
        }

        #endregion

        #region Manual symbols

        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// Changes the OLT connection used.
        /// </summary>
        /// <param name="olt">The OLT to sync to.</param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Syncs to the OLT. An exception will be thrown if the operation fails.
        /// </summary>
        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Syncs to the OLT.
        /// </summary>
        public DeleteStaticLinkRegistrationRequest.SendResult TryDelete()
        {
            var request = new DeleteStaticLinkRegistrationRequest();

            // The request holds the same MacAddress instance as this helper, not a copy.
            request.LinkMac = LinkMac;

            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // On success the echoed MAC replaces the local one. The SendResult check has
                // already proved it equal, so only the instance changes.
                this.LinkMac = result.Response.LinkMac;
            }

            return result;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified object container.
        /// </summary>
        /// <param name="other">The container to compare with this instance.</param>
        /// <returns>true if the value of the other parameter is identical (==) to this instance; otherwise, false.</returns>
        public bool Equals(DeleteStaticLinkRegistrationUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return this.LinkMac.Equals(other.LinkMac);
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationUtil clone.</returns>
        public DeleteStaticLinkRegistrationUtil Clone()
        {
            var result = new DeleteStaticLinkRegistrationUtil(this.olt);
            // The MAC is cloned, but the OLT connection is shared with the original.
            result.LinkMac = this.LinkMac.Clone();
            return result;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationUtil clone, as an object.</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the object into a binary writer stream.
        /// </summary>
        /// <param name="writer">The writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            LinkMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a binary reader stream.
        /// </summary>
        /// <param name="reader">The reader from which to unpack.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.LinkMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
        }

        #endregion
    }
}
