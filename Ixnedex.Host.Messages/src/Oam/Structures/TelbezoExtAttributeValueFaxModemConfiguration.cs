using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Wire layout after the classification fields: one width byte, then one byte for the T.38 mode
    /// and one for fax/modem control.
    /// </summary>
    [Descriptor(typeof(TelbezoExtAttributeValueFaxModemConfigurationDescriptor))]
    public class TelbezoExtAttributeValueFaxModemConfiguration : TelbezoExtAttributeValueBase , IEquatable<TelbezoExtAttributeValueFaxModemConfiguration>
    {
        #region Fields
		TelbezoVoiceT38Mode                         voiceT38Enable;
		TelbezoVoiceFaxModemControlMode             voiceFaxModemControl;
		/// <summary>
		/// Width byte from the last unpack or from the Width setter. A value of 128 or more marks
		/// both fields as absent.
		/// </summary>
		byte                                    widthCache;
		/// <summary>
		/// Starts empty, not null, so length calculations work before any Unpack.
		/// </summary>
		ReadOnlyCollection<byte>                unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        #endregion
        
        #region Constructors
        /// <summary>
        /// TelbezoExtAttributeValueFaxModemConfiguration default constructor
        /// </summary>
        public TelbezoExtAttributeValueFaxModemConfiguration()
        {
			voiceT38Enable = TelbezoVoiceT38Mode.Passthrough;
			voiceFaxModemControl = TelbezoVoiceFaxModemControlMode.Negotiation;
            // Goes through the overridden setter, which accepts only this one leaf value.
            Leaf = TelbezoLeafExtAttribute.FaxModemConfiguration;
        }
        
        /// <summary>
        /// TelbezoExtAttributeValueFaxModemConfiguration constructor
        /// </summary>
        public TelbezoExtAttributeValueFaxModemConfiguration(
			TelbezoVoiceT38Mode voiceT38Enable, 
			TelbezoVoiceFaxModemControlMode voiceFaxModemControl            
        ) : this()
        {
			VoiceT38Enable = voiceT38Enable;
			VoiceFaxModemControl = voiceFaxModemControl;
        }
        #endregion

        #region Properties
        /// <summary>
        /// VoiceT38Enable property
        /// </summary>
        public TelbezoVoiceT38Mode VoiceT38Enable
        {
            get { return voiceT38Enable; }
            set 
            {
                if(value == VoiceT38Enable)
                    return;
                voiceT38Enable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceT38Enable"));
            }
        }
        
        /// <summary>
        /// HasVoiceT38Enable property
        /// </summary>
        public bool HasVoiceT38Enable
        {
            get 
            {
				// Both Has* properties use this same test, so the two fields are present or absent
				// together.
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// VoiceFaxModemControl property
        /// </summary>
        public TelbezoVoiceFaxModemControlMode VoiceFaxModemControl
        {
            get { return voiceFaxModemControl; }
            set 
            {
                if(value == VoiceFaxModemControl)
                    return;
                voiceFaxModemControl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceFaxModemControl"));
            }
        }
        
        /// <summary>
        /// HasVoiceFaxModemControl property
        /// </summary>
        public bool HasVoiceFaxModemControl
        {
            get 
            {
				if(widthCache >= 128)
					return false;
                return true;
            }
        }
        
        /// <summary>
        /// Width property
        /// </summary>
		/// <remarks>
		/// This property is special.  When it is read from OR when Pack() or GetByteLength() are
		/// called, any unprocessed bytes are tacked on to the end of the packed bytes.  This is 
		/// used as a catch-all to let users of the library set Reserved bits.
		/// 
		/// On unpack, ConstrainedStream instances are used to ensure that no field reads past the
		/// end of the bytes for this leaf.
		/// </remarks>
        public byte Width
        {
            get 
			{
				// A cached width of 128 or more is returned without recomputing.
				if(widthCache >= 128)
					return widthCache;

				// With no extra bytes the width is 2: one byte for each enum field.
				int retval = 0;
				if(unparsedBytes != null)
					retval += unparsedBytes.Count;

				if(HasVoiceT38Enable)
					retval += sizeof(byte);
				if(HasVoiceFaxModemControl)
					retval += sizeof(byte);

				// A width byte cannot express more than 128 body bytes.
				if(retval > 128)
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

				// A full 128-byte body is encoded as 0.
				if(retval == 128)
					retval = 0;

				return (byte)retval;
			}
            set
			{
				widthCache = value;
			}
        }
        /// <summary>
        /// Leaf property
        /// </summary>
        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set 
			{
				// Only the fixed classifier value is accepted, and it is passed to the base.
				if(value != TelbezoLeafExtAttribute.FaxModemConfiguration)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from FaxModemConfiguration");
				base.Leaf = value;
			}
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Method to get the bytes that were unparsed during the last Unpack() call.
        /// </summary>
        public IList<byte> GetUnparsedBytes()
        {
			return unparsedBytes;
        }
        
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(TelbezoExtAttributeValueFaxModemConfiguration other)
        {
			if(other == null)
				return false;
			if(!base.Equals(other))
				return false;
			if(!VoiceT38Enable.Equals(other.VoiceT38Enable))
				return false;
			if(HasVoiceT38Enable != other.HasVoiceT38Enable)
				return false;
			if(!VoiceFaxModemControl.Equals(other.VoiceFaxModemControl))
				return false;
			if(HasVoiceFaxModemControl != other.HasVoiceFaxModemControl)
				return false;

			return true;
        }
        
        /// <summary>
        /// Sub-class implementation of IEquatable
        /// </summary>
        public override bool Equals(TelbezoExtAttributeValueBase other) 
        {
            // Subclass instances are accepted and compared as this type.
            return other != null && 
                typeof(TelbezoExtAttributeValueFaxModemConfiguration).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoExtAttributeValueFaxModemConfiguration)other);
        }


        /// <summary>
        /// Must be tied to a Stream instance already!
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			// call the ancestor to get the classification fields
			base.Pack(writer);
			// Width is written first so a reader can bound its reads of the fields that follow.
			writer.Write(Width);

			if(HasVoiceT38Enable)
				writer.Write((byte)VoiceT38Enable);

			if(HasVoiceFaxModemControl)
				writer.Write((byte)VoiceFaxModemControl);

			// Any bytes kept from the last unpack follow the known fields.
			if(unparsedBytes != null)
				foreach(byte b in unparsedBytes)
					writer.Write(b);

        }

        /// <summary>
        /// Returns a well-typed copy of this instance
        /// </summary>
        public TelbezoExtAttributeValueFaxModemConfiguration CloneSpecific()
        {
			// The default constructor sets the fixed leaf value before the fields are copied.
			TelbezoExtAttributeValueFaxModemConfiguration copy = new TelbezoExtAttributeValueFaxModemConfiguration();
            copy.VoiceT38Enable = VoiceT38Enable;
            copy.VoiceFaxModemControl = VoiceFaxModemControl;
            copy.widthCache = widthCache;
            copy.unparsedBytes = unparsedBytes;
			return copy;
        }
        
        protected override int GetSpecificByteLength()
        {
			int retval = 0;
			if(unparsedBytes != null)
				retval += unparsedBytes.Count;

			// calculate the width field's bytes
			++retval;

			if(HasVoiceT38Enable)
				++retval;
			if(HasVoiceFaxModemControl)
				++retval;

			return retval;
        }
        
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte tmpWidthCache = 0;
			try
			{
				tmpWidthCache = reader.ReadByte();

				Type readerType = reader.GetType();
				// Width 0 means 128 bytes, 1 to 127 that many, and 128 or more none, since no
				// field is read then.
				object[] args = new object[]{
                    new ConstrainedStream(reader.BaseStream, (uint)((tmpWidthCache == 0) ? 128 : (tmpWidthCache < 128 ? tmpWidthCache : 0)))};

				// Builds a new reader of the same runtime type over the limited stream, so that
				// type needs a constructor taking a single Stream.
				reader = (BinaryReader)Activator.CreateInstance(readerType, args);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Width");
            }
            // Set only after the width read succeeds, because both Has* checks depend on it.
            widthCache = tmpWidthCache;

			try
			{
				if(HasVoiceT38Enable)
					VoiceT38Enable = (TelbezoVoiceT38Mode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("VoiceT38Enable");
            }

			try
			{
				if(HasVoiceFaxModemControl)
					VoiceFaxModemControl = (TelbezoVoiceFaxModemControlMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("VoiceFaxModemControl");
            }

			// Bytes left after the two fields are kept and count toward Width and the byte length.
			unparsedBytes = new ReadOnlyCollection<byte>(
				reader.ReadBytes(
					(int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
        
        public override object Clone() 
        {
            return CloneSpecific();
        }

        #endregion
    }
}
