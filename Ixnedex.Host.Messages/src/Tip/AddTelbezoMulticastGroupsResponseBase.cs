using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Adjust Eoam TELBEZO Multicast groups (Add) response.
    /// </summary>
    public class AddTelbezoMulticastGroupsResponseBase : PackableNotifyBase, IEquatable<AddTelbezoMulticastGroupsResponseBase>
    {
        #region Field Declarations

        private TelbezoOnuPortLabelBase targetPort;

        #endregion

        #region Constructors

        /// <summary>
        ///     Creates a new instance of this message.
        /// </summary>
        public AddTelbezoMulticastGroupsResponseBase()
            : base()
        {
            // A default label keeps TargetPort non-null before Unpack runs.
            this.targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        ///     Creates a new instance of this message based on the contents of another instance.
        /// </summary>
        public AddTelbezoMulticastGroupsResponseBase(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the targetPort field.
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return this.targetPort; }
            set
            {
                if (value == this.TargetPort) return;
                if (value == null) throw new ArgumentNullException();
                this.targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.TargetPort)));
            }
        }

        #endregion

        #region IEquatable<AddTelbezoMulticastGroupsResponseBase> Implementation

        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(AddTelbezoMulticastGroupsResponseBase other)
        {
            if ((object)other == null) return false;
            // TargetPort is the only field in this response, so it decides equality on its own.
            return (this.TargetPort.Equals(other.TargetPort));
        }

        #endregion

        #region IBytePackable and IPackable Methods

        /// <summary>
        ///     Packs this response into the byte buffer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The reply carries only the port label, and this must be the same layout the request
            // starts with so the ID fields can be compared.
            this.TargetPort.Pack(writer);
        }

        /// <summary>
        ///     Populates this response from the byte buffer
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The concrete label type is chosen from the stream by StaticUnpack, not from the
                // default set in the constructor.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }

    
        /// <summary>
        ///     Gets the length of the fields in this class in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            Int32 length = 0;

            length += this.TargetPort.GetByteLength();
            
            return length;
        }

        #endregion
    }
}
