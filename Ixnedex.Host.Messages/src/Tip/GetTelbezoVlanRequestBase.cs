using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Tip message GetTelbezoVlan request base.
    /// </summary>
    public class GetTelbezoVlanRequestBase : PackableNotifyBase, IEquatable<GetTelbezoVlanRequestBase>
    {

        /// <summary>
        /// Storage for the <see cref="TargetPort"/> property.
        /// </summary>
        private Structures.TelbezoOnuPortLabelBase targetPort;

        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="GetTelbezoVlanRequestBase"/> class.
        /// </summary>
        public GetTelbezoVlanRequestBase()
        {
            // The default label keeps TargetPort non-null, so a new instance can be packed or
            // compared before anything is assigned.
            targetPort = new Structures.TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="GetTelbezoVlanRequestBase"/> class.
        /// </summary>
        /// <param name="targetPort">The targetPort to set this message to.</param>
        public GetTelbezoVlanRequestBase( 
                Structures.TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            // This goes through the setter, so a null argument throws ArgumentNullException.
            TargetPort = targetPort;
        }

#region Fields Properties

        /// <summary>
        ///   Gets or sets the targetPort for this message.
        /// </summary>
        public Structures.TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // don't replace the object if the values are the same.
                if ((object)value == (object)TargetPort) { return; }

                // Assigning the current instance returns before this check without raising
                // PropertyChanged. A null value is rejected, so the getter never returns null.
                if ((object)value == null) { throw new ArgumentNullException(); }

                targetPort = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion

#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(GetTelbezoVlanRequestBase other)
        {
            if ((object)other == null) { return false; }

            // The target port is the only field, so equality depends on it alone.
            return 
                TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The concrete label type comes from the stream through StaticUnpack, not from the
                // default object.
                TargetPort = Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                // Rethrown with "TargetPort" added to the failure path.
                throw new MessageUnpackException("TargetPort", exception.FailurePath);
            }
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // The length is the label's own length, which depends on the concrete label type.
            length += TargetPort.GetByteLength();

            return length;
        }

#endregion

    }
}
