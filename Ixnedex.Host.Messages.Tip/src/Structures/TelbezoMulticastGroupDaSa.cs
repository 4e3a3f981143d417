using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Classified structure field for a destination and source multicast group
	/// </summary>
	public sealed class TelbezoMulticastGroupDaSa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaSa>
	{
		#region Private Data

		private MacAddress da;
		private MacAddress sa;
		#endregion

		#region Construction

		public TelbezoMulticastGroupDaSa()
			:
			base()
		{
			this.da = new MacAddress();
			this.sa = new MacAddress();
			// Stores the type through base, because the overriding setter below only checks the
			// value and never saves it.
			base.LblType = TelbezoMulticastLabelType.IdDaSa;
		}

		public TelbezoMulticastGroupDaSa(Byte length, UInt16 userVlan, MacAddress da, MacAddress sa)
			:
			this()
		{
			this.Length = length;
			this.UserVlan = userVlan;
			this.Da = da;
			this.Sa = sa;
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

		/// <summary>
		/// Gets or sets a value indicating the source SA of the multicast group
		/// </summary>
		public MacAddress Sa
		{
			get
			{
				return this.sa;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.sa = value;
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
				// Any value other than IdDaSa throws; IdDaSa itself is accepted and changes
				// nothing.
				if (value != TelbezoMulticastLabelType.IdDaSa)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
				}
			}
		}

		public Boolean Equals(TelbezoMulticastGroupDaSa other)
		{
			if (other == null)
			{
				return false;
			}

			return
				base.Equals(other) &&
				this.Da.Equals(other.Da) &&
				this.Sa.Equals(other.Sa);
		}

		/// <summary>
		/// Objects that are not TelbezoMulticastGroupDaSa never compare equal to this one, even when
		/// their common header fields match.
		/// </summary>
		public override Boolean Equals(TelbezoMulticastGroupBase other)
		{
			if ((other == null) || (typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(other.GetType()) == false))
			{
				return false;
			}
			return this.Equals((TelbezoMulticastGroupDaSa)other);
		}

		/// <summary>
		/// Writes DA before SA; this order must match UnpackClassifiedFields and
		/// GetSpecificByteLength.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			this.Da.Pack(writer);
			this.Sa.Pack(writer);
		}

		/// <summary>
		/// Both MAC addresses are cloned, so the copy shares no MacAddress instances with the
		/// original.
		/// </summary>
		public TelbezoMulticastGroupDaSa CloneSpecific()
		{
			TelbezoMulticastGroupDaSa other = new TelbezoMulticastGroupDaSa();
			other.Length = this.Length;

			other.UserVlan = this.UserVlan;

			other.Da = this.Da.Clone();

			other.Sa = this.Sa.Clone();

			return other;
		}

		/// <summary>
		/// DA (6 bytes) plus SA (6 bytes) gives 12, so the whole label is 4 + 12 = 16 bytes.
		/// </summary>
		protected override Int32 GetSpecificByteLength()
		{
			Int32 bytes = 0;
			bytes += 6;

			bytes += 6;

			return bytes;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			this.Da.Unpack(reader);

			this.Sa.Unpack(reader);
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
	}
}
