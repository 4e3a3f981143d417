using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Transmit Vendor OAM PDU
	/// Send vendor OAM pdu
	/// </summary>
	public class TransmitVendorOamPduUtil : PackableNotifyBase, ICloneable, IEquatable<TransmitVendorOamPduUtil>
	{
		OltCommunication olt;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="olt">OLT communication object</param>
		public TransmitVendorOamPduUtil(OltCommunication olt) : base()
		{
			// A null connection is accepted here; sending fails later unless
			// ReInitializeOltConnection supplies one.
			ReInitializeOltConnection(olt);

			// Create child objects
			link = new LogLink();
			toSend = new BoundedList<byte>();
		}
		public TransmitVendorOamPduUtil() : this(null) { }

		#region Fields

		#region public LogLink Link

		LogLink link;
		/// <summary>
		/// Target link
		/// </summary>
		public LogLink Link
		{
			get { return link; }
			set
			{
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		#endregion

		#region public BoundedList<byte> ToSend

		BoundedList<byte> toSend;
		/// <summary>
		/// Frame contents
		/// </summary>
		public BoundedList<byte> ToSend
		{
			get { return toSend; }
			set
			{
				if (value == ToSend) return;
				if (value == null) throw new ArgumentNullException();
				// Keeps the entry bounds of the list fixed, as in the response class.
				if ((value.MinimumEntries != toSend.MinimumEntries)
					|| (value.MaximumEntries != toSend.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				toSend = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// This changes the OLT being used to send the messages, while maintaining the other properties/
		/// Useful if the OLT has to be reopened
		/// </summary>
		/// <param name="olt">The new OLT communications object</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		#region Send

		/// <summary>
		/// Sends the current values to the OLT and sets the response fields
		/// </summary>
		/// <exception cref="System.Exception">Thrown if an error occurs</exception>
		public void Send()
		{
			// Try the send, throw error if it fails
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries to send the current values to the OLT and the response fields.
		/// Differs from Send() in that it will return the result instead of throwing an exception
		/// </summary>
		/// <returns>The result from the OLT</returns>
		public TransmitVendorOamPduRequest.SendResult TrySend()
		{
			// Build the request
			var request = new TransmitVendorOamPduRequest();
			// Set the request fields
			request.Link = Link;

			// Only the link is sent; on success, Link and ToSend are replaced by the response
			// instances, not copies.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Set the response fields
				Link = result.Response.Link;
				// The response list is created with the same default bounds, so the setter's bound
				// check passes.
				ToSend = result.Response.ToSend;
			}
			return result;
		}
		#endregion

		#region ICloneable<TransmitVendorOamPduUtil> Members

		public TransmitVendorOamPduUtil Clone()
		{
			// The clone shares the same connection object but deep-copies the link and the frame
			// bytes.
			var result = new TransmitVendorOamPduUtil(olt);
			result.Link = Link.Clone();
			result.ToSend = ToSend.Clone();
			return result;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<TransmitVendorOamPduUtil> Members

		public bool Equals(TransmitVendorOamPduUtil other)
		{
			if (other == null) return false;
			return Link.Equals(other.Link)
				&& ToSend.EntriesEqual(other.ToSend);
		}
		#endregion

		#region IBytePackable Members

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			for (int i = 0; i < ToSend.Count; ++i) writer.Write(ToSend[i]);
		}
		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
			try
			{
				ToSend.Clear();
				// As in the response, every byte left in the stream is taken as frame content.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte tmpVar = reader.ReadByte();
					ToSend.Add(tmpVar);
				}
			}
			catch (Exception) { throw new MessageUnpackException("ToSend"); }
		}
		#endregion
	}
}
