using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Base class for classified multicast group structures
	/// </summary>
	public abstract class TelbezoMulticastGroupBase : PackableBase, ICustomType, IEquatable<TelbezoMulticastGroupBase>
	{
		#region Private Data

		/// <summary>
		/// Length is stored exactly as read or set and is never recomputed from the subtype's
		/// content.
		/// </summary>
		private Byte length;
		private TelbezoMulticastLabelType lblType;
		private UInt16 userVlan;
		#endregion

		#region Abstract Members

		/// <summary>
		/// Called only after the 4-byte common header has been read, so implementations begin
		/// reading at the subtype's own fields.
		/// </summary>
		protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);

		public abstract object Clone();

		protected abstract Int32 GetSpecificByteLength();

		#endregion

		#region Construction

		public TelbezoMulticastGroupBase()
		{
			this.length = 0;
			this.lblType = TelbezoMulticastLabelType.IdDa;
			this.userVlan = 0;
		}

		#endregion

		#region Public Interface

		/// <summary>
		/// Gets or sets a value indicating the length of the multicast label structure
		/// </summary>
		public Byte Length 
		{
			get
			{
				return this.length;
			}
			set
			{
				this.length = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the type of the multicast label structure
		/// </summary>
		public virtual TelbezoMulticastLabelType LblType
		{
			get
			{
				return this.lblType;
			}
			set
			{
				this.lblType = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the destination user VLAN ID.
		/// </summary>
		public UInt16 UserVlan
		{
			get
			{
				return this.userVlan;
			}
			set
			{
				this.userVlan = value;
			}
		}

		public virtual Boolean Equals(TelbezoMulticastGroupBase other)
		{
			if (other == null)
			{
				return false;
			}

			return
				this.Length.Equals(other.Length) &&
				this.LblType.Equals(other.LblType) &&
				this.UserVlan.Equals(other.UserVlan);
		}

		/// <summary>
		/// The header is Length (1 byte), LblType (1 byte), then UserVlan (2 bytes); subclasses
		/// append their own fields after it.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(this.Length);

			writer.Write((Byte)(this.LblType));

			writer.Write(this.UserVlan);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// The common header must come first because it sits ahead of the classified fields in
			// the stream.
			this.UnpackCommonFields(reader);

			this.UnpackClassifiedFields(reader);
		}

		protected void UnpackCommonFields(System.IO.BinaryReader reader)
		{
			this.Length = reader.ReadByte();

			this.LblType = (TelbezoMulticastLabelType)(reader.ReadByte());

			this.UserVlan = reader.ReadUInt16();
		}

		/// <summary>
		/// Reads the 4-byte header, picks the subtype from LblType, then lets that subtype read the
		/// rest; unrecognised types become TelbezoMulticastGroupUnknown.
		/// </summary>
		public static TelbezoMulticastGroupBase StaticUnpack(System.IO.BinaryReader reader)
		{
			Byte length = new Byte();

			length = reader.ReadByte();
			TelbezoMulticastLabelType lblType = new TelbezoMulticastLabelType();

			lblType = (TelbezoMulticastLabelType)(reader.ReadByte());
			UInt16 userVlan = new UInt16();

			userVlan = reader.ReadUInt16();

			if ((Byte)(lblType) == (Byte)(TelbezoMulticastLabelType.IdDa))
			{
				TelbezoMulticastGroupDa retVal = new TelbezoMulticastGroupDa();
				retVal.Length = length;
				// Each subtype's LblType setter throws if the value does not match its own type,
				// so setting the label type that selected it always succeeds.
				retVal.LblType = lblType;
				retVal.UserVlan = userVlan;
				retVal.UnpackClassifiedFields(reader);
				return retVal;
			}

			if (lblType == TelbezoMulticastLabelType.IdDaVid)
			{
				TelbezoMulticastGroupDaVid retVal = new TelbezoMulticastGroupDaVid();
				retVal.Length = length;
				retVal.LblType = lblType;
				retVal.UserVlan = userVlan;
				retVal.UnpackClassifiedFields(reader);
				return retVal;
			}

			if (lblType == TelbezoMulticastLabelType.IdDaSa)
			{
				TelbezoMulticastGroupDaSa retVal = new TelbezoMulticastGroupDaSa();
				retVal.Length = length;
				retVal.LblType = lblType;
				retVal.UserVlan = userVlan;
				retVal.UnpackClassifiedFields(reader);
				return retVal;
			}

			// The fallback keeps decoding going for label types that have no dedicated class.
			TelbezoMulticastGroupUnknown unknown = new TelbezoMulticastGroupUnknown();
			unknown.Length = length;
			unknown.LblType = lblType;
			unknown.UserVlan = userVlan;
			unknown.UnpackClassifiedFields(reader);
			return unknown;
		}

		protected Int32 GetCommonByteLength()
		{
			Int32 bytes = 0;

			bytes += sizeof(System.Byte);

			// One byte for LblType, which is packed as a single byte.
			bytes += 1;

			bytes += sizeof(System.UInt16);

			return bytes;
		}

		/// <summary>
		/// For example, TelbezoMulticastGroupDa is 4 + 6 = 10 bytes and TelbezoMulticastGroupDaSa is 4 + 12
		/// = 16 bytes.
		/// </summary>
		public Int32 GetByteLength()
		{
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}

		#endregion
	}
}
