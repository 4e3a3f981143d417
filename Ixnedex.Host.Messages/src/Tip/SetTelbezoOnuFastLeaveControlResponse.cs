using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sets the configured TELBEZO ONU Fast Leave state on the OLT<BR/>
    /// </summary>
    public class SetTelbezoOnuFastLeaveControlResponse : PackableNotifyBase, IMessageResponse
    {
        #region Fields

        private MacAddress targetOnu;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new SetTelbezoOnuFastLeaveControlResponse instance.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlResponse()
        {
			// Starts with a non-null MAC so Pack, Unpack and Equals always have a value to use.
			targetOnu = new MacAddress();
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The MAC address of the ONU to alter fast leave settings on<BR/>
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                if( value == TargetOnu ) { return; }
                // Null is refused after the equality check, which keeps TargetOnu non-null.
                if( value == null ) { throw new ArgumentNullException(); }
                targetOnu = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "TargetOnu" ) );
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Gets the Ixnedex message ID of the <see cref="SetTelbezoOnuFastLeaveControlResponse"/>.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 426; } }

        #endregion

		
		#region IPackable<SetTelbezoOnuFastLeaveControlResponse> Members

        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        public bool Equals(SetTelbezoOnuFastLeaveControlResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // The reply holds only the ONU MAC, so equality depends on that alone.
            return TargetOnu.Equals(other.TargetOnu);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the structure into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the structure into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Parses a structure out of the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack the structure from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // A read failure is wrapped so the exception names the TargetOnu field.
            try
            {
                TargetOnu.Unpack( reader );
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu" );
            }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the structure once packed into a byte array.
        /// </summary>
        /// <returns>The length of the structure, in bytes, once packed into a byte array.</returns>
        public virtual int GetByteLength()
        {
            // Just the 6-byte MAC; the reply carries no state byte.
            int _length = 0;
			//TargetOnu
            _length += (6);
            return _length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the structure.
        /// </summary>
        /// <returns>A copy of the structure.</returns>
        public SetTelbezoOnuFastLeaveControlResponse Clone()
        {
            SetTelbezoOnuFastLeaveControlResponse _copy = new SetTelbezoOnuFastLeaveControlResponse();
            // The MAC is cloned so the copy does not share it with this response.
            _copy.TargetOnu = TargetOnu.Clone();
            return _copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        
    }
}
