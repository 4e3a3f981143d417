using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get/Set ONU PHY Addressable MDIO
	/// </summary>
	public class GetOnuPhyAddressableMdioRequestBase : PackableNotifyBase, IEquatable<GetOnuPhyAddressableMdioRequestBase>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GetOnuPhyAddressableMdioRequestBase() : base()
		{
			// A fresh address is made here so Onu is never null, because Pack and Unpack call into
			// it directly.
			this.onu = new MacAddress();
			this.phyAddr = 0;
			this.reg = 0;
		}
		#endregion
		#region Full Constructor
		/// <summary>
		/// Fully parameterized constructor.
		/// </summary>
		/// <param name="onu">Onu.</param>
		/// <param name="phyAddr">PhyAddr.</param>
		/// <param name="reg">Reg.</param>
		public GetOnuPhyAddressableMdioRequestBase(MacAddress onu, byte phyAddr, UInt16 reg) : this()
		{
			Onu = onu;
			PhyAddr = phyAddr;
			Reg = reg;
		}
		#endregion
		#endregion

		#region Member Variables
		private MacAddress onu;
		private byte phyAddr;
		private UInt16 reg;
		#endregion

		#region Public Properties
		/// <summary>
		/// specifies the device mac address where the MDIO register is accessed.
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// A value equal to the current one returns early, so no change event fires; for
				// Onu this also lets a null pass when the field is null, though the constructor
				// never leaves it null.
				if(value == this.Onu)
				{
					return;
				}
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				this.onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		/// <summary>
		/// specifies the 10G PHY Reg 1 Reg 42843 "PHY Addr[4:0]"
		/// </summary>
		public byte PhyAddr
		{
			get { return phyAddr; }
			set
			{
				if(value == this.PhyAddr)
				{
					return;
				}
				this.phyAddr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PhyAddr"));
			}
		}
		/// <summary>
		/// specifies the MDIO register address.
		/// </summary>
		public UInt16 Reg
		{
			get { return reg; }
			set
			{
				if(value == this.Reg)
				{
					return;
				}
				this.reg = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
			}
		}
		#endregion

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetOnuPhyAddressableMdioRequestBase other)
		{
			if(other == null)
			{
				return false;
			}
			// Fields are compared in wire order and the first mismatch ends the test.
			if(Onu.Equals(other.Onu))
			{
				if(PhyAddr.Equals(other.PhyAddr))
				{
					return Reg.Equals(other.Reg);
				}
			}
			return false;
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Onu.Pack(writer);
			writer.Write(PhyAddr);
			// BinaryWriter writes the UInt16 little-endian, in 2 bytes.
			writer.Write(Reg);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Each field has its own try block so that MessageUnpackException names the field
				// that failed, for example on a stream that ends too early.
				Onu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Onu");
			}
			try
			{
				// Going through the property raises PropertyChanged for each field whose value
				// changes.
				PhyAddr = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("PhyAddr");
			}
			try
			{
				Reg = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Reg");
			}
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			// 6 bytes for Onu, 1 for PhyAddr, 2 for Reg: 9 in all, which must match Pack.
			bytes += 6;
			bytes += 1;
			bytes += 2;
			return bytes;
		}
	}
}
