using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Part Definition
	/// <summary>
	/// Holds the alternative VLAN ethertype and its direction flags, shared by the get response and
	/// the set request so both pack the same four bytes.
	/// </summary>
	public class GetAdditionalVlanEthertypeResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetAdditionalVlanEthertypeResponseBase>
	{
		private ushort altEthType;
		private bool useUp;
		private bool useDown;

		public GetAdditionalVlanEthertypeResponseBase()
		{
			altEthType = default(ushort);
			useUp = default(bool);
			useDown = default(bool);
		}

		public GetAdditionalVlanEthertypeResponseBase(
				ushort AltEthType,
				bool UseUp,
				bool UseDown
				)
				: this()
		{
				this.AltEthType = AltEthType;
				this.UseUp = UseUp;
				this.UseDown = UseDown;
		}


		/// <summary>
		/// Alternative Ethertype to use instead of the default 0x8100, range = 0...65535
		/// </summary>
		public ushort AltEthType
		{
			get
			{
				return this.altEthType;
			}
			set
			{
				// Only a real change raises PropertyChanged, so bound views are not refreshed for
				// a write of the same value.
				if (value == this.AltEthType)
				{
					return;
				}
			
				this.altEthType = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("AltEthType"));
			}
		}
		/// <summary>
		/// Set to True to use the Alternative Ethertype for upstream traffic instead of the default 0x8100, default = False
		/// </summary>
		public bool UseUp
		{
			get
			{
				return this.useUp;
			}
			set
			{
				if (value == this.UseUp)
				{
					return;
				}
			
				this.useUp = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("UseUp"));
			}
		}
		/// <summary>
		/// Set to True to use the Alternative Ethertype for downstream traffic instead of the default 0x8100, default = False
		/// </summary>
		public bool UseDown
		{
			get
			{
				return this.useDown;
			}
			set
			{
				if (value == this.UseDown)
				{
					return;
				}
			
				this.useDown = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("UseDown"));
			}
		}

		public bool Equals(GetAdditionalVlanEthertypeResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			// Equality compares field values, not references, so two separately built messages
			// with the same settings are equal.
			return
				this.AltEthType.Equals(other.AltEthType)
				&& this.UseUp.Equals(other.UseUp)
				&& this.UseDown.Equals(other.UseDown);
		
		}


		
		/// <summary>
		/// The wire order is AltEthType, UseUp, UseDown, and Unpack must read in the same order.
		/// BinaryWriter writes the ushort little-endian, and each bool as one byte.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			
			writer.Write(this.AltEthType);
			writer.Write(this.UseUp);
			writer.Write(this.UseDown);
			
		}

		/// <summary>
		/// Each field is read in its own try block so a short buffer reports the first field that
		/// could not be read.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.AltEthType = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AltEthType");
			}
			try
			{
				this.UseUp = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UseUp");
			}
			try
			{
				this.UseDown = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UseDown");
			}
		}
		/// <summary>
		/// This must match what Pack writes: 2 + 1 + 1 = 4 bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			// AltEthType is 16 bits
			length += 2;
			// UseUp is 8 bits
			++length;
			// UseDown is 8 bits
			++length;
			return length;
		}
	}
	#endregion
}
