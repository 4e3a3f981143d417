/*
 * Sends a key exchange timer setting as message 67 and wraps the reply in SendResult. The setting
 * is Link plus ExchangeFrequency, inherited from GetKeyExchangeTimerResponseBase. Each Send
 * overload calls its matching TrySend and then ThrowErrorExceptions. TrySend passes this object
 * and a fresh SetKeyExchangeTimerResponse to olt.Send, with either no timeout, a TimeSpan, or
 * milliseconds. Serialization, size and equality all defer to the base, so the wire form is the
 * base's 12 bytes.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Shares its fields and wire format with the get response base, which is why ToGetResponse can
	/// copy field for field.
	/// </summary>
	public class SetKeyExchangeTimerRequest : GetKeyExchangeTimerResponseBase, IMessageRequest, ICloneable, IEquatable<SetKeyExchangeTimerRequest>
	{
		public SetKeyExchangeTimerRequest()
		{}

		public SetKeyExchangeTimerRequest( LogLink link, UInt16 exchangeFrequency) : this()
		{
			this.Link = link;
			this.ExchangeFrequency = exchangeFrequency;
		}
		#region IMessagePart Members
		/// <summary>
		/// Explicit, so the ID is only reachable through IMessagePart. It matches the 67 in
		/// SetKeyExchangeTimerDescriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 67;
			}
		}
		#endregion

		#region Sending

		#region IMessageRequest Members
		public SendResult TrySend( OltCommunicationLib.OltCommunication olt)
		{
			// A new, empty SetKeyExchangeTimerResponse is passed on each call, so separate sends
			// never share a response instance.
			SendMessageResponse sendResponse = olt.Send( this, new SetKeyExchangeTimerResponse());
			return new SendResult( sendResponse);
		}

		public SendResult Send( OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = this.TrySend( olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend( OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendMessageResponse sendResponse = olt.Send( this, new SetKeyExchangeTimerResponse(), timeout);
			return new SendResult( sendResponse);
		}

		public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend( olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend( OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendMessageResponse sendResponse = olt.Send( this, new SetKeyExchangeTimerResponse(), timeoutMs);
			return new SendResult( sendResponse);
		}

		public SendResult Send( OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend( olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success the response Link must equal the one sent; otherwise the constructor
			/// throws IDFieldMismatchException, so even TrySend can throw. Nothing is checked when
			/// the send failed.
			/// </summary>
			internal SendResult( SendMessageResponse result) : base( result)
			{
				if( this.IsSuccess)
				{
					if( !this.Request.Link.Equals( this.Response.Link))
						throw new IDFieldMismatchException( string.Format( "ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
				}
			}

			new public SetKeyExchangeTimerRequest Request
			{
				get
				{
					// These casts rely on the request and response given to olt.Send being of
					// these types, as TrySend arranges.
					return ( SetKeyExchangeTimerRequest ) base.Request;
				}
			}

			new public SetKeyExchangeTimerResponse Response
			{
				get
				{
					return ( SetKeyExchangeTimerResponse ) base.Response;
				}
			}
		}

		#endregion

		#region IEquatable<SetKeyExchangeTimer> Members

		public bool Equals( SetKeyExchangeTimerRequest other)
		{
			if( other == null)
				return false;
			// Compares Link and ExchangeFrequency through the base, since no fields are added
			// here.
			return( base.Equals( other));
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			base.Pack( writer);

		}

		public override void Unpack( BinaryReader reader)
		{
			base.Unpack( reader);

		}
		#endregion
		#region IHasByteLength Members
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		#endregion

		#region ICloneable Members


		public SetKeyExchangeTimerRequest Clone()
		{
			SetKeyExchangeTimerRequest clone = new SetKeyExchangeTimerRequest();

			// Link is cloned so the copy does not share the LogLink instance; the frequency is
			// copied by value.
			clone.Link = this.Link.Clone();
			clone.ExchangeFrequency = this.ExchangeFrequency;
			return clone;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
		/// <summary>
		/// Generates a mirror response.  Note that the 
		/// Link field is cloned to ensure
		/// that it will direct back to whichever ONU this message was directed to.
		/// </summary>
		/// <returns>The mirror response</returns>
		public GetKeyExchangeTimerResponse ToGetResponse()
		{
			GetKeyExchangeTimerResponse response = new GetKeyExchangeTimerResponse();
			response.Link = this.Link.Clone();
			// Copied by value, so the mirror reports the frequency this request sets.
			response.ExchangeFrequency = this.ExchangeFrequency;

			return response;
		}
	}
}
