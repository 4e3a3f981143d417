/*
 * Defines a request whose only content is an ONU port label, and Pack, Unpack and GetByteLength
 * all hand off to that label. Send gives the request and a fresh, empty response object to the OLT
 * connection. The nested SendResult then checks, on success, that the reply names the same port.
 * Equality, cloning and the conversion to a set-style response all go by the port alone, and the
 * conversions clone the label so the new message does not share it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuPort8021pCosTranslationRequest : PackableBase, IMessageRequest, IEquatable<GetOnuPort8021pCosTranslationRequest>
	{
	#region Ctor
		/// <summary>
		/// The parameterless constructor gives the port a fresh PortLabel, so Pack, Equals and
		/// Clone have a label to work on before any value is assigned.
		/// </summary>
		public GetOnuPort8021pCosTranslationRequest()
		{
			onuPort = new PortLabel();
		}
		public GetOnuPort8021pCosTranslationRequest( PortLabel onuPort ) : this()
		{
			OnuPort = onuPort;
		}
	#endregion

	#region Properties
		public PortLabel OnuPort
		{
			get { return onuPort; }
			// Rejecting null keeps the port non-null, which every other member depends on when it
			// dereferences OnuPort.
			set
			{
				if( value == null )
				{
					throw new ArgumentNullException();
				}

				onuPort = value;
			}
		}
		
	#endregion

	#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get { return 199; }
		}

	#endregion

	#region IMessageRequest Members

		/// <summary>
		/// Each overload passes a new response instance for the connection to fill. The three
		/// differ only in how the timeout is given.
		/// </summary>
		public SendResult Send( OltCommunication olt )
		{
			return new SendResult( olt.Send( this, new GetOnuPort8021pCosTranslationResponse() ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new GetOnuPort8021pCosTranslationResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			return new SendResult( olt.Send( this, new GetOnuPort8021pCosTranslationResponse(), timeoutMs ) );
		}

	#endregion

	#region SendResult
	
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Only successful exchanges are checked. If the reply's port differs from the
			/// request's, an IDFieldMismatchException is thrown from this constructor, so the
			/// caller gets no result object.
			/// </summary>
			internal SendResult( OltCommunicationLib.SendMessageResponse result ) : base( result )
			{
				if( IsSuccess )
				{
					if( !Request.OnuPort.Equals( Response.OnuPort ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort ) );
					}
					
				}
			}

			public new GetOnuPort8021pCosTranslationRequest Request
			{
				get { return (GetOnuPort8021pCosTranslationRequest)base.Request; }
			}

			public new GetOnuPort8021pCosTranslationResponse Response
			{
				get { return (GetOnuPort8021pCosTranslationResponse)base.Response; }
			}
		}
		
	#endregion

	#region PackableBase members

		public override void Pack( BinaryWriter writer )
		{
			OnuPort.Pack( writer );
		}

		public override void Unpack( BinaryReader reader )
		{
			// Reads into the existing label instead of replacing it, so the label object callers
			// already hold is updated in place.
			OnuPort.Unpack( reader );
		}

	#endregion

	#region IHasByteLength members

		public int GetByteLength()
		{
			int length = 0;
			
			length += OnuPort.GetByteLength();
			
			return length;
		}

	#endregion

	#region IEquatable<GetOnuPort8021pCosTranslationRequest> members
	
		public bool Equals( GetOnuPort8021pCosTranslationRequest other )
		{
			if( other == null )
			{
				return false;
			}
			
			if( OnuPort.Equals( other.OnuPort ) )
			{
				return true;
			}

			return false;
		}
	#endregion

	#region ICloneable members

		public GetOnuPort8021pCosTranslationRequest Clone()
		{
			GetOnuPort8021pCosTranslationRequest clone = new GetOnuPort8021pCosTranslationRequest();
			clone.OnuPort = this.OnuPort.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

	#endregion
	#region Conversion

		/// <summary>
		/// Clones the port so later edits to this request do not show up in the returned response.
		/// </summary>
		public SetOnuPort8021pCosTranslationResponse ToSetResponse()
		{
			SetOnuPort8021pCosTranslationResponse setResponse = new SetOnuPort8021pCosTranslationResponse();

			setResponse.OnuPort = OnuPort.Clone();
			return setResponse;
		}
		#endregion
		
	#region Private data

		private PortLabel onuPort;

	#endregion
	}
}
