/*
 * A multicast group entry whose body after the common 4-byte header is a single destination MAC
 * address. The constructor fixes the classifier to IdDa, and the LblType override keeps it there.
 * Pack writes the header through the base class and then Da, matching the order StaticUnpack and
 * UnpackClassifiedFields read. Clone and CloneSpecific build a new instance with a cloned Da.
 */
using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Classified structure field for a destination-only multicast group
	/// </summary>
	public sealed class TelbezoMulticastGroupDa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDa>
	{
		#region Private Data

		private MacAddress da;
		#endregion

		#region Construction

		public TelbezoMulticastGroupDa()
			:
			base()
		{
			this.da = new MacAddress();
			// Written through base.LblType because the override below never stores a value; this
			// is the only place the IdDa classifier is set.
			base.LblType = TelbezoMulticastLabelType.IdDa;
		}

		public TelbezoMulticastGroupDa(Byte length, UInt16 userVlan, MacAddress da)
			:
			this()
		{
			this.Length = length;
			this.UserVlan = userVlan;
			// Assigns through the Da setter, so a null da throws ArgumentNullException.
			this.Da = da;
		}

		#endregion

		#region Public Interface

		/// <summary>
		/// Gets or sets a value indicating the destination DA of the multicast group
		/// </summary>
		public MacAddress Da
		{
			get
			{
				return this.da;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.da = value;
			}
		}

		public override TelbezoMulticastLabelType LblType
		{
			get
			{
				return base.LblType;
			} 
			set
			{
				// The setter only validates: assigning IdDa, as StaticUnpack does with the value
				// it read, is accepted and changes nothing, while any other value throws.
				if ((Byte)(value) != (Byte)(TelbezoMulticastLabelType.IdDa))
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDa");
				}
			}
		}

		public Boolean Equals(TelbezoMulticastGroupDa other)
		{
			if (other == null)
			{
				return false;
			}

			return
				base.Equals(other) &&
				this.Da.Equals(other.Da);
		}

		/// <summary>
		/// Returns false for any object that is not a TelbezoMulticastGroupDa, so objects of different
		/// subtypes never compare equal.
		/// </summary>
		public override Boolean Equals(TelbezoMulticastGroupBase other)
		{
			if ((other == null) || (typeof(TelbezoMulticastGroupDa).IsAssignableFrom(other.GetType()) == false))
			{
				return false;
			}
			return this.Equals((TelbezoMulticastGroupDa)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			this.Da.Pack(writer);
		}

		/// <summary>
		/// LblType is not copied because the new instance's constructor has already set it to IdDa.
		/// </summary>
		public TelbezoMulticastGroupDa CloneSpecific()
		{
			TelbezoMulticastGroupDa other = new TelbezoMulticastGroupDa();
			other.Length = this.Length;

			other.UserVlan = this.UserVlan;

			other.Da = this.Da.Clone();

			return other;
		}

		protected override Int32 GetSpecificByteLength()
		{
			Int32 bytes = 0;
			// Counts only the 6 bytes of Da; the 4-byte header is added by the base class's
			// GetByteLength.
			bytes += 6;

			return bytes;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// Reads into the existing Da in place. The header has already been read by
			// UnpackCommonFields or StaticUnpack, so the reader must be positioned at the address.
			this.Da.Unpack(reader);
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
	}
}
