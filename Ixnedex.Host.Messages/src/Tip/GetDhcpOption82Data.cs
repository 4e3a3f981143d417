/*
 * Defines the request and response messages that ask an OltCommunication for the DHCP option 82
 * data held for a Target MAC address, and packs them to and from a binary stream. The request
 * carries only Target, while the response carries Target, a one-byte count and that many data
 * bytes. Each message splits into a base class, which holds the fields, equality and packing, and
 * a derived class, which adds message ID 159 and cloning; the request's derived class also adds
 * the Send and TrySend overloads. A send passes a new GetDhcpOption82DataResponse to
 * OltCommunication.Send and wraps the outcome in SendResult, which checks that the returned Target
 * matches the one sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetDhcpOption82DataRequestBase : PackableNotifyBase, IEquatable<GetDhcpOption82DataRequestBase>
	{
		/// <summary>
		/// Never null: the constructor fills it with a default MacAddress and the setter rejects
		/// null, so Pack, Equals and Clone can dereference it without checks.
		/// </summary>
		private MacAddress target;

		public GetDhcpOption82DataRequestBase()
		{
			target = new MacAddress();
		}
		public GetDhcpOption82DataRequestBase(
			MacAddress target
			)
			: this()
		{
			Target = target;
		}
		public MacAddress Target
		{
			get { return target; }
			set
			{
				// Assigning the current value returns early, so no PropertyChanged event fires for
				// a no-op assignment.
				if(value == Target) return;
				if(value == null) throw new ArgumentNullException();
				
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public bool Equals(GetDhcpOption82DataRequestBase other)
		{
			if(other == null) return false;
			// Only Target is compared, because it is the whole request body.
			return (Target.Equals(other.Target));
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Any failure while reading Target is rethrown as MessageUnpackException naming the
			// field, so the caller learns which field could not be read.
			try { Target.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("Target"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;

			// Target is counted as a fixed 6 bytes, so the request body length is always 6.
			length += 6;  // Target

			return length;
		}
	}

	public class GetDhcpOption82DataRequest : GetDhcpOption82DataRequestBase, IMessageRequest, IEquatable<GetDhcpOption82DataRequest>
	{
		public GetDhcpOption82DataRequest()
		{
		}
		public GetDhcpOption82DataRequest(
			MacAddress target
			)
			: this()
		{
			Target = target;
		}

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			// Shares ID 159 with GetDhcpOption82DataResponse and with the descriptor.
			get { return 159; }
		}

		#endregion //IMessagePart Members

		#region Sending

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// This check also runs for TrySend: a successful exchange whose response Target
				// differs from the request's throws IDFieldMismatchException here, before any
				// ThrowErrorExceptions call.
				if(IsSuccess && !Request.Target.Equals(Response.Target))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! " +
						"Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}

			public new GetDhcpOption82DataRequest Request
			{
				get { return (GetDhcpOption82DataRequest)base.Request; }
			}

			public new GetDhcpOption82DataResponse Response
			{
				get { return (GetDhcpOption82DataResponse)base.Response; }
			}
		}

		public SendResult TrySend(OltCommunication olt)
		{
			// The TimeSpan and millisecond overloads below differ from this one only in the
			// timeout they pass on to Send.
			return new SendResult(olt.Send(this,
				new GetDhcpOption82DataResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Send is TrySend followed by ThrowErrorExceptions, so errors that TrySend leaves in
			// the result become exceptions here.
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt,
			TimeSpan timeout)
		{
			return new SendResult(olt.Send(this,
				new GetDhcpOption82DataResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt,
			TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt,
			int timeoutMs)
		{
			return new SendResult(olt.Send(this,
				new GetDhcpOption82DataResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt,
			int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion //Sending

		#region IEquatable Members

		public bool Equals(GetDhcpOption82DataRequest other)
		{
			if(other == null) return false;
			return (base.Equals(other));
		}

		#endregion //IEquatable Members

		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion //Packing

		#region Cloning

		public new GetDhcpOption82DataRequest Clone()
		{
			GetDhcpOption82DataRequest clone = new GetDhcpOption82DataRequest();
			
			// Target is cloned, so the copy does not share its address object with this request.
			clone.Target = Target.Clone();
			
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion //Cloning

		/// <summary>
		/// Builds the Set response that matches this Get request with only Target carried over, as
		/// a clone; the descriptor registers it as a converter to message ID 160.
		/// </summary>
		public SetDhcpOption82DataResponse ToSetResponse()
		{
			SetDhcpOption82DataResponse response = new SetDhcpOption82DataResponse();

			response.Target = Target.Clone();

			return response;
		}
	}

	public class GetDhcpOption82DataResponseBase : PackableNotifyBase, IEquatable<GetDhcpOption82DataResponseBase>
	{
		private MacAddress target;
		/// <summary>
		/// Never null; its bounds come from the default BoundedList constructor, and the Data
		/// setter keeps them unchanged.
		/// </summary>
		private BoundedList<byte> data;

		public GetDhcpOption82DataResponseBase()
		{
			target = new MacAddress();
			data = new BoundedList<byte>();
		}
		public GetDhcpOption82DataResponseBase(
			MacAddress target,
			IEnumerable<byte> data
			)
			: this()
		{
			Target = target;
			Data.AddRange(data);
		}
		public GetDhcpOption82DataResponseBase(
			MacAddress target,
			params byte[] data
			)
			: this()
		{
			Target = target;
			Data.AddRange(data);
		}
		public MacAddress Target
		{
			get { return target; }
			set
			{
				if(value == Target) return;
				if(value == null) throw new ArgumentNullException();
				
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		public byte DataCount
		{
			// The count is cast to one byte because Pack writes it as a single byte ahead of the
			// entries.
			get { return (byte)Data.Count; }
		}
		public BoundedList<byte> Data
		{
			get { return data; }
			set
			{
				if(value == Data) return;
				if(value == null) throw new ArgumentNullException();
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current list, so the bounds set at construction stay in force.
				if(value.MinimumEntries != data.MinimumEntries ||
					value.MaximumEntries != data.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries " +
						"must match current value");
				}
				
				data = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Data"));
			}
		}

		public bool Equals(GetDhcpOption82DataResponseBase other)
		{
			if(other == null) return false;
			return (Target.Equals(other.Target) && Data.EntriesEqual(other.Data));
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Layout is Target, one count byte, then each data byte in order; for data 01 02 03
			// this writes Target followed by 03 01 02 03.
			writer.Write(DataCount);
			for(int i = 0; i < Data.Count; i++)
			{
				writer.Write(Data[i]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try { Target.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("Target"); }

			byte dataCount = 0;
			try { dataCount = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("DataCount"); }
			try
			{
				// Data is cleared first, so Unpack replaces the list rather than appending to it;
				// a read that fails part way leaves the bytes read so far in Data and throws
				// MessageUnpackException for Data.
				Data.Clear();
				// A count byte of 0 leaves Data empty and reads no further bytes.
				while(Data.Count < dataCount)
				{
					byte dataEntry = reader.ReadByte();
					Data.Add(dataEntry);
				}
			}
			catch(Exception) { throw new MessageUnpackException("Data"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;

			length += 6;  // Target
			length += 1;  // DataCount
			// For 3 data bytes the length is 6 + 1 + 3 = 10.
			length += Data.Count; // Data

			return length;
		}
	}

	public class GetDhcpOption82DataResponse : GetDhcpOption82DataResponseBase, IMessageResponse, IEquatable<GetDhcpOption82DataResponse>
	{
		public GetDhcpOption82DataResponse()
			: base()
		{
		}

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get { return 159; }
		}

		#endregion //IMessagePart Members

		#region IEquatable Members

		public bool Equals(GetDhcpOption82DataResponse other)
		{
			if(other == null) return false;
			return (base.Equals(other));
		}

		#endregion //IEquatable Members

		#region Packing

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion //Packing

		#region Cloning

		public new GetDhcpOption82DataResponse Clone()
		{
			GetDhcpOption82DataResponse clone = new GetDhcpOption82DataResponse();
			
			clone.Target = Target.Clone();
			// The cloned list goes through the Data setter, which requires it to keep the original
			// list's bounds.
			clone.Data = Data.Clone();
			
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion //Cloning

		/// <summary>
		/// Counterpart of ToSetResponse: it turns a Get reply into a Set request that carries
		/// cloned copies of Target and Data.
		/// </summary>
		public SetDhcpOption82DataRequest ToSetRequest()
		{
			SetDhcpOption82DataRequest request = new SetDhcpOption82DataRequest();

			request.Target = Target.Clone();
			request.Data = Data.Clone();

			return request;
		}
	}
}
