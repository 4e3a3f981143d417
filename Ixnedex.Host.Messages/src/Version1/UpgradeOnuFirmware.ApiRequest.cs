using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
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
	public class UpgradeOnuFirmwareRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<UpgradeOnuFirmwareRequest>
	{
		#region Fields

		/// <summary>
		/// The MAC is also the ID field that SendResult checks against the response.
		/// </summary>
		private MacAddress onuMac;
		private BoundedList<byte> tftpFrame;

		#endregion Fields

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the UpgradeOnuFirmwareRequest class.
		/// </summary>
		public UpgradeOnuFirmwareRequest()
		{
			onuMac = new MacAddress();
			tftpFrame = new BoundedList<byte>();
		}

		/// <summary>
		/// Initializes a new instance of the UpgradeOnuFirmwareRequest class.
		/// </summary>
		/// <param name="onuMac">Used to set the OnuMac property.</param>
		/// <param name="tftpFrame">The bytes added to the TftpFrame property.</param>
		public UpgradeOnuFirmwareRequest(MacAddress onuMac, IEnumerable<byte> tftpFrame)
			: this()
		{
			OnuMac = onuMac;
			// AddRange appends to the empty list, so any bounds the list enforces apply to the
			// input bytes.
			TftpFrame.AddRange(tftpFrame);
		}

		/// <summary>
		/// Initializes a new instance of the UpgradeOnuFirmwareRequest class.
		/// </summary>
		/// <param name="onuMac">Used to set the OnuMac property.</param>
		/// <param name="tftpFrame">The bytes added to the TftpFrame property.</param>
		public UpgradeOnuFirmwareRequest(MacAddress onuMac, params byte[] tftpFrame)
			: this()
		{
			OnuMac = onuMac;
			// The cast selects the IEnumerable overload, so the params array is appended byte by
			// byte.
			TftpFrame.AddRange((IEnumerable<byte>)tftpFrame);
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
				// The comparison is done before the null check. When the current MAC is not null,
				// a null value reaches the throw.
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

				// A replacement list must have the same entry bounds as the current one, so the
				// limits set at construction cannot be widened.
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
			// ID 20 must match the response's ID and the one registered in the descriptor.
			get { return 20; }
		}

		#endregion Properties

		#region Send Methods

		/// <summary>
		/// Attempts to send this request with the given OLT using the default timeout,
		/// returning the result as an SendResult.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <returns>The result of the operation, possibly containing errors, and the associated Response.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the send to fill in.
			return new SendResult(olt.Send(this, new UpgradeOnuFirmwareResponse()));
		}

		/// <summary>
		/// Attempts to send this request with the given OLT using the default timeout,
		/// throwing an exception upon error.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <returns>The result of the operation containing the associated Response.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// This throws if the result holds errors. Otherwise the same result is returned.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send this request with the given OLT using the given timeout,
		/// returning the result as an SendResult.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <param name="timeout">The maximum time to spend waiting for a reply.</param>
		/// <returns>The result of the operation, possibly containing errors, and the associated Response.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new UpgradeOnuFirmwareResponse(), timeout));
		}

		/// <summary>
		/// Attempts to send this request with the given OLT using the given timeout,
		/// throwing an exception upon error.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <param name="timeout">The maximum time to spend waiting for a reply.</param>
		/// <returns>The result of the operation containing the associated Response.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Attempts to send this request with the given OLT using the given timeout,
		/// returning the result as an SendResult.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <param name="timeoutMs">The maximum time to spend waiting for a reply, in milliseconds.</param>
		/// <returns>The result of the operation, possibly containing errors, and the associated Response.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new UpgradeOnuFirmwareResponse(), timeoutMs));
		}

		/// <summary>
		/// Attempts to send this request with the given OLT using the given timeout,
		/// throwing an exception upon error.
		/// </summary>
		/// <param name="olt">The OLT with which to send the message.</param>
		/// <param name="timeoutMs">The maximum time to spend waiting for a reply, in milliseconds.</param>
		/// <returns>The result of the operation containing the associated Response.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion Send Methods

		#region Public Methods

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(UpgradeOnuFirmwareRequest other)
		{
			if (other == null) return false;

			// EntriesEqual compares the byte contents of the frames, not the list references.
			return OnuMac.Equals(other.OnuMac) && TftpFrame.EntriesEqual(other.TftpFrame);
		}

		/// <summary>
		/// Packs the structure to the specified BinaryWriter using the standard message byte format.
		/// </summary>
		/// <param name="writer">The writer to use for packing.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire layout is the 6-byte MAC followed by the raw frame bytes, with no length
			// prefix. The frame length is implied by the end of the message.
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
				// The frame takes every byte to the end of the stream, so the stream must hold
				// exactly this one message.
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
			// 6 is the MAC's packed size. For example, a 516-byte frame gives a length of 522.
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
		public UpgradeOnuFirmwareRequest Clone()
		{
			UpgradeOnuFirmwareRequest clone = new UpgradeOnuFirmwareRequest();
			clone.OnuMac = OnuMac.Clone();
			// The list is cloned, so the copy does not share frame bytes with the original. The
			// bounds match, which the TftpFrame setter requires.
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

		#region Send Result


		public class SendResult : SendMessageResponse
		{
			#region Public Constructors

			/// <summary>
			/// Initializes a new instance of the SendResult class with the given result.
			/// </summary>
			/// <param name="result">The result from a send operation.</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Verify ID fields.
				if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
				{
					throw new IDFieldMismatchException(string.Format(@"ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
				}
			}

			#endregion Public Constructors

			#region Properties

			/// <summary>
			/// Gets the Request that was sent to the device; you should typically
			/// use the Response and ReceivedRequest properties for analysis.
			/// </summary>
			public new UpgradeOnuFirmwareRequest Request { get { return (UpgradeOnuFirmwareRequest)base.Request; } }

			/// <summary>
			/// Gets the Response that was received from the device.
			/// Will throw an ArgumentException if IsSuccess is false.
			/// </summary>
			public new UpgradeOnuFirmwareResponse Response { get { return (UpgradeOnuFirmwareResponse)base.Response; } }

			#endregion Properties
		}

		#endregion Send Result
	}

	#endregion Main Class
}
