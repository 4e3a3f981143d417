/*
 * Defines the request and response for message 407, which retrieves destination usage entries, and
 * how they are sent and serialized. The request has no payload: it packs and unpacks nothing and
 * reports a length of 0. The TrySend overloads hand the request and an empty response to
 * OltCommunication.Send and wrap what it returns in a SendResult. The Send overloads do the same
 * and then throw any recorded errors. The response packs its DestinationUsage entries back to back
 * with no count, and its Unpack reads entries until the stream ends.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetAllDestinationsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetAllDestinationsRequest>
	{
		#region IMessagePart

		/// <summary>
		/// The request and the response both return 407 here, and the descriptor registers the same
		/// ID, which ties the pair to one message.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 407; } }
		#endregion // IMessagePart

		#region Sending Routines

		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh, empty response object goes along with the request, and wrapping the
			// returned value in a SendResult throws nothing by itself.
			return new SendResult(olt.Send(this, new GetAllDestinationsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			// Each Send overload delegates to the matching TrySend and then raises any errors
			// recorded in the result, so the caller gets the result back only when no error
			// exception was thrown.
			SendResult sendResult = TrySend(olt);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetAllDestinationsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult sendResult = TrySend(olt, timeout);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetAllDestinationsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult sendResult = TrySend(olt, timeoutMs);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}
		#endregion // Sending Routines
		#region SendResult Class
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }

			/// <summary>
			/// Request strongly typed to GetAllDestinationsRequest
			/// </summary>
			public new GetAllDestinationsRequest Request { get { return (GetAllDestinationsRequest)base.Request; } }
			/// <summary>
			/// Response strongly typed to GetAllDestinationsResponse
			/// </summary>
			public new GetAllDestinationsResponse Response { get { return (GetAllDestinationsResponse)base.Response; } }
		}
		#endregion // SendResult Class
		
		#region Equality & Cloning
		
		/// <summary>
		/// The request has no fields, so any non-null instance equals any other.
		/// </summary>
		public bool Equals(GetAllDestinationsRequest other)
		{
			if (other == null)
			{
				return false;
			}
			
			return true;
		}
		
		#region Cloning

		public GetAllDestinationsRequest Clone()
		{
			GetAllDestinationsRequest clone = new GetAllDestinationsRequest();
            
	        
			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion // Cloning

		#endregion // Equality & Cloning
		#region Pack / Unpack
		/// <summary>
		/// Pack and Unpack do nothing and GetByteLength returns 0 because the request carries no
		/// payload.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public virtual int GetByteLength()
		{
			int result = 0;
			return result;
		}

		#endregion // Pack / Unpack
	}
	
	
	public class GetAllDestinationsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetAllDestinationsResponse>
	{
		/// <summary>
		/// GetAllDestinationsResponse Constructor
		/// </summary>
		public GetAllDestinationsResponse()
		{
			this.dests = new BoundedList<Structures.DestinationUsage>();
		}

		#region IMessagePart properties

		ushort IMessagePart.MessageID { get { return 407; } }
		#endregion // IMessagePart properties
		#region Fields

		BoundedList<Structures.DestinationUsage> dests;
		public BoundedList<Structures.DestinationUsage> Dests
		{
			get
			{
				return this.dests;
			}
			set
			{
				// The reference check runs first, so assigning the current list again returns
				// before the null and bounds checks and raises no PropertyChanged event.
				if (object.ReferenceEquals(value, Dests))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// list it replaces, so the bounds set by the constructor stay fixed.
				if (value.MinimumEntries != this.dests.MinimumEntries || value.MaximumEntries != this.dests.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.dests = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dests"));
			}
		}
		#endregion // Fields
		
		#region Equality & Cloning
		
		#region Equals

		public bool Equals(GetAllDestinationsResponse other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Equality depends only on the entries of Dests, compared through EntriesEqual.
			return this.Dests.EntriesEqual(other.Dests);
		}
		#endregion // Equals

		#region Cloning


		public GetAllDestinationsResponse Clone()
		{
			GetAllDestinationsResponse clone = new GetAllDestinationsResponse();
            
			// The cloned list goes through the Dests setter, so it must carry the same bounds as
			// the new object's default list.
			clone.Dests = this.Dests.Clone();		
	        
			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion // Cloning

		#endregion // Equality & Cloning
		#region Pack / Unpack
		/// <summary>
		/// No count precedes the entries, and each DestinationUsage is packed directly after the
		/// previous one. This is why Unpack has to read until the end of the stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			for (int i0 = 0; i0 < Dests.Count; ++i0)
			{
				Dests[i0].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Dests.Clear();
				// Entries are read until the stream is exhausted, so the list must be the last
				// data in the message, and an empty stream yields an empty list.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
				  Structures.DestinationUsage _dests = new Structures.DestinationUsage();
				  _dests.Unpack(reader);
				  Dests.Add(_dests);
				}
			}
			catch (MessageUnpackException e)
			{
				// Only MessageUnpackException is rewrapped, adding Dests to the failure path,
				// while other exception types pass through unchanged.
				throw new MessageUnpackException("Dests",e.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			int result = 0;
			// This counts four bytes per entry, so 3 destinations give 12. Nothing is added for a
			// count field because none is written.
			result += 4 * Dests.Count;
			return result;
		}

		#endregion // Pack / Unpack
	}
}
