using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Server wants to stay with old authentication information.  It also gives the type of authentication information it wants.
    ///  Pass in the desired Authentication Type to confirm.  Contains element types and subelement instances required to represent a TELBEZO ONU Auth Request Info Nak
    ///  This type of parameter is usually the child of a list, in which case the standard container elements are ignored and only the data is used.
    /// </summary>
    public class TelbezoOnuAuthRequestInfoNak : TelbezoOnuAuthRequestInfo, IEquatable<TelbezoOnuAuthRequestInfoNak>
    {
        /// <summary>
        /// Constructs an object copy of the structure's parameters.  Sets all primitives to their most sensable defaults and defaults object fields to new instances.
        /// </summary>
        public TelbezoOnuAuthRequestInfoNak()
            : base()
        {
            // Starts as enum value 0, whether or not 0 is a named member.
            this.desiredAuthenticationType = 0;
            // Sets the base field directly because this class's Type setter stores nothing.
            base.Type = TelbezoOnuAuthenticationType.Nak;
        }

        /// <summary>
        /// Constructs a copy of the structure parameters with the specified values.  Used for easier declaration of the structures, particularly
        ///  when trying to avoid copy-paste of the parameter declarations.  It is recommended you use this constructor if possible.
        /// </summary>
        /// <param name="desiredAuthenticationType">The type of authentication that is required to complete the request</param>
        public TelbezoOnuAuthRequestInfoNak(TelbezoOnuAuthenticationType desiredAuthenticationType)
			:this ()
        {
            this.DesiredAuthenticationType = desiredAuthenticationType;
        }

        private TelbezoOnuAuthenticationType desiredAuthenticationType;

        /// <summary>
        /// Accesses the value of DesiredAuthenticationType.
        /// </summary>
        public TelbezoOnuAuthenticationType DesiredAuthenticationType
        {
            get
            {
                return this.desiredAuthenticationType;
            }
            set
            {
                // Equal values raise no change event.
                if (value == this.DesiredAuthenticationType)
                {
                    // No Change, ignore.
                    return;
                }
                this.desiredAuthenticationType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DesiredAuthenticationType"));
            }
        }

        /// <summary>
        /// This accessor is inherited from the base structure type and cannot be changed from Nak.
        /// </summary>
        public override TelbezoOnuAuthenticationType Type
        {
            get
            {
                return base.Type;
            }
            set
            {
                // Nak is accepted but not stored, since the constructor already set it. Any other
                // value throws.
                if (value != TelbezoOnuAuthenticationType.Nak)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Nak");
                }
            }
        }

        #region IEquatable<TelbezoOnuAuthRequestInfoNak> Members

        /// <summary>
        /// Computes if the supplied TelbezoOnuAuthRequestInfoNak instance contains the same parameters as this instance.
        /// </summary>
        /// <param name="other">The TelbezoOnuAuthRequestInfoNak to compare to</param>
        /// <returns>True if the instances are the same</returns>
        public bool Equals(TelbezoOnuAuthRequestInfoNak other)
        {
            if (other == null) return false;
            // Compares the base fields plus the desired type.
            if (base.Equals(other) &&
                this.DesiredAuthenticationType == other.DesiredAuthenticationType)
            {
                return true;
            }

            return false;
        }

        #endregion
        #region IEquatable<TelbezoOnuAuthRequestInfo> Members

        /// <summary>
        /// Automatically called by TelbezoOnuAuthRequestInfo.Equals(TelbezoOnuAuthRequestInfo).  Implementation not intended for direct use.
        /// </summary>
        /// <param name="other">The TelbezoOnuAuthRequestInfo to compare to</param>
        /// <returns>True if the instances are the same</returns>
        public override bool Equals(TelbezoOnuAuthRequestInfo other)
        {
            // Subclasses pass the type test and are compared by this class's fields.
            return (other != null && (typeof(TelbezoOnuAuthRequestInfoNak).IsAssignableFrom(other.GetType())) && Equals((TelbezoOnuAuthRequestInfoNak)other));
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the structure's parameters and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Written as a single byte. An enum value above 255 would be truncated on the wire.
            writer.Write((byte)this.DesiredAuthenticationType);
        }
        #endregion
        #region ICloneable<TelbezoOnuAuthRequestInfoNak> Members

        /// <summary>
        /// Creates and returns a copy of the structure.
        /// </summary>
        /// <returns>The clone</returns>
        public TelbezoOnuAuthRequestInfoNak CloneSpecific()
        {
            // Type is not copied because the constructor sets it to Nak.
            return new TelbezoOnuAuthRequestInfoNak
            {
                    DesiredAuthenticationType = this.DesiredAuthenticationType,
            };
        }
        #endregion

        protected override int GetSpecificByteLength()
        {
            int numBytes = 0;
            // One byte for the desired type, which matches the byte cast in Pack.
            numBytes += 1;
            return numBytes;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Any byte value is cast to the enum unchecked, so values with no named member are
                // kept as they are.
                this.DesiredAuthenticationType = (TelbezoOnuAuthenticationType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DesiredAuthenticationType");
            }
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
