#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>Message class for 'DeleteLinkEncryptionModeRequest'</summary>
	public class DeleteLinkEncryptionModeRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteLinkEncryptionModeRequest>
	{
		private MacAddress targetLink;
	
	
		/// <summary>Default constructor</summary>
		public DeleteLinkEncryptionModeRequest()
		{
			targetLink = new MacAddress();
		}
		
		/// <summary>Constructor with initializer values</summary>
		public DeleteLinkEncryptionModeRequest(MacAddress targetLink) : this()
		{
			TargetLink = targetLink as MacAddress;
		}

		/// <summary>Gets and sets the value <see cref='TargetLink'/></summary>
		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				if (value == TargetLink) return;
				if (value == null) throw new ArgumentNullException();
				
				targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}
		/// <summary>
		/// 0x18A is shared with the response type and the descriptor, pairing the two parts.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x18A; } }
		
		#region Send overloads
		

		/// <summary>
		/// Tries to send the message to an Olt and returns the response. Failures are returned in the SendResult object.
		/// </summary>
		public SendResult TrySend ( OltCommunication olt )
		{
			
			var response = new DeleteLinkEncryptionModeResponse();
			// A fresh response object is created for every send, so results from repeated sends do
			// not share state.
			return new SendResult(olt.Send(this, response));
		}
		
		///<summary>
		/// Sends the message to an Olt and returns the response with default timeout
		/// Throws OltCommunicationException, containing an error code, on failure.
		///</summary>
		public SendResult Send ( OltCommunication olt )
		{
			var result = TrySend(olt);
			// Unlike TrySend, failures surface as exceptions here. The result is returned only on
			// success.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Tries to send the message to an Olt and returns the response. Failures are returned in the SendResult object.
		/// </summary>
		public SendResult TrySend ( OltCommunication olt, TimeSpan timeout )
		{
			var response = new DeleteLinkEncryptionModeResponse();
			return new SendResult(olt.Send(this, response, timeout));
		}

		/// <summary>
		/// Sends the message to an Olt and returns the response with the given timeout
		/// Throws OltCommunicationException, containing an error code, on failure.
		/// </summary>
		public SendResult Send ( OltCommunication olt, TimeSpan timeout )
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Tries to send the message to an Olt and returns the response. Failures are returned in the SendResult object.
		/// </summary>
		public SendResult TrySend ( OltCommunication olt, int timeoutMs )
		{
			var response = new DeleteLinkEncryptionModeResponse();
			return new SendResult(olt.Send(this, response, timeoutMs));
		}

		/// <summary>
		/// Sends the message to an Olt and returns the response with the given timeout
		/// Throws OltCommunicationException, containing an error code, on failure.
		/// </summary>
		public SendResult Send ( OltCommunication olt, int timeoutMs )
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion
        
		/// <summary>Test another DeleteLinkEncryptionModeRequest object for value equality with this one</summary>
		public bool Equals ( DeleteLinkEncryptionModeRequest other )
		{
			if(other == null) return false;
			return (
				TargetLink.Equals(other.TargetLink) &&
				true
			);
		}
		
		#region Messages
		
		/// <summary>Pack the message into a binary writer object</summary>
		public override void Pack ( BinaryWriter writer )
		{
			TargetLink.Pack(writer);
		}
		
		/// <summary>Unpack the message from a binary reader object</summary>
		public override void Unpack ( BinaryReader reader )
		{
			try { TargetLink.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetLink"); }
		}
		
		/// <summary>Get the number of bytes when packed</summary>
		public virtual int GetByteLength ( )
		{
			int ret = 0;
			
			// findLength: False
			// isVariable: False
			// TargetLink
			ret += 6;
			
			return ret;
		}
		
		/// <summary>Create a deep copy of the object</summary>
		public DeleteLinkEncryptionModeRequest Clone()
		{
			var ret = new DeleteLinkEncryptionModeRequest();
			ret.TargetLink = TargetLink.Clone();
			return ret;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion

		/// <summary> Container class for request/response pair with expected inter-part dependencies </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {
			

				// On success the reply must name the same link as the request. A mismatch throws
				// IDFieldMismatchException even from the TrySend overloads. The check is skipped
				// on failure, when the response may be invalid.
				if(IsSuccess && (!Request.TargetLink.Equals(Response.TargetLink)))
					throw new IDFieldMismatchException(
						String.Format("ID field mismatch! TargetLink value was {0}, is now {1}",
							Request.TargetLink,
							Response.TargetLink));
			}
			
			/// <summary>Gets the Request property.  The <see cref="MessagePart.Request"/> property will throw an exception where the Request is invalid</summary>
			public new DeleteLinkEncryptionModeRequest Request {
				// The casts assume the base result was built from this request type and
				// DeleteLinkEncryptionModeResponse, which the TrySend overloads guarantee.
				get { return (DeleteLinkEncryptionModeRequest)(base.Request); }
			}
			/// <summary>Gets the Response property.  The <see cref="MessagePart.Response"/> property will throw an exception where the Response is invalid</summary>
			public new DeleteLinkEncryptionModeResponse Response {
				get { return (DeleteLinkEncryptionModeResponse)(base.Response); }
			}

		}

	}
}

#pragma warning restore 1591
