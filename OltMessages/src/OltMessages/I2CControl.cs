/*
 * Messages for ONU I2C access. A write carries the device address, the ONU MAC, a byte count and
 * the bytes. A read nests two parts: an I2cReadSend giving the device address, how many bytes to
 * read and the addresses, and an I2cReadRecieve for the returned count and bytes. The count fields
 * start at 1 to match the one-element arrays beside them, and nothing here keeps a count in step
 * when its array is replaced.
 */
namespace OltMessages {
	using Utilities;
	using AutoPacker;

	//==========================================================
	//  HostIfWriteOnuI2cDevice
	//==========================================================
	public class HostIfWriteOnuI2cDevice : AutoPackMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public byte i2cAddress;

		[MessageField(PackAttributes.Client)]
		public MacAddress onu = MacAddress.Default;

		/// <summary>
		/// Set this by hand whenever bytes is replaced; it is not derived from the array.
		/// </summary>
		[MessageField(PackAttributes.Client)]
		public ushort byteCount = 1;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public byte[] bytes = new byte[1];
		
		public HostIfWriteOnuI2cDevice() { SetType(MessageTypes.Set, MessageIds.WriteOnuI2CDevice); }
	}

	//==========================================================
	//  HostIfReadOnuI2cDevice
	//==========================================================
	public class I2cReadSend : AutoPacker.AutoPackable {
		[AutoPacker.MessageField(AutoPacker.PackAttributes.Client)]
		public byte i2cDeviceAddress;
		[AutoPacker.MessageField(AutoPacker.PackAttributes.Client)]
		public ushort bytesToRead;
		[AutoPacker.MessageField(AutoPacker.PackAttributes.Client | AutoPacker.PackAttributes.E16Bit)]
		public byte i2cAddressCount = 1;
		[AutoPacker.MessageField(AutoPacker.PackAttributes.Client)]
		public byte[] i2cAddresses = new byte[1];
	}

	public class I2cReadRecieve : AutoPacker.AutoPackable {
		[AutoPacker.MessageField(AutoPacker.PackAttributes.Client | AutoPacker.PackAttributes.E32Bit)]
		public ushort byteCount;
		[AutoPacker.MessageField(AutoPacker.PackAttributes.E8Bit)]
		public byte[] bytes = new byte[1];
	}

	/// <summary>
	/// Get-typed. Both the send and recieve parts are created up front, so neither is null when the
	/// message is first built.
	/// </summary>
	public class HostIfReadOnuI2cDevice : AutoPackMessage {
		[MessageField(PackAttributes.Client)]
		public MacAddress onu = MacAddress.Default;
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public I2cReadSend send = new I2cReadSend();
		[MessageField(PackAttributes.Client | PackAttributes.E8Bit)]
		public I2cReadRecieve recieve = new I2cReadRecieve();
		public HostIfReadOnuI2cDevice() { SetType(MessageTypes.Get, MessageIds.ReadOnuI2CDevice); }
	}
}
