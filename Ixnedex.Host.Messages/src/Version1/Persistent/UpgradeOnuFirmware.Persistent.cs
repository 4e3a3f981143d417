using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	#region Main Class

	/// <summary>
	/// The Upgrade ONU Firmware request and response messages are sent by the Host and the OLT to upgrade the firmware on an ONU. The Host 
	/// will sequentially send these frames to the OLT via TFTP transmission.<para/>
	/// 	The Host should not begin a firmware upgrade until the ONU is operational and active. In the case of a failure on an ONU upgrade, the 
	/// ONU dump flag in the Onu Status Control message may be used to identify pertinent log files.
	/// </summary>
	public class UpgradeOnuFirmwareUtil : PackableNotifyBase, ICloneable, IEquatable<UpgradeOnuFirmwareUtil>
	{
		#region Fields

		private OltCommunication olt;
		private MacAddress onuMac;
		private BoundedList<byte> tftpFrame;

		#endregion Fields

		#region Public Constructors

		/// <summary>
		/// Creates an instance of an UpgradeOnuFirmware persistent message.  All properties will be cloned, and sending will use the new OLT object.  The default constructor should be used if the object does not point to any valid OLT.
		/// </summary>
		/// <param name="olt">Pointer to a valid OLT.</param>
		public UpgradeOnuFirmwareUtil(OltCommunication olt)
		{
			// A null OLT is accepted and stored. Sending then calls through a null OLT.
			ReInitializeOltConnection(olt);

			onuMac = new MacAddress();
			tftpFrame = new BoundedList<byte>();
		}

		/// <summary>
		/// Creates an instance of an UpgradeOnuFirmware persistent message.  Message properties will be initialized to zero, and will not point to any valid OLT.  The constructor that takes an OltCommunication object should be used if the object has a valid OLT pointer.
		/// </summary>
		public UpgradeOnuFirmwareUtil()
			: this(null)
		{
		}

		#endregion Public Constructors

		#region Properties

		#region OnuMac
		/// <summary>
		/// Property pertaining to both the request and response forms of the message.
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// The comparison is done before the null check, as in the request's setter.
				if ((value == OnuMac))
					return;

				if (value == null)
					throw new ArgumentNullException();

				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}

		#endregion End OnuMac
		#region TftpFrame
		/// <summary>
		/// Property pertaining to both the request and response forms of the message.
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

				if (value.MinimumEntries != tftpFrame.MinimumEntries || value.MaximumEntries != tftpFrame.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				tftpFrame = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
			}
		}

		#endregion End TftpFrame
		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Only the OLT reference is replaced. The MAC and frame are kept.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Attempts to send the current message using the default timeout. An exception is thrown on error.
		/// </summary>
		public void Send()
		{
			// This throws on any error that the SendResult holds, and the result is discarded.
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Attempts to send the current message using the default timeout.
		/// </summary>
		/// <returns>The SendResult received.</returns>
		public UpgradeOnuFirmwareRequest.SendResult TrySend()
		{
			UpgradeOnuFirmwareRequest request = new UpgradeOnuFirmwareRequest();
			request.OnuMac = OnuMac;
			// The util's list instance is handed to the request, not copied, so both share the
			// same frame bytes during the send.
			request.TftpFrame = TftpFrame;
			UpgradeOnuFirmwareRequest.SendResult result = request.TrySend(olt);

			// The state is copied back only on success. After a failure the util keeps what it
			// sent.
			if (result.IsSuccess)
			{
				OnuMac = result.Response.OnuMac;
				// The response's list replaces the util's list. It must have the same bounds, or
				// the setter throws.
				TftpFrame = result.Response.TftpFrame;
			}

			return result;
		}

		#endregion Public Methods

		#region ICloneable<UpgradeOnuFirmwareUtil> Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public UpgradeOnuFirmwareUtil Clone()
		{
			// The clone shares the same OLT reference but gets its own copies of the MAC and
			// frame.
			UpgradeOnuFirmwareUtil clone = new UpgradeOnuFirmwareUtil(olt);
			clone.OnuMac = OnuMac.Clone();
			clone.TftpFrame = TftpFrame.Clone();

			return clone;
		}

		#endregion ICloneable Members

		#region ICloneable Members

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

		#endregion ICloneable Members

		#region IEquatable<UpgradeOnuFirmwareUtil> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(UpgradeOnuFirmwareUtil other)
		{
			if (other == null) return false;

			// The OLT is not compared. Two utils with the same MAC and frame bytes are equal.
			return OnuMac.Equals(other.OnuMac) && TftpFrame.EntriesEqual(other.TftpFrame);
		}

		#endregion IEquatable<UpgradeOnuFirmwareUtil> Members

		#region IBytePackable Members

		/// <summary>
		/// Packs the structure to the specified ByteWriter using the standard message byte format.
		/// </summary>
		/// <param name="writer">The writer to use for packing.</param>
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
			for (int count = 0; count < TftpFrame.Count; ++count)
			{
				writer.Write(TftpFrame[count]);
			}
		}

		/// <summary>
		/// Unpacks the structure from the specified ByteReader using the standard message byte format.
		/// </summary>
		/// <param name="reader">The reader to use for unpacking.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				OnuMac.Unpack(reader);
			}
			catch (Exception ex)
			{
				throw new MessageUnpackException("OnuMac");
			}
			try
			{
				TftpFrame.Clear();
				// The frame reads to the end of the stream, as in the request.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte temp = reader.ReadByte();
					TftpFrame.Add(temp);
				}
			}
			catch (Exception ex)
			{
				throw new MessageUnpackException("TftpFrame");
			}
		}

		#endregion IBytePackable Members
	}

	#endregion Main Class
}
