using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Adjust Eoam TELBEZO Multicast groups (Add).
    /// </summary>
    public class AddTelbezoMulticastGroupsRequestBase : PackableNotifyBase, IEquatable<AddTelbezoMulticastGroupsRequestBase>
    {
        #region Field Declarations

        private TelbezoOnuPortLabelBase targetPort;
        private TelbezoMulticastGroupListBase groups;

        #endregion

        #region Constructors

        /// <summary>
        ///     Creates a new instance of this message.
        /// </summary>
        public AddTelbezoMulticastGroupsRequestBase()
            : base()
        {
            // Defaults keep both fields non-null, which Pack, Equals and GetByteLength depend on.
            this.targetPort = new TelbezoOnuPortLabel21();
            this.groups = new TelbezoMulticastGroupListUnknown();
        }

        /// <summary>
        ///     Creates a new instance of this message based on the contents of another instance.
        /// </summary>
        public AddTelbezoMulticastGroupsRequestBase(TelbezoOnuPortLabelBase targetPort, TelbezoMulticastGroupListBase groups)
            : this()
        {
            this.TargetPort = targetPort;
            this.Groups = groups;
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
                // Reference comparison only; a null value reaches the throw below only when the
                // current value is not null, which the constructor ensures.
                if (value == this.TargetPort) return;
                if (value == null) throw new ArgumentNullException();
                this.targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.TargetPort)));
            }
        }

        /// <summary>
        ///     Gets or sets the groups field.
        /// </summary>
        public TelbezoMulticastGroupListBase Groups
        {
            get { return this.groups; }
            set
            {
                if (value == this.Groups) return;
                if (value == null) throw new ArgumentNullException();
                this.groups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(PropertyNameMacros.GetPropertyName(() => this.Groups)));
            }
        }

        #endregion

        #region IEquatable<AddTelbezoMulticastGroupsRequestBase> Implementation

        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(AddTelbezoMulticastGroupsRequestBase other)
        {
            if ((object)other == null) return false;
            return (this.TargetPort.Equals(other.TargetPort) &&
                    this.Groups.Equals(other.Groups));
        }

        #endregion

        #region IBytePackable and IPackable Methods

        /// <summary>
        ///     Packs this request into the byte buffer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the target port followed by the group list; Unpack and GetByteLength
            // must follow the same order.
            this.TargetPort.Pack(writer);
            this.Groups.Pack(writer);
        }

        /// <summary>
        ///     Populates this request from the byte buffer
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses the concrete label type from the stream, so the property
                // may end up holding a different subclass than the default.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped; other exceptions pass through unchanged.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try
            {
                this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Groups", ex.FailurePath);
            }
        }

    
        /// <summary>
        ///     Gets the length of the fields in this class in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Total length is the port label size plus the group list size, each reported by its
            // own concrete type.
            Int32 length = 0;

            length += this.TargetPort.GetByteLength();
            length += this.Groups.GetByteLength();
            
            return length;
        }

        #endregion
    }
}
