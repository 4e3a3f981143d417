using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using System;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// The GetTelbezoOnuClassificationRequest specialization for
    /// DeleteTelbezoOnuClassificationResponse. This object is not meant to be used directly
    /// except occasionally to assist with deserialization.
    /// </summary>
    public class GetTelbezoOnuClassificationRequestBase :
        PackableNotifyBase, System.IEquatable<GetTelbezoOnuClassificationRequestBase>
    {
        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Default GetTelbezoOnuClassificationRequestBase constructor
        /// </summary>
        public GetTelbezoOnuClassificationRequestBase()
        {
            this.targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Use-all parameter constructor
        /// </summary>
        public GetTelbezoOnuClassificationRequestBase(TelbezoOnuPortLabel targetPort) : this()
        {
            this.TargetPort = targetPort;
        }

        #region Field Accessors
        /// <summary>
        /// GetTelbezoOnuClassification request base field
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // An equal value returns early with no event; null is rejected only when it
                // differs from the current value.
                if (value == this.TargetPort)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.targetPort = value; // Validation
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        #endregion

        #region IEquatable<GetTelbezoOnuClassificationRequestBase> Members
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetTelbezoOnuClassificationRequestBase other)
        {
            if (other == null)
                return false;
            // Only the port label is compared, since it is the only field.
            return (this.TargetPort.Equals(other.TargetPort));
        }
        #endregion

        #region PackableBase Methods
        /// <summary>Packs this instance into a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write this value into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed form is just the port label, which GetByteLength counts as 8 bytes.
            this.TargetPort.Pack(writer);
        }

        /// <summary>Unpacks a BinaryReader into this instance.</summary>
        /// <param name="reader">The BinaryReader to read a value from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// GetByteLength method
        /// </summary>
        /// <returns>The Length of the packed object</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Must match the packed size of TelbezoOnuPortLabel, the same 8 bytes used in
            // GetTelbezoOnuClassificationResponseBase.
            length += 8; // TargetPort
            return length;
        }
        #endregion
    }
}
