using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Main Class

	/// <summary>
	/// The Upgrade ONU Firmware request message is sent to the OLT in order to program
	/// firmware images into the ONU non-volatile memory. The Upgrade ONU Firmware request
	/// shall be sent by the Host on an ‘as needed’ basis. The ONU protects itself from 
	/// being programmed with a firmware image that does not match the format and feature
	/// set. In the case of a failure on an ONU upgrade, the ONU dump flag in the Onu 
	/// Status Control message may be used to identify pertinent log files.
	/// 
	/// To properly upgrade the firmware for a an ONU, first retrieve the firmware
	/// version on the ONU by calling a GetOnuInstInfo request or a GetMgmtInfo request,
	/// and confirming that the version is properly formatted prior to programming, and
	/// different from the version currently stored on the device.
	/// </summary>
	public class UpgradeOnuFirmwareResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<UpgradeOnuFirmwareResponse>
	{
		#region Fields

		private MacAddress onuMac;
		private BoundedList<byte> tftpFrame;

		#endregion Fields

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the UpgradeOnuFirmwareResponse class.
		/// </summary>
		public UpgradeOnuFirmwareResponse()
		{
			onuMac = new MacAddress();
			// These are the same defaults as the request, so the setters' bound-matching check
			// passes when the util or a clone copies across.
			tftpFrame = new BoundedList<byte>();
		}

		#endregion Public Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the target ONU MAC address.
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				if (value == OnuMac)
					return;

				if (value == null)
					throw new ArgumentNullException();

				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		/// <summary>
		/// Gets or sets the TFTP frame bytes.
		/// </summary>
		public BoundedList<byte> TftpFrame
		{
			get { return tftpFrame; }
			set
			{
				if (ReferenceEquals(value, TftpFrame))
					return;

				if (ReferenceEquals(value, null))
					throw new ArgumentNullException();

				// The replacement list must have the same MinimumEntries and MaximumEntries as the
				// current list.
				if (value.MinimumEntries != tftpFrame.MinimumEntries || value.MaximumEntries != tftpFrame.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				tftpFrame = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
			}
		}

		/// <summary>
		/// Gets the message ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// This is the same ID as the request, so the pair is matched under message 20.
			get { return 20; }
		}

		#endregion Properties

		#region Public Methods

		public bool Equals(UpgradeOnuFirmwareResponse other)
		{
			if (other == null) return false;

			return OnuMac.Equals(other.OnuMac) && TftpFrame.EntriesEqual(other.TftpFrame);
		}

		/// <summary>
		/// Packs the structure to the specified BinaryWriter using the standard message byte format.
		/// </summary>
		/// <param name="writer">The writer to use for packing.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The layout mirrors the request: a 6-byte MAC, then the frame bytes up to the end of
			// the message.
			OnuMac.Pack(writer);
			for (int count = 0; count < TftpFrame.Count; ++count)
			{
				writer.Write(TftpFrame[count]);
			}
		}

		/// <summary>
		/// Unpacks the structure from the specified BinaryReader using the standard message byte format.
		/// </summary>
		/// <param name="reader">The reader to use for unpacking.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}
			try
			{
				TftpFrame.Clear();
				// Every remaining byte is read as frame data, so there is no length field to
				// check.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte temp = reader.ReadByte();
					TftpFrame.Add(temp);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TftpFrame");
			}
		}

		/// <summary>
		/// Gets the number of bytes that this message will take once packed.
		/// </summary>
		/// <returns>The packed length in bytes.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// For example, a 4-byte frame gives 6 + 4 = 10 bytes.
			length += 6;
			length += TftpFrame.Count;

			return length;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public UpgradeOnuFirmwareResponse Clone()
		{
			UpgradeOnuFirmwareResponse clone = new UpgradeOnuFirmwareResponse();
			clone.OnuMac = OnuMac.Clone();
			clone.TftpFrame = TftpFrame.Clone();

			return clone;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion Public Methods
	}

	#endregion Main Class
}
