/*
 * Wraps a TOD byte string together with an OLT connection so it can be sent as a fresh
 * SendOltClockTransportTodStringRequest on demand. TrySend hands the list held in TodString to a
 * new request and returns the result of sending it over the stored connection. Send does the same
 * and then calls ThrowErrorExceptions on that result. ReInitializeOltConnection can swap the
 * connection between sends. Packing, unpacking, cloning and equality use only the TOD string,
 * never the connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class SendOltClockTransportTodStringUtil : PackableNotifyBase, ICloneable, IEquatable<SendOltClockTransportTodStringUtil> 
	{
		private OltCommunication olt;
		private BoundedList<Byte> todString;
		public SendOltClockTransportTodStringUtil( OltCommunication olt )
		{ 
			ReInitializeOltConnection(olt); 
			todString = new BoundedList<Byte>(); 
		}
		public SendOltClockTransportTodStringUtil( ) : this( null ) { }
		public BoundedList<Byte> TodString
		{
			get { return todString; }
			set
			{
				// Assigning the list already held returns early, so no change event is raised.
				if (value == TodString)
					return;
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must carry the same minimum and maximum bounds as the current
				// one, so the allowed length cannot change through this setter.
				if (value.MinimumEntries != todString.MinimumEntries || value.MaximumEntries != todString.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				todString = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TodString"));
			}
		}
		public void ReInitializeOltConnection( OltCommunication olt )
		{ 
			this.olt = olt; 
		}
		public void Send()
		{
			SendOltClockTransportTodStringRequest.SendResult res = TrySend();
			res.ThrowErrorExceptions();
		}
		public SendOltClockTransportTodStringRequest.SendResult TrySend()
		{
			SendOltClockTransportTodStringRequest request = new SendOltClockTransportTodStringRequest();
			// The request receives this same list object, not a copy, so later edits to TodString
			// here also show in that request.
			request.TodString = this.TodString;
			return request.TrySend(olt); 
		}
		public bool Equals(SendOltClockTransportTodStringUtil other)
		{
			if (other == null)
				return false;
			// The connection is not compared, so two utilities on different connections with equal
			// bytes are equal.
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
				// There is no length prefix: every byte left in the stream is taken into the TOD
				// string.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					Byte TodStringItem = reader.ReadByte();
					TodString.Add(TodStringItem);
				} 
			}
			catch (Exception){ throw new MessageUnpackException("TodString"); }
		}
		public SendOltClockTransportTodStringUtil Clone()
		{
			SendOltClockTransportTodStringUtil addr = new SendOltClockTransportTodStringUtil(olt);
			addr.TodString = TodString.Clone();
			return addr;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
