using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using OltCommunicationLib.Exceptions;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for Get TELBEZO ONU Port Multicast Groups Max Request and Set TELBEZO ONU Port Multicast Groups Max Response
    /// </summary>
    public class GetTelbezoOnuPortMulticastGroupsMaxRequestBase : PackableNotifyBase, IEquatable<GetTelbezoOnuPortMulticastGroupsMaxRequestBase>
    {
        #region Properties
        /// <summary>
        /// Never null: the default constructor creates a label and the setter rejects null, so
        /// Pack, Unpack and Equals can dereference it without checks.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetTelbezoOnuPortMulticastGroupsMaxRequestBase()
        {
            // The port label is created here so that Unpack has an instance to read into; Unpack
            // fills this object rather than replacing it.
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Value constructor
        /// </summary>
        public GetTelbezoOnuPortMulticastGroupsMaxRequestBase(TelbezoOnuPortLabel targetPort)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException even though
            // the default constructor already set a label.
            TargetPort = targetPort;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Target Port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // The reference comparison lets assigning the same instance skip both the null
                // check and the change notification; a different but equal label still raises
                // TargetPort.
                if (!ReferenceEquals(value, TargetPort))
                {
                    // The null check sits inside the reference test, so assigning null when the
                    // field already holds null cannot happen, because the field is never null.
                    if (value == null) throw new ArgumentNullException();
                    targetPort = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
                }
            }
        }
        #endregion

        #region IEquatable<GetTelbezoOnuPortMulticastGroupsMaxRequestBase> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(GetTelbezoOnuPortMulticastGroupsMaxRequestBase other)
        {
            if (other == null) return false;
            // Only the port label is compared, because this base type holds no other field.
            return TargetPort.Equals(other.TargetPort);
        }

        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the message instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The nested failure path is kept and "TargetPort" is added in front of it, so an
            // unpack error names the full field path.
            try { TargetPort.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
        }
        #endregion
        
        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public virtual int GetByteLength()
        {
            var length = 0;
            // A fixed 8 bytes is counted for the port label instead of asking the label for its
            // length; this has to match what TelbezoOnuPortLabel.Pack writes.
            length += 8; // TargetPort
            return length;
        }
        #endregion
    }
}
