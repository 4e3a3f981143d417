using System;
using System.ComponentModel;
using System.Dynamic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to represent TelbezoMxuSnmpParamsBase.
    /// </summary>
    public abstract class TelbezoMxuSnmpParamsBase 
	:
	PackableNotifyBase
	,ICustomType
	, IBytePackable
	, IPackable
	, IHasByteLength
	, ICloneable
	, IEquatable<TelbezoMxuSnmpParamsBase>
	{
	   #region Fields

		private TelbezoMxuSnmpParamsWidth width;

	#endregion
		#region Constructors

		/// <summary>
		/// Default Constructor.  Allocates any necessary space, and assigns default values.
		/// </summary>
		public TelbezoMxuSnmpParamsBase()
		:base()
		{
		   // Width stays 0 for a default-built instance; StaticUnpack sets it to the width read
		   // from the wire.
		   this.width = (TelbezoMxuSnmpParamsWidth)0;

		}


		#endregion


	#region Members

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		public virtual TelbezoMxuSnmpParamsWidth Width
		{
			get { return this.width; }
			set
			{
				if (value == this.Width)
				{
					return;
				}

				this.width = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Width"));
			}
		}
		#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public  virtual bool Equals(TelbezoMxuSnmpParamsBase other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Width.Equals(other.Width))
				return true;
			return false;
		}

	#endregion


	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoMxuSnmpParamsBase.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The only common field is the 1-byte width, which selects the subclass layout on
			// unpack.
			writer.Write((byte)this.Width);
		}

		/// <summary>
		/// Unpacks a TelbezoMxuSnmpParamsBase.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unlike the management object there is no length byte, so reader is not constrained
			// here.
			this.UnpackCommonFields(ref reader);

			this.UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// Unpacks the base class of the TelbezoMxuSnmpParamsBase.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try
			{
				this.Width = (TelbezoMxuSnmpParamsWidth)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Width");
			}
		}

		/// <summary>
		/// Static factory method to unpack a TelbezoMxuSnmpParamsBase.
		/// </summary>
		public static TelbezoMxuSnmpParamsBase StaticUnpack(BinaryReader reader)
		{
			TelbezoMxuSnmpParamsWidth width = (TelbezoMxuSnmpParamsWidth)0;
			try
			{
				width = (TelbezoMxuSnmpParamsWidth)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Width");
			}
			// The width byte picks the subclass, and any width not matched falls through to the
			// Unknown structure.
			if(width == TelbezoMxuSnmpParamsWidth.IPv4)
			{
				// Width IPv4
				var tmpStructure = new	TelbezoMxuSnmpParamsIPv4();
				// Unpack is meant to unpack the base class.
				tmpStructure.Width = width;
				// The subclass reads from the same unconstrained reader, directly after the width
				// byte.
				tmpStructure.UnpackClassifiedFields(reader);
				return tmpStructure;
			}

			if(width == TelbezoMxuSnmpParamsWidth.IPv6)
			{
				// Width IPv6
				var tmpStructure = new	TelbezoMxuSnmpParamsIPv6();
				// Unpack is meant to unpack the base class.
				tmpStructure.Width = width;
				tmpStructure.UnpackClassifiedFields(reader);
				return tmpStructure;
			}

			var tmpStructureUnknown = new TelbezoMxuSnmpParamsUnknown();

			// Unpack is meant to unpack the base class.
			tmpStructureUnknown.Width = width;

			tmpStructureUnknown.UnpackClassifiedFields(reader);

			return tmpStructureUnknown;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoMxuSnmpParamsBase (it's packed length).
		/// </summary>
		protected int GetCommonByteLength()
		{
			int length = 0;

			// 1 byte for the width.
			length += 1;

			return length;
		}

		/// <summary>
		/// Gets number of bytes.
		/// </summary>
		public int GetByteLength()
		{
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}
	
		/// <summary>
		/// Returns the number of bytes that make up this TelbezoMxuSnmpParamsBase (it's packed length).
		/// </summary>
		protected abstract int GetSpecificByteLength();

		/// <summary>
		/// Unpacks the fields specific to the derived structure.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		protected abstract void UnpackClassifiedFields(BinaryReader reader);

	#endregion

	#region ICloneable implementation

		/// <summary>
		/// Creates a copy of the TelbezoMxuSnmpParamsBase.
		/// </summary>
		public abstract object Clone();

	#endregion

	}
}
