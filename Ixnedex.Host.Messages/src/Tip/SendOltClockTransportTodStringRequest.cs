/*
 * Builds, serialises and sends the 0xD1 message, whose whole payload is the TOD byte string. Each
 * TrySend overload sends over the given OltCommunication with an empty
 * SendOltClockTransportTodStringResponse to be filled, and wraps the outcome in SendResult. Each
 * Send overload calls the matching TrySend and then ThrowErrorExceptions, so errors surface as
 * exceptions instead of staying in the result. The three pairs differ only in the timeout passed
 * on: none, a TimeSpan, or milliseconds. Pack writes the bytes in order and Unpack reads until the
 * stream ends, so the string has no length prefix and must end the stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	public class SendOltClockTransportTodStringRequest : PackableNotifyBase, IMessageRequest, IEquatable<SendOltClockTransportTodStringRequest> 
	{
		private BoundedList<Byte> todString;
		public SendOltClockTransportTodStringRequest()
		{
			todString = new BoundedList<Byte>();
		}
		public SendOltClockTransportTodStringRequest( IEnumerable<Byte> todString )
			: this()
		{
			  // Entries are appended to the empty list made by the parameterless constructor.
			  TodString.AddRange(todString);
		 }
		 public SendOltClockTransportTodStringRequest( params Byte[] todString )
			: this()
		{
			 TodString.AddRange(todString);
		}
		public BoundedList<Byte> TodString
		{
			get { return todString; }
			set
			{
				if (value == TodString)
					return;
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must have the same minimum and maximum entry bounds as the
				// one it replaces.
				if (value.MinimumEntries != todString.MinimumEntries || value.MaximumEntries != todString.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				todString = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TodString"));
			}
		}
		UInt16 IMessagePart.MessageID
		{
			// Must equal the ID given in SendOltClockTransportTodStringDescriptor and in the
			// response class.
			get { return 0xD1; }
		}
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SendOltClockTransportTodStringResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult res = TrySend(olt);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SendOltClockTransportTodStringResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult res = TrySend(olt, timeout);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SendOltClockTransportTodStringResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult res = TrySend(olt, timeoutMs);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Gives typed access to the request and response by casting the base properties; the cast
		/// throws if the base holds a different type.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{ }
			new public SendOltClockTransportTodStringRequest Request
			{
				get { return (SendOltClockTransportTodStringRequest)base.Request; }
			}
			new public SendOltClockTransportTodStringResponse Response
			{
				get { return (SendOltClockTransportTodStringResponse)base.Response; }
			}
		}
		public bool Equals(SendOltClockTransportTodStringRequest other)
		{
			if (other == null)
				return false;
			return TodString.EntriesEqual(other.TodString);
		}
		public override void Pack(BinaryWriter writer)
		{
			for( int i = 0; i < TodString.Count; i++)
					writer.Write(TodString[i]);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{ 
				TodString.Clear();
				// Reading stops only at the end of the base stream, so any bytes after the TOD
				// string would be taken into it as well.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					Byte TodStringItem = reader.ReadByte();
					TodString.Add(TodStringItem);
				} 
			}
			catch (Exception) { throw new MessageUnpackException("TodString"); }
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			// One byte per entry and nothing else; for example, a 6-byte string gives a length of
			// 6.
			length += TodString.Count;
			return length;
		}
		public SendOltClockTransportTodStringRequest Clone()
		{
			SendOltClockTransportTodStringRequest addr = new SendOltClockTransportTodStringRequest();
			// Goes through the property setter, so the cloned list must keep the default list's
			// bounds.
			addr.TodString = TodString.Clone();
			return addr;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
