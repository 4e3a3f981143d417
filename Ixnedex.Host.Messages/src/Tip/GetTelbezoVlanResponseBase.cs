using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Tip message GetTelbezoVlan reponse base.
    /// </summary>
    public class GetTelbezoVlanResponseBase : PackableNotifyBase, IEquatable<GetTelbezoVlanResponseBase>
    {

        /// <summary>
        /// Storage for the <see cref="TargetPort"/> property.
        /// </summary>
        private Structures.TelbezoOnuPortLabelBase targetPort;

        /// <summary>
        /// Storage for the <see cref="Config"/> property.
        /// </summary>
        private Structures.TelbezoOnuPortVlanTlv config;

        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="GetTelbezoVlanResponseBase"/> class.
        /// </summary>
        public GetTelbezoVlanResponseBase()
        {
            // Defaults keep both fields non-null, so Pack, Equals and GetByteLength work on a new
            // instance; the setters never accept null after this.
            targetPort = new Structures.TelbezoOnuPortLabel21();
            config = new Structures.TelbezoOnuPortVlanUnknown();
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="GetTelbezoVlanResponseBase"/> class.
        /// </summary>
        /// <param name="targetPort">The targetPort to set this message to.</param>
        /// <param name="config">The config to set this message to.</param>
        public GetTelbezoVlanResponseBase( 
                Structures.TelbezoOnuPortLabelBase targetPort,
                Structures.TelbezoOnuPortVlanTlv config)
            : this()
        {
            // These go through the setters, so a null argument throws ArgumentNullException even
            // though the defaults were already set.
            TargetPort = targetPort;
            Config = config;
        }

#region Fields Properties

        /// <summary>
        ///   Gets or sets the targetPort for this message.
        /// </summary>
        public Structures.TelbezoOnuPortLabelBase TargetPort
        {
            // The getter never returns null: the field starts non-null and the setter rejects
            // null.
            get { return targetPort; }
            set
            {
                // don't replace the object if the values are the same.
                if ((object)value == (object)TargetPort) { return; }

                // The reference check before this one means assigning the same instance returns
                // early without raising PropertyChanged. Only a different, non-null object is
                // stored and raises the event.
                if ((object)value == null) { throw new ArgumentNullException(); }

                targetPort = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        /// <summary>
        ///   Gets or sets the config for this message.
        /// </summary>
        public Structures.TelbezoOnuPortVlanTlv Config
        {
            get { return config; }
            set
            {
                // don't replace the object if the values are the same.
                if ((object)value == (object)Config) { return; }

                // Same rule as TargetPort: an identical reference is a no-op and null is rejected.
                if ((object)value == null) { throw new ArgumentNullException(); }

                config = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Config"));
            }
        }
        #endregion

#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(GetTelbezoVlanResponseBase other)
        {
            if ((object)other == null) { return false; }

            // Both parts take part in equality, so two messages for the same port with different
            // VLAN settings are not equal.
            return 
                TargetPort.Equals(other.TargetPort) &&
                Config.Equals(other.Config);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The port label comes first and then the VLAN TLV; Unpack reads them back in that
            // order.
            TargetPort.Pack(writer);
            Config.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses the concrete label type, so the unpacked object can be a
                // different subclass from the TelbezoOnuPortLabel21 default.
                TargetPort = Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                // The error is rethrown with this field name added to the failure path, to show
                // which part of the message failed.
                throw new MessageUnpackException("TargetPort", exception.FailurePath);
            }
            try
            {
                // Read only after TargetPort has been read. If this step fails, TargetPort already
                // holds the new value.
                Config = Structures.TelbezoOnuPortVlanTlv.StaticUnpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException("Config", exception.FailurePath);
            }
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public virtual int GetByteLength()
        {
            // The total is the sum of both parts, whose sizes depend on the concrete label and TLV
            // types.
            int length = 0;

            length += TargetPort.GetByteLength();
            length += Config.GetByteLength();

            return length;
        }

#endregion

    }
}
