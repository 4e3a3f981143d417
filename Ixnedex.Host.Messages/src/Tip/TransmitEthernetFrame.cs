using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

///<summary>
///Messages.Tip
///</summary>
namespace Ixnedex.Host.Messages.Tip
{
	///<summary>
	///TransmitEthernetFrameRequest
	///</summary>
	public class TransmitEthernetFrameRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TransmitEthernetFrameRequest>
	{
		/// <summary>
		/// Both fields are set to fresh objects in every constructor and the setters reject null,
		/// so Port and Frame are never null for the lifetime of the object.
		/// </summary>
		private Utilities.PortLabel port;
		private BoundedList<byte> frame;

		///<summary>
		///TransmitEthernetFrameRequest
		///</summary>
		public TransmitEthernetFrameRequest()
		{
			// Created here so the parameterless constructor, Clone and Unpack can all rely on a
			// non-null port to write into.
			port = new Utilities.PortLabel();
			// The Frame setter compares bounds against this list, so its MinimumEntries and
			// MaximumEntries fix the bounds every later replacement list must have.
			frame = new BoundedList<byte>();
		}

		///<summary>
		///TransmitEthernetFrameRequest
		///</summary>
		///<param name="port">OLT port to transmit on</param>
		///<param name="frame">Frame contents</param>
		public TransmitEthernetFrameRequest(Utilities.PortLabel port, IEnumerable<byte> frame) : this()
		{
			// Goes through the setter so a null port throws ArgumentNullException rather than
			// leaving the field null.
			Port = port;
			// Bytes are appended to the list built by this(), keeping its bounds rather than
			// adopting the caller's collection.
			Frame.AddRange(frame);
		}

		///<summary>
		///TransmitEthernetFrameRequest
		///</summary>
		///<param name="port">OLT port to transmit on</param>
		///<param name="frame">Frame contents</param>
		public TransmitEthernetFrameRequest(Utilities.PortLabel port, params byte[] frame) : this()
		{
			Port = port;
			Frame.AddRange(frame);
		}

		#region Properties
		/// <summary>
		/// OLT port to transmit on
		/// </summary>
		public Utilities.PortLabel Port
		{
			get { return port; }
			set
			{
				// Equal values return early, so assigning a matching label raises no
				// PropertyChanged event and keeps the existing instance.
				if(value == Port) return;	// No change
				// The null check comes after the equality test, so it only runs when the value
				// differs from the current port.
				if(value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));	// Notify
			}
		}
		/// <summary>
		/// Frame contents
		/// </summary>
		public BoundedList<byte> Frame
		{
			get { return frame; }
			set
			{
				// Only reference identity counts as no change; a different list with the same
				// bytes still replaces the field and raises a notification.
				if(ReferenceEquals(value,Frame)) return;	// No change
				if(ReferenceEquals(value,null)) throw new ArgumentNullException();
				// A replacement list must carry exactly the bounds of the current one, so bounds
				// fixed at construction cannot be widened or narrowed through this setter.
				if(value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				frame =  value;
				OnPropertyChanged(new PropertyChangedEventArgs("Frame"));	// Notify
			}
		}
		#endregion

		/// <summary>
		/// 222 must match the ID given to TransmitEthernetFrameDescriptor and
		/// TransmitEthernetFrameResponse so requests, replies and metadata pair up.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 222; } }

		///<summary>
		///Represents a result of a TransmitEthernetFrame request send call
		///</summary>
		public class SendResult : SendMessageResponse
		{
			///<summary>
			///For internal use
			///</summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Port is the only ID field, so a successful reply naming a different port is
				// treated as belonging to some other request. The check is skipped on failure,
				// since there may be no usable response.
				if(IsSuccess && !Request.Port.Equals(Response.Port))	// Verify successful ID match
				{
					// Throwing from the constructor means a mismatched reply never reaches the
					// caller as a SendResult, even through TrySend.
					throw new IDFieldMismatchException( string.Format("ID field mismatch! Port value was {0}, is now {1}",Request.Port,Response.Port));
				}
			}

			public new TransmitEthernetFrameRequest Request { get { return (TransmitEthernetFrameRequest)base.Request; } }

			public new TransmitEthernetFrameResponse Response { get { return (TransmitEthernetFrameResponse)base.Response; } }
		}

