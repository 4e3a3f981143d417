using System;
using System.IO;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Gets a TELBEZO 2.1 service SLA
	/// </summary>
	public class GetTelbezo21ServiceSlaRequest : GetTelbezo21ServiceSlaRequestBase, IMessageRequest, IEquatable<GetTelbezo21ServiceSlaRequest>
	{
		public GetTelbezo21ServiceSlaRequest()
		{
		}
		public GetTelbezo21ServiceSlaRequest( Utilities.MacAddress targetOnu )
			: this()
		{
			TargetOnu = targetOnu;
		}

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			// Request and response both use 586, so they are treated as a pair.
			get { return 586; }
		}
		#endregion
		public SendResult TrySend( OltCommunication olt )
		{
			// The result is wrapped so that the ID check in SendResult runs on every reply.
			return new SendResult( olt.Send( this, new GetTelbezo21ServiceSlaResponse() ) );
		}
		/// <summary>
		/// The Send overloads throw on failure, while the TrySend overloads leave the caller to
		/// inspect the result.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			var result = TrySend( olt );
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new GetTelbezo21ServiceSlaResponse(), timeout ) );
		}
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			var result = TrySend( olt, timeout );
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend( OltCommunication olt, Int32 timeoutMs )
		{
			return new SendResult( olt.Send( this, new GetTelbezo21ServiceSlaResponse(), timeoutMs ) );
		}
		public SendResult Send( OltCommunication olt, Int32 timeoutMs )
		{
			var result = TrySend( olt, timeoutMs );
			result.ThrowErrorExceptions();
			return result;
		}
		
		#region IEquatable<GetTelbezo21ServiceSlaRequest> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the first parameter equals the second, false otherwise.
		/// </returns>
		public bool Equals( GetTelbezo21ServiceSlaRequest other )
		{
			if( other == null ) { return false; }
			if( ! base.Equals( other ) ) { return false; }
			return true;

		}
		#endregion
		#region IPackable Members

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );
			return;
		}

		public override void Unpack( BinaryReader reader )
		{
			base.Unpack( reader );
			return;
		}

		#endregion

		#region IHasByteLength Members

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Members

		public new GetTelbezo21ServiceSlaRequest Clone()
		{
			GetTelbezo21ServiceSlaRequest clone = new GetTelbezo21ServiceSlaRequest();
			// Only TargetOnu exists on the request, so copying it is a complete copy. The MAC
			// address is cloned so the two requests do not share the same instance.
			clone.TargetOnu = this.TargetOnu.Clone();
			return clone;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		/// <summary>
		/// Clones the request parameters into a set response
		/// </summary>
		/// <returns>A SetTelbezo21ServiceSlaResponse</returns>
		public SetTelbezo21ServiceSlaResponse ToSetResponse()
		{
			// Only the target ONU is carried across. The other SLA fields of the set response keep
			// their defaults.
			var setResponse = new SetTelbezo21ServiceSlaResponse() { TargetOnu = TargetOnu.Clone() };
			return setResponse;
		}
		#region Util class

		public class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// A successful reply for a different ONU is turned into an exception here, in the
				// constructor, so a mismatched reply never reaches the caller.
				if( IsSuccess && ! Request.TargetOnu.Equals( Response.TargetOnu ) )
				{
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu ) );
				}
			}
			/// <summary>
			/// These casts rely on the pairing made in TrySend. A base result built with other
			/// message types would fail here.
			/// </summary>
			public new GetTelbezo21ServiceSlaRequest Request
			{
				get { return (GetTelbezo21ServiceSlaRequest) base.Request; }
			}
			public new GetTelbezo21ServiceSlaResponse Response
			{
				get { return (GetTelbezo21ServiceSlaResponse) base.Response; }
			}
		}
		#endregion
	}
}
