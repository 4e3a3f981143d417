using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack/Unpack base class for FMC GetOnuDownstreamBroadcastQueueRequest messages.
    /// </summary>
    public class GetOnuDownstreamBroadcastQueueRequestBase : PackableNotifyBase, IEquatable<GetOnuDownstreamBroadcastQueueRequestBase>
    {
        #region Private backing value declarations

        private MacAddress onuMac;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of the GetOnuDownstreamBroadcastQueueRequestBase object.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequestBase()
        {
            // Starts from a fresh MAC so that Pack and Equals never see null.
            this.onuMac = new MacAddress();
        }

        /// <summary>
        /// Create a new instance of the GetOnuDownstreamBroadcastQueueRequestBase object.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequestBase(MacAddress onuMac)
            : this()
        {
            // Assigns through the property so that a null MAC is rejected.
            this.OnuMac = onuMac;
        }

        #endregion

        #region Public member accessor functions

        /// <summary>
        /// Gets or sets the OnuMac member.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // The same instance is a no-op with no change event; null is rejected after this
                // check.
                if (value == this.OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        #endregion

        #region IEquatable<GetOnuDownstreamBroadcastQueueRequestBase> Members

        /// <summary>
        /// Compare this GetOnuDownstreamBroadcastQueueRequestBase to another.
        /// </summary>
        /// <param name="other">The GetOnuDownstreamBroadcastQueueRequestBase to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(GetOnuDownstreamBroadcastQueueRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.OnuMac.Equals(other.OnuMac));

        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the GetOnuDownstreamBroadcastQueueRequestBase to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the GetOnuDownstreamBroadcastQueueRequestBase from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack OnuMac
            try
            {
                // Unpacks into the existing MAC instance in place.
                this.OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
            #endregion Unpack OnuMac
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the GetOnuDownstreamBroadcastQueueRequestBase when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // A MAC address is always 6 bytes; this must match what MacAddress.Pack writes.
            length += 6;

            return length;
        }

        #endregion
    }
}