		///<summary>
		///Transmit this message over the specified connection
		///</summary>
		///<returns>A SendResult that contains all message exchange information</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response object is passed for the connection to fill; its MessageID of
			// 222 has to match this request's.
			var response = olt.Send(this,new TransmitEthernetFrameResponse());
			return new SendResult(response);
		}

		///<summary>
		///Transmit this message over the specified connection. If there is an error, throw the appropriate exception
		///</summary>
		///<returns>A SendResult that contains all message exchange information</returns>
		///<exception cref="OltCommunicationLib.ErrorCodeException">There was an error while sending the request, or receiving a response</exception>
		public SendResult Send(OltCommunication olt)
		{
			// TrySend already checks the port match, so a mismatch throws here even before
			// ThrowErrorExceptions runs.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Send this request and wait for the response, using the given timeout. Errors are reported in the returned SendResult.
		///</summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			var response = olt.Send(this,new TransmitEthernetFrameResponse(),timeout);
			return new SendResult(response);
		}

		///<summary>
		///Send this request and wait for the response, using the given timeout. Throws on problems.
		///</summary>
		///<returns>Returns the request/response pair for successful messages</returns>
		///<exception cref="OltCommunicationLib.ErrorCodeException">If something went wrong with the message (corrupt message, no response, serial error, OLT rejects message)</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt,timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>
		///Send this request and wait for the response, using the given timeout. Errors are reported in the returned SendResult.
		///</summary>
		///<param name="olt">The target OltCommunication object</param>
		///<param name="timeoutMs">The number of milliseconds to wait for the response message to complete</param>
		///<returns>A SendResult that contains all message exchange information</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			var response = olt.Send(this,new TransmitEthernetFrameResponse(),timeoutMs);
			return new SendResult(response);
		}

		///<summary>
		///Send this request and wait for the response, using the given timeout. Throws on problems.
		///</summary>
		///<param name="olt">The target OltCommunication object</param>
		///<param name="timeoutMs">The number of milliseconds to wait for the response message to complete</param>
		///<returns>Returns the request/response pair for successful messages</returns>
		///<exception cref="OltCommunicationLib.ErrorCodeException">If something went wrong with the message (corrupt message, no response, serial error, OLT rejects message)</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt,timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#region IEquatable<TransmitEthernetFrameRequest> Members
		///<summary>
		///Determines if another TransmitEthernetFrameRequest is equal to this one
		///</summary>
		///<param name="other">The object to compare</param>
		///<returns>True if the other object is equal to this</returns>
		public bool Equals(TransmitEthernetFrameRequest other)
		{
			if(ReferenceEquals(other,null)) return false;
			// Frames are compared entry by entry, so two requests holding separate lists with the
			// same bytes are equal.
			return Port.Equals(other.Port) && Frame.EntriesEqual(other.Frame);
		}
		#endregion
		#region PackableNotifyBase Members
		///<summary>
		///Packs the TransmitEthernetFrameRequest to the specified BinaryWriter
		///</summary>
		///<param name="writer">The object to write the packed bytes onto</param>
		public override void Pack(BinaryWriter writer)
		{
			// The frame has no length prefix; its length is implied by how many bytes follow the
			// 8-byte port.
			Port.Pack(writer);
			for (int i = 0; i < Frame.Count; i++)
			{
				writer.Write(Frame[i]);
			}
		}

		///<summary>
		///Unpacks the TransmitEthernetFrameRequest from the specified BinaryReader, replacing all current contents
		///</summary>
		///<param name="reader">The object to read the packed bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Any failure while reading is rethrown as a MessageUnpackException naming the field,
			// and the original exception is dropped.
			try
			{
				Port.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Port");
			}
			try
			{
				Frame.Clear();
				// Everything left in the stream is taken as frame data, so the reader must be
				// bounded to exactly this message. Trailing bytes become part of the frame. A
				// message holding only the port yields an empty frame.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var tmp = reader.ReadByte();
					// Adding a byte can fail once the list reaches its maximum; that failure
					// surfaces as a MessageUnpackException for Frame.
					Frame.Add(tmp);
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Frame");
			}
		}
		///<summary>
		///Gets the byte length of the object when it is packed
		///</summary>
		///<returns>The byte length</returns>
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			byteLength += 8;	// PortLabel is always an 8 byte structure
			// For example, a 60-byte frame packs to 8 + 60 = 68 bytes.
			byteLength += Frame.Count;
			return byteLength;
		}
		#endregion
		#region Cloning
		///<summary>
		///Implements ICloneable so classes can be cloned
		///</summary>
		///<returns>A clone of the original</returns>
		public TransmitEthernetFrameRequest Clone()
		{
			var ret = new TransmitEthernetFrameRequest();
			ret.Port = Port.Clone();
			// Frame.Clone must keep the original bounds, because the setter rejects a list whose
			// bounds differ from the default ones made by the new instance.
			ret.Frame = Frame.Clone();
			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
	///<summary>
	///TransmitEthernetFrameResponse
	///</summary>
	public class TransmitEthernetFrameResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TransmitEthernetFrameResponse>
	{
		private Utilities.PortLabel port;

		///<summary>
		///TransmitEthernetFrameResponse
		///</summary>
		public TransmitEthernetFrameResponse()
		{
			port = new Utilities.PortLabel();
		}

		#region Properties
		/// <summary>
		/// Port specified in the corresponding request, copied here to enable more efficient request/response matching
		/// </summary>
		public Utilities.PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == Port) return;	// No change
				if(value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));	// Notify
			}
		}
		#endregion

		/// <summary>
		/// This matches the request's ID of 222 so the reply pairs with
		/// TransmitEthernetFrameRequest.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 222; } }

		#region IEquatable<TransmitEthernetFrameResponse> Members
		///<summary>
		///Determines if another TransmitEthernetFrameResponse is equal to this one
		///</summary>
		///<param name="other">The object to compare</param>
		///<returns>True if the other object is equal to this</returns>
		public bool Equals(TransmitEthernetFrameResponse other)
		{
			if(ReferenceEquals(other,null)) return false;
			return Port.Equals(other.Port);
		}
		#endregion
		#region PackableNotifyBase Members
		///<summary>
		///Packs the TransmitEthernetFrameResponse to the specified BinaryWriter
		///</summary>
		///<param name="writer">The object to write the packed bytes onto</param>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		///<summary>
		///Unpacks the TransmitEthernetFrameResponse from the specified BinaryReader, replacing all current contents
		///</summary>
		///<param name="reader">The object to read the packed bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Port");
			}
		}
		///<summary>
		///Gets the byte length of the object when it is packed
		///</summary>
		///<returns>The byte length</returns>
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			// The response packs only the port echoed back from the request, so its length is
			// always 8 bytes.
			byteLength += 8;	// PortLabel is always an 8 byte structure
			return byteLength;
		}
		#endregion
		#region Cloning
		///<summary>
		///Implements ICloneable so classes can be cloned
		///</summary>
		///<returns>A clone of the original</returns>
		public TransmitEthernetFrameResponse Clone()
		{
			var ret = new TransmitEthernetFrameResponse();
			ret.Port = Port.Clone();
			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion
	}
	internal class TransmitEthernetFrameDescriptor : MessageDescriptor
	{
		public TransmitEthernetFrameDescriptor() : base(typeof(TransmitEthernetFrameRequest), typeof(TransmitEthernetFrameResponse), 222, "TransmitEthernetFrame", "Transmit  Ethernet Frame", "Transmit an Ethernet frame over the given NNI or EPON port", Categories.OltLowLevel)
		{
		}

		// Converters
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{  }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{  }; } }
		// Fields
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The port field is listed once but serves both as an ID field and as a request field,
			// and it is the only response field.
			return new IFieldDescriptor[]{new TransmitEthernetFrame_IDField_PortFieldDescriptor(),new TransmitEthernetFrame_Request_FrameFieldDescriptor(),};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{new TransmitEthernetFrame_IDField_PortFieldDescriptor(),};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{new TransmitEthernetFrame_IDField_PortFieldDescriptor(),new TransmitEthernetFrame_Request_FrameFieldDescriptor(),};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{new TransmitEthernetFrame_IDField_PortFieldDescriptor(),};
		}
	}
	/// <summary>
	/// This one descriptor reads and writes Port on both the request and the response, which is how
	/// the port serves as the matching ID.
	/// </summary>
	internal class TransmitEthernetFrame_IDField_PortFieldDescriptor : FieldDescriptor<Utilities.PortLabel,TransmitEthernetFrameRequest,TransmitEthernetFrameResponse>
	{
		public TransmitEthernetFrame_IDField_PortFieldDescriptor() : base("Port","Port","OLT port to transmit on")
		{
		}

		// Value Accessors
		public override Utilities.PortLabel  GetValue(TransmitEthernetFrameRequest parent) { return parent.Port; }
		public override void SetValue(TransmitEthernetFrameRequest parent, Utilities.PortLabel value) { parent.Port = value; }
		public override Utilities.PortLabel  GetValue(TransmitEthernetFrameResponse parent) { return parent.Port; }
		public override void SetValue(TransmitEthernetFrameResponse parent, Utilities.PortLabel value) { parent.Port = value; }
	}
	internal class TransmitEthernetFrame_Request_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>,TransmitEthernetFrameRequest>
	{
		public TransmitEthernetFrame_Request_FrameFieldDescriptor() : base("Frame","Frame","Frame contents")
		{
		}

		// Value Accessors
		public override BoundedList<byte>  GetValue(TransmitEthernetFrameRequest parent) { return parent.Frame; }
		public override void SetValue(TransmitEthernetFrameRequest parent, BoundedList<byte> value) { parent.Frame = value; }
		// Field Information
		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Expanded; } }
		/// <summary>
		/// Frame is described as a list of single bytes and is shown expanded.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>();
		}
	}
}
