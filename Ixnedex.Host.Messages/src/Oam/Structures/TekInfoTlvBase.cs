namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
	using System.IO;
	using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

#region Meta TcnInfoTlv Type

	/// <summary>
	/// This type is used for pack/unpack by the meta-messages.  It should mirror distinct TLV class.
	/// </summary>
	public abstract class TekInfoTlvBase:PackableNotifyBase, ICustomType, ICloneable, IEquatable<TekInfoTlvBase>
	{

#region Fields

		///<summary>
		///Offset: 0 Length: 8 Type of the TLV
		///</summary>
		TekInfoTlvType type;

#endregion Fields


#region Virtual Abstract Methods

		/// <summary>
		/// Unpacks the field that are unique to this message (type, length excluded)
		/// </summary>
		protected abstract void UnpackClassifiedFields(BinaryReader reader);

		/// <summary>
		/// Deep copies this thing using MemberwiseClone then copying new copies of reference fields
		/// </summary>
		public abstract Object Clone();

		/// <summary>
		/// Retreives the size of the classified fields of this packet
		/// </summary>
		protected abstract int GetSpecificByteLength();

#endregion Virtual Abstract Methods


#region Constructors

        /// <summary>
        /// Every field in this class hase a default value, so no value checking is required
        /// </summary>
        public TekInfoTlvBase()
        {
            this.type = TekInfoTlvType.ExtensionsSupport;
        }

#endregion Constructors


#region Accessors

		/// <summary>
		/// Value for the Type Field.
		/// </summary>
		public virtual TekInfoTlvType Type
		{
			get
			{
				return this.type;
			}
			set
			{
				// Skips the change notification when the value is unchanged.
				if (value == this.Type) return;
				this.type = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Type"));
			}
		}

#endregion Accessors

#region IEquatable Members

		public virtual Boolean Equals(TekInfoTlvBase other)
		{
			// A null argument returns false here.
			if (!(other is TekInfoTlvBase)) return false;
			return this.Type.Equals(other.Type);
		}

#endregion IEquatable Members

#region Packing

		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write((byte)Type);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// The common type byte comes first on the wire, so it must be read before the
			// classified fields.
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}

		protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
		{
			try
			{
				this.Type =  (TekInfoTlvType)reader.ReadByte();
			}
			catch (Exception)
			{
				// Any read failure, such as end of stream, surfaces as an unpack error naming the
				// Type field.
				throw new MessageUnpackException("Type");
			}
		}
		/// <summary>
		/// Performs a full unpack, creating the TLV class that matches the type read
		/// </summary>
		public static TekInfoTlvBase StaticUnpack(BinaryReader reader)
		{
			TekInfoTlvType TekInfo = TekInfoTlvType.ExtensionsSupport;
			try
			{
				// The type byte is read before any record is created, because it decides which
				// record kind parses the rest of the stream.
				TekInfo = (TekInfoTlvType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Type");
			}

			switch(TekInfo)
			{
				case TekInfoTlvType.ExtensionsSupport:
				{
					TekInfoTlvExtensionsSupport tlv = new TekInfoTlvExtensionsSupport();
					tlv.Type = TekInfo;
					tlv.UnpackClassifiedFields(reader);
					return tlv;
				}
				// Type bytes with no matching kind still yield a record, and the byte read is kept
				// in its Type, rather than failing the whole unpack.
				default:
				{
					TekInfoTlvUnknown tlv = new TekInfoTlvUnknown();
					tlv.Type = TekInfo;
					tlv.UnpackClassifiedFields(reader);
					return tlv;
				}
			}
		}

#endregion Packing


#region Length Calculation

		protected int GetCommonByteLength()
		{
			int retVal = 0;
			retVal += 1;
			return retVal;
		}

		public int GetByteLength()
		{
			// For example, 4 classified bytes plus the 1 type byte gives 5.
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}

#endregion Length Calculation
	}

#endregion Meta TcnInfoTlv Type
}
