using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to represent TelbezoOldManagementObjectBase.
    /// </summary>
   
    public abstract class TelbezoOldManagementObjectBase 
	:
	PackableNotifyBase
	,ICustomType
	, IBytePackable
	, IPackable
	, IHasByteLength
	, ICloneable
	, IEquatable<TelbezoOldManagementObjectBase>
	{
	   #region Fields

		private TelbezoLeafOldManagementObject leaf;
		/// <summary>
		/// Holds the length byte as read off the wire; a value of 128 or more makes Length report
		/// it back as is instead of computing it.
		/// </summary>
		protected byte lengthCache;
		/// <summary>
		/// Starts empty so that lengths and packing work before anything has been unpacked.
		/// </summary>
		protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

	#endregion
		#region Constructors

		/// <summary>
		/// Default Constructor.  Allocates any necessary space, and assigns default values.
		/// </summary>
		public TelbezoOldManagementObjectBase()
		:base()
		{
		   this.leaf = (TelbezoLeafOldManagementObject)0;

		}


		#endregion


	#region Members

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		public virtual TelbezoLeafOldManagementObject Leaf
		{
			get { return this.leaf; }
			set
			{
				if (value == this.Leaf)
				{
					return;
				}

				this.leaf = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
			}
		}

		/// <summary>
		/// Gets or sets the length of the structure's contents.
		/// </summary>
		public byte Length
		{
			get
			{
				// A cached wire value of 128 or more is returned unchanged, so an out-of-range
				// length read off the wire is written back as it was.
				if (this.lengthCache >= 128)
				{
					return this.lengthCache;
				}

				// Add in the length of unparsed bytes if necessary.
				int length = this.unparsedBytes.Count;
				// The content length counts unparsed bytes plus the subclass fields; the 3-byte
				// header is not included.
				length += this.GetSpecificByteLength();

				if (length > 128)
				{
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				}

				// A length of 128 does not fit the encoding, so it is written as 0; for example,
				// 128 content bytes give a Length of 0.
				return length == 128 ? (byte)0 : (byte)length;
			}
			set
			{
				this.lengthCache = value;
			}
		}
		#endregion

		#region Miscellaneous Methods.

		/// <summary>
		/// Gets the underlying unparsed data that was not unpacked.
		/// </summary>
		public IList<byte> GetUnparsedBytes()
		{
			return this.unparsedBytes;
		}

	#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public  virtual bool Equals(TelbezoOldManagementObjectBase other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Leaf.Equals(other.Leaf))
				return true;
			return false;
		}

	#endregion


	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoOldManagementObjectBase.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Header is a 2-byte leaf followed by the 1-byte Length; Length can throw if the
			// content exceeds 128 bytes.
			writer.Write((ushort)this.Leaf);

			writer.Write(this.Length);
		}

		/// <summary>
		/// Unpacks a TelbezoOldManagementObjectBase.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		public override void Unpack(BinaryReader reader)
		{
			// UnpackCommonFields swaps reader for one limited to this object's content, so the
			// subclass cannot read past it.
			this.UnpackCommonFields(ref reader);

			this.UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// Unpacks the base class of the TelbezoOldManagementObjectBase.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try
			{
				this.Leaf = (TelbezoLeafOldManagementObject)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Leaf");
			}

			byte tmpNotMemberLength = 0;

			try
			{
				tmpNotMemberLength = reader.ReadByte();
				// The wire length maps to a read limit: 0 means 128 bytes, 1 to 127 means that
				// many, and 128 or more means 0 bytes.
				reader = Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, tmpNotMemberLength != 0 ? (tmpNotMemberLength < 128 ? tmpNotMemberLength : 0U) : 128U) }) as BinaryReader;
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}

			// The raw wire byte is cached so Length and HasUnknown see what was received.
			this.lengthCache = tmpNotMemberLength;
		}

		/// <summary>
		/// Static factory method to unpack a TelbezoOldManagementObjectBase.
		/// </summary>
		public static TelbezoOldManagementObjectBase StaticUnpack(BinaryReader reader)
		{
			TelbezoLeafOldManagementObject leaf = (TelbezoLeafOldManagementObject)0;

			byte tmpNotMemberLength = 0;

			try
			{
				leaf = (TelbezoLeafOldManagementObject)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Leaf");
			}

			try
			{
				tmpNotMemberLength = reader.ReadByte();
				// Same length mapping as UnpackCommonFields; the leaf must be read first to choose
				// the subclass.
				reader = Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, tmpNotMemberLength != 0 ? (tmpNotMemberLength < 128 ? tmpNotMemberLength : 0U) : 128U) }) as BinaryReader;
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}
			if(leaf == TelbezoLeafOldManagementObject.Port)
			{
				// Leaf Port
				var tmpStructure = new	TelbezoOldManagementObjectPort();
				// Unpack is meant to unpack the base class.
				tmpStructure.Leaf = leaf;
				// The cache is set before UnpackClassifiedFields because the Unknown subclass
				// checks it to decide whether to read.
				tmpStructure.lengthCache = tmpNotMemberLength;
				tmpStructure.UnpackClassifiedFields(reader);
				return tmpStructure;
			}

			var tmpStructureUnknown = new TelbezoOldManagementObjectUnknown();

			// Unpack is meant to unpack the base class.
			tmpStructureUnknown.Leaf = leaf;
			tmpStructureUnknown.lengthCache = tmpNotMemberLength;

			tmpStructureUnknown.UnpackClassifiedFields(reader);

			return tmpStructureUnknown;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoOldManagementObjectBase (it's packed length).
		/// </summary>
		protected int GetCommonByteLength()
		{
			int length = 0;

			// Add in the length of unparsed bytes if necessary.
			length += this.unparsedBytes.Count;

			// 2 bytes for the leaf and 1 for the length byte, plus any unparsed bytes.
			length += 2;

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
		/// Returns the number of bytes that make up this TelbezoOldManagementObjectBase (it's packed length).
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
		/// Creates a copy of the TelbezoOldManagementObjectBase.
		/// </summary>
		public abstract object Clone();

	#endregion

	}
}
