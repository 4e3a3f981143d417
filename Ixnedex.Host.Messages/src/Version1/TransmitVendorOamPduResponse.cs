/*
 * Models the reply to message 74, which carries a target link and a variable-length frame payload,
 * and registers the request and response pair with the message framework. The wire form is Link
 * followed by the raw payload bytes with no length prefix, so Unpack takes every byte left in the
 * stream as payload. ToSend must stay the last field, and the stream handed to Unpack must end
 * where the message ends. The descriptor marks Link as the ID field common to request and
 * response, and ToSend as a response-only field.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
	#region Response

	public class TransmitVendorOamPduResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TransmitVendorOamPduResponse>
	{
		#region Constructors

		#region public TransmitVendorOamPduResponse()

		public TransmitVendorOamPduResponse() : base()
		{
			// Create child objects
			link = new LogLink();
			// This empty list fixes the MinimumEntries and MaximumEntries that any list later
			// assigned to ToSend must match.
			toSend = new BoundedList<byte>();
		}
		#endregion
		#endregion

		#region Properties

		#region public LogLink Link

		LogLink link;
		public LogLink Link
		{
			get { return link; }
			set
			{
				// Assigning the current value again returns early without a notification; null is
				// rejected only after that check.
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		#endregion

		#region public BoundedList<byte> ToSend

		BoundedList<byte> toSend;
		public BoundedList<byte> ToSend
		{
			get { return toSend; }
			set
			{
				if (value == ToSend) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must have the same bounds as the current one, so only the
				// contents can change, never the limits; a mismatch throws before anything is
				// replaced.
				if ((value.MinimumEntries != toSend.MinimumEntries)
					|| (value.MaximumEntries != toSend.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				toSend = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
			}
		}
		#endregion

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			// Shares message number 74 with TransmitVendorOamPduRequest, as registered in the
			// descriptor below.
			get { return 74; } // 0x4A
		}
		#endregion

		#region IEquatable<TransmitVendorOamPduResponse> Members

		#region public bool Equals(TransmitVendorOamPduResponse other)

		public bool Equals(TransmitVendorOamPduResponse other)
		{
			if (other == null) return false;
			// The payload is compared entry by entry, so two distinct lists holding the same bytes
			// are equal.
			return Link.Equals(other.Link)
				&& ToSend.EntriesEqual(other.ToSend);
		}
		#endregion
		#endregion

		#region IBytePackable Members

		#region public override void Pack(BinaryWriter writer)

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			// Bytes are written one at a time with no count in front, which is why Unpack reads
			// the payload up to the end of the stream.
			for (int i = 0; i < ToSend.Count; ++i) writer.Write(ToSend[i]);
		}
		#endregion

		#region public override void Unpack(BinaryReader reader)

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Link", ex.FailurePath); }
			try {
				// The list is cleared first so the result holds only this message's bytes; a
				// failure partway leaves the bytes read so far in the list.
				ToSend.Clear();
				// Every byte after Link becomes payload; if nothing is left after Link, ToSend
				// stays empty. Any exception while reading or adding a byte is reported as a
				// MessageUnpackException naming ToSend.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte tmpVar = reader.ReadByte();
					ToSend.Add(tmpVar);
				}
			}
			catch (Exception) { throw new MessageUnpackException("ToSend"); }
		}
		#endregion
		#endregion

		#region IHasByteLength Members

		#region public virtual int GetByteLength()

		public virtual int GetByteLength()
		{
			Int32 result = 0;
			// Link counts as a fixed 10 bytes, so a 3-byte payload gives 10 + 3 = 13.
			result += 10; // Link
			result += ToSend.Count; // ToSend.Count
			return result;
		}
		#endregion
		#endregion

		#region ICloneable<TransmitVendorOamPduResponse> Members

		#region public TransmitVendorOamPduResponse Clone()

		public TransmitVendorOamPduResponse Clone()
		{
			var result = new TransmitVendorOamPduResponse();
			result.Link = Link.Clone();
			// The cloned list goes through the setter, so its bounds must match those of the fresh
			// empty list created by the constructor.
			result.ToSend = ToSend.Clone();
			return result;
		}
		#endregion
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	#endregion

	#region Descriptor

	/// <summary>
	/// Registers the request and response types under message number 74 in the OltLowLevel
	/// category.
	/// </summary>
	class TransmitVendorOamPduDescriptor : MessageDescriptor
	{
		public TransmitVendorOamPduDescriptor() : base(typeof(TransmitVendorOamPduRequest), typeof(TransmitVendorOamPduResponse), 74, "TransmitVendorOamPdu", "Transmit Vendor OAM PDU", "Send vendor OAM pdu", Categories.OltLowLevel) { }


		/// <summary>
		/// No converters are supplied in either direction; both properties return new empty arrays.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The single Link descriptor covers both message types, and ToSend is added as a
			// response field.
			return new IFieldDescriptor[] { new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(), new TransmitVendorOamPdu_Response_ToSendFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request side exposes only Link; ToSend appears solely among the response fields.
			return new IFieldDescriptor[] { new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new TransmitVendorOamPdu_IDField_LinkFieldDescriptor(), new TransmitVendorOamPdu_Response_ToSendFieldDescriptor(), };
		}
	}

	#region IDFieldDescriptors

	/// <summary>
	/// One descriptor implements GetValue and SetValue for both message types, which lets Link act
	/// as the ID field shared by request and response.
	/// </summary>
	class TransmitVendorOamPdu_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, TransmitVendorOamPduRequest, TransmitVendorOamPduResponse>
	{
		public TransmitVendorOamPdu_IDField_LinkFieldDescriptor() : base("Link", "Link", "Target link") { }


		public override LogLink GetValue(TransmitVendorOamPduRequest parent)
		{
			return parent.Link;
		}
		public override void SetValue(TransmitVendorOamPduRequest parent, LogLink value)
		{
			parent.Link = value;
		}
		public override LogLink GetValue(TransmitVendorOamPduResponse parent)
		{
			return parent.Link;
		}
		public override void SetValue(TransmitVendorOamPduResponse parent, LogLink value)
		{
			parent.Link = value;
		}
	}

	#endregion

	#region Response Field Descriptors

	class TransmitVendorOamPdu_Response_ToSendFieldDescriptor : FieldDescriptor<BoundedList<byte>, TransmitVendorOamPduResponse>
	{
		public TransmitVendorOamPdu_Response_ToSendFieldDescriptor() : base("ToSend", "To Send", "Frame contents") { }

		/// <summary>
		/// The payload is shown as editable, and ListFieldInfo tells the framework its entries are
		/// bytes.
		/// </summary>
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.ReadWrite; } }
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(); }

		public override BoundedList<byte> GetValue(TransmitVendorOamPduResponse parent) { return parent.ToSend; }
		/// <summary>
		/// Goes through the ToSend setter, so the list passed in must have the same bounds as the
		/// current one or the setter throws.
		/// </summary>
		public override void SetValue(TransmitVendorOamPduResponse parent, BoundedList<byte> value) { parent.ToSend = value; }
	}

	#endregion

	#endregion
}
