using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack/Unpack base class for Unicast Discovery GetUnicastDiscoveryLinkMacsRequest messages.
    /// </summary>
    public class GetUnicastDiscoveryLinkMacsRequestBase : PackableNotifyBase, IEquatable<GetUnicastDiscoveryLinkMacsRequestBase>
    {
        #region Private backing value declarations

        /// <summary>
        /// The port label is the whole body of this message, both when packed and when used to
        /// compare two instances.
        /// </summary>
        private PortLabel oltEponPort;
        

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of the GetUnicastDiscoveryLinkMacsRequestBase object.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsRequestBase()
        {
            // Starts from a fresh label so that Pack and Unpack never work on null, even before a
            // caller sets a port.
            this.oltEponPort = new PortLabel();
        }

        /// <summary>
        /// Create a new instance of the GetUnicastDiscoveryLinkMacsRequestBase object.
        /// </summary>
        public GetUnicastDiscoveryLinkMacsRequestBase(PortLabel oltEponPort)
            : this()
        {
            // Assigns through the property so that a null port throws at construction instead of
            // failing later in Pack.
            this.OltEponPort = oltEponPort;
        }

        #endregion

        #region Public member accessor functions

        /// <summary>
        /// Gets or sets the OltEponPort member.
        /// </summary>
        public PortLabel OltEponPort
        {
            get { return this.oltEponPort; }
            set
            {
                // Assigning the same instance again is a no-op and raises no change event; this
                // check comes before the null check, so repeated assignments stay quiet.
                if (value == this.OltEponPort)
                {
                    return;
                }

                if (value == null)
                {
                    // A null port would make Pack, Equals and GetByteLength fail, so it is
                    // rejected here.
                    throw new ArgumentNullException();
                }

                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }



        #endregion

        #region IEquatable<GetUnicastDiscoveryLinkMacsRequestBase> Members

        /// <summary>
        /// Compare this GetUnicastDiscoveryLinkMacsRequestBase to another.
        /// </summary>
        /// <param name="other">The GetUnicastDiscoveryLinkMacsRequestBase to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(GetUnicastDiscoveryLinkMacsRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality depends only on the port label, which is the identifying field of the
            // message.
            return (this.OltEponPort.Equals(other.OltEponPort));
            
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the GetUnicastDiscoveryLinkMacsRequestBase to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the GetUnicastDiscoveryLinkMacsRequestBase from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack OltEponPort
            try
            {
                // Unpacks into the existing label instance, so subscribers already holding
                // OltEponPort see the new value without any change event.
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                // Replaces the underlying error with one that names the field, so a short or
                // malformed buffer can be traced to this part of the message.
                throw new MessageUnpackException("OltEponPort");
            }
            #endregion Unpack OltEponPort
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the GetUnicastDiscoveryLinkMacsRequestBase when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // The port label always takes 8 bytes on the wire; this must match what PortLabel.Pack
            // writes, or length-based framing will break.
            length += 8;

            return length;
        }

        #endregion
    }
}
