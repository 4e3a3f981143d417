using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework.InternalConverters;
namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get OLT Static Bridging Entries<br />
	/// Message ID: 0x0027<br />
	/// </summary>
	/// <remarks>
	/// Get OLT static bridging entries for link
	/// </remarks>
	public class GetOltStaticBridgingEntriesRequest: PackableNotifyBase, IMessageRequest, IEquatable<GetOltStaticBridgingEntriesRequest>
	{
		/// <summary>
		/// ID field: SendResult rejects a response whose Link differs from this one.
		/// </summary>
		private LogLink link;
		
		/// <summary>
		/// Creates an instance of a GetOltStaticBridgingEntriesRequest value.
		/// </summary>
		public GetOltStaticBridgingEntriesRequest()
		{
			link = new LogLink();
		}
		
		/// <summary>
		/// Creates an instance of a GetOltStaticBridgingEntriesRequest value.
		/// </summary>
		/// <param name="link">
		/// Initial value for Link
		/// </param>
		public GetOltStaticBridgingEntriesRequest(LogLink link): this()
		{
			// Goes through the setter, so a null link throws ArgumentNullException.
			this.Link = link;
		}
		
		/// <summary>
		/// Link to get entries for<br />
		/// Type: LogLink<br />
		/// </summary>
		public LogLink Link
		{
			get { return link; }
			set
			{
				// When the same instance is assigned again, the setter returns early and no
				// PropertyChanged is raised.
				if(value == Link) return;
				if(value == null) throw new ArgumentNullException();
				
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		UInt16 IMessagePart.MessageID { get { return 0x0027; } }
		
		/// <summary>
		/// Attempts to send the GetOltStaticBridgingEntriesRequest to an olt.
		/// If sending fails, you can get the specific reason from the of the method
		/// which will be a member of the SendResult enum.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is given to the connection to fill in; Send on a null
			// connection throws here.
			var baseResult = olt.Send(this, new GetOltStaticBridgingEntriesResponse());
			return new GetOltStaticBridgingEntriesRequest.SendResult(baseResult);
		}
		
		/// <summary>
		/// Sends the GetOltStaticBridgingEntriesRequest to an olt.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			// Send differs from TrySend only by throwing on failure; the result is still returned
			// on success.
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Attempts to send the GetOltStaticBridgingEntriesRequest to an olt.
		/// If sending fails, you can get the specific reason from the of the method
		/// which will be a member of the SendResult enum.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		/// <param name="timeout">
		/// Specifies the amount of time to wait for a response before failing.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			var baseResult = olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeout);
			return new GetOltStaticBridgingEntriesRequest.SendResult(baseResult);
		}
		
		/// <summary>
		/// Sends the GetOltStaticBridgingEntriesRequest to an olt.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		/// <param name="timeout">
		/// Specifies the amount of time to wait for a response before failing.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Attempts to send the GetOltStaticBridgingEntriesRequest to an olt.
		/// If sending fails, you can get the specific reason from the of the method
		/// which will be a member of the SendResult enum.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// Specifies the amount of time to wait for a response before failing, in milliseconds.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			var baseResult = olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeoutMs);
			return new GetOltStaticBridgingEntriesRequest.SendResult(baseResult);
		}
		
		/// <summary>
		/// Sends the GetOltStaticBridgingEntriesRequest to an olt.
		/// </summary>
		/// <param name="olt">
		/// The OltCommunication object to use to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// Specifies the amount of time to wait for a response before failing, in milliseconds.
		/// </param>
		public GetOltStaticBridgingEntriesRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public class SendResult: SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// This check runs only on success. A reply for another link throws here, during
				// construction of the result, rather than being returned to the caller.
				if(this.IsSuccess && !Request.Link.Equals(Response.Link))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
			}
			
			/// <summary>
			/// Hides the base members with typed casts; these hold only when the result came from
			/// TrySend in this class.
			/// </summary>
			new public GetOltStaticBridgingEntriesRequest Request
			{
				get { return (GetOltStaticBridgingEntriesRequest)base.Request; }
			}
			
			new public GetOltStaticBridgingEntriesResponse Response
			{
				get { return (GetOltStaticBridgingEntriesResponse)base.Response; }
			}
		};
		
		/// <summary>
		/// Determines if two instances of GetOltStaticBridgingEntriesRequest are equal.
		/// </summary>
		public bool Equals(GetOltStaticBridgingEntriesRequest other)
		{
			if((object)other == null) return false;
			
			return (
				Link.Equals(other.Link)
			);
		}

		/// <summary>
		/// Serializes the GetOltStaticBridgingEntriesRequest to a BinaryWriter
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// The request body is just the 10-byte link.
			Link.Pack(writer);
		}
		
		/// <summary>
		/// Deserializes the GetOltStaticBridgingEntriesRequest from a BinaryReader
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Nested failures get "Link" prefixed to their FailurePath.
			try { Link.Unpack(reader); }
			catch(MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
		}
		
		/// <summary>
		/// Gets the exact size of the byte data from a call to Pack().
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			
			length += 10; // LogLink Link
			
			return length;
		}

		/// <summary>
		/// Crates a deep copy of an existing GetOltStaticBridgingEntriesRequest
		/// </summary>
		public GetOltStaticBridgingEntriesRequest Clone()
		{
			var result = new GetOltStaticBridgingEntriesRequest();
			result.Link = Link.Clone();
			return result;
		}
		
		Object ICloneable.Clone() { return Clone(); }
	}
}
