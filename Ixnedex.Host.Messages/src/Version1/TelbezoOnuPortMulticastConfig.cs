using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Object representing the Set and Request messages
	/// </summary>

	public class SetTelbezoOnuPortMulticastConfigRequest : GetTelbezoOnuPortMulticastConfigResponseBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<SetTelbezoOnuPortMulticastConfigRequest> {
		#region Constructors

		/// <summary>
		/// Creates a new SetTelbezoOnuPortMulticastConfig_Request.
		/// </summary>

		public SetTelbezoOnuPortMulticastConfigRequest() {
		}

		/// <summary>
		/// Creates a new SetTelbezoOnuPortMulticastConfig_Request with the specified values.
		/// </summary>

		public SetTelbezoOnuPortMulticastConfigRequest(Structures.TelbezoOnuPortLabel targetPort, byte reserved, bool stripVlanTag) : this() {
			// The properties declared on the base class set TargetPort, Reserved and StripVlanTag.
			this.TargetPort   = targetPort;
			this.Reserved     = reserved;
			this.StripVlanTag = stripVlanTag;
		}

		#endregion

		#region Properties

		UInt16 IMessagePart.MessageID {
			// Request and response share message ID 0x0133; the descriptor uses the same value.
			get { return (ushort)0x0133; }
		}
		
		#endregion

		#region Functions

		#region Send functions

		/// <summary>
		/// Attempts to Send the command to the OLT without throwing exceptions.
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt ) {
			return new SendResult( olt.Send( this, new SetTelbezoOnuPortMulticastConfigResponse() ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command</returns>
		/// <exception cref = "OltCommunicationLib.SendMessageException" >  
		/// Thrown when a general send exception occurs.  
		/// See SendMessageException for details.  
		/// </exception>
		/// <exception cref="MessageIDException"> 
		/// Other exceptions might be thrown if the response indicates an error.
		/// </exception>
		
		public SendResult Send( OltCommunication olt ) {
			SendResult sendResults = TrySend(olt);
			sendResults.ThrowErrorExceptions();

			return sendResults;
		}

		/// <summary>
		/// Attempts to Send the command to the OLT without throwing exceptions.
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeout">A TimeSpan to wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt, TimeSpan timeout ) {
			return new SendResult( olt.Send( this, new SetTelbezoOnuPortMulticastConfigResponse(), timeout ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeout">A TimeSpan to wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command</returns>
		/// <exception cref = "OltCommunicationLib.SendMessageException" >  
		/// Thrown when a general send exception occurs.  
		/// See SendMessageException for details.  
		/// </exception>
		/// <exception cref="MessageIDException"> 
		/// Other exceptions might be thrown if the response indicates an error.
		/// </exception>
		
		public SendResult Send( OltCommunication olt, TimeSpan timeout ) {
			SendResult sendResults = TrySend(olt, timeout);
			sendResults.ThrowErrorExceptions();

			return sendResults;
		}

		/// <summary>
		/// Attempts to Send the command to the OLT without throwing exceptions.
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeoutMs">A milleseccond wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt, int timeoutMs ) {
			return new SendResult( olt.Send( this, new SetTelbezoOnuPortMulticastConfigResponse(), timeoutMs ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeoutMs">A milleseccond wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetTelbezoOnuPortMulticastConfig_Request.SendResult with the results of the command</returns>
		/// <exception cref = "OltCommunicationLib.SendMessageException" >  
		/// Thrown when a general send exception occurs.  
		/// See SendMessageException for details.  
		/// </exception>
		/// <exception cref="MessageIDException"> 
		/// Other exceptions might be thrown if the response indicates an error.
		/// </exception>
		
		public SendResult Send( OltCommunication olt, int timeoutMs ) {
			SendResult sendResults = TrySend(olt, timeoutMs);
			sendResults.ThrowErrorExceptions();

			return sendResults;
		}
			
		/// <summary>
		/// Descendent of OltCommunicationLib's SendMessageResponse, containing the
		/// results of the command.
		/// </summary>

		public class SendResult : SendMessageResponse {
			/// <summary>
			/// A successful reply must name the same TargetPort as the request; otherwise
			/// constructing the result throws, so TrySend can also throw here.
			/// </summary>
			internal SendResult (SendMessageResponse result) : base(result) {
				// Test ID fields for equality
				if ( this.IsSuccess && ( !Request.TargetPort.Equals( Response.TargetPort ) ) ) {
					throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort ));
				}
			}


			/// <summary>
			/// Results of the command
			/// </summary>

			new public SetTelbezoOnuPortMulticastConfigRequest Request {
				get { return (SetTelbezoOnuPortMulticastConfigRequest) base.Request;}
			}


			/// <summary>
			/// Returned response to the SetRequest()
			/// </summary>

			new public SetTelbezoOnuPortMulticastConfigResponse Response {
				get { return (SetTelbezoOnuPortMulticastConfigResponse) base.Response; }
			}
		}	

		#endregion

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( SetTelbezoOnuPortMulticastConfigRequest other ) {
			// Only the non-ID fields are compared, so requests for different ports with the same
			// settings can be equal.
			if ( other == null ) 
				return false;

			// Ignore ID fields
			return base.Equals( other ); // GetTelbezoOnuPortMulticastConfig Request has no non-ID fields
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			base.Pack( writer ); // GetTelbezoOnuPortMulticastConfig Request has no non-ID fields
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			base.Unpack( reader ); // GetTelbezoOnuPortMulticastConfig Request has no non-ID fields
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		override public int GetByteLength() {
			int rv = base.GetByteLength(); // GetTelbezoOnuPortMulticastConfig Request has no non-ID fields
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>

		public SetTelbezoOnuPortMulticastConfigRequest Clone() {
			SetTelbezoOnuPortMulticastConfigRequest rv = new SetTelbezoOnuPortMulticastConfigRequest();
			// TargetPort is cloned rather than shared, so later edits to the copy do not change
			// this request.
			rv.TargetPort   = TargetPort.Clone();
			rv.Reserved     = Reserved;
			rv.StripVlanTag = StripVlanTag;
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>
		
		object ICloneable.Clone() {
			return Clone();
		}	

		/// <summary>
		/// Convert to GetResponse
		/// </summary>

		public GetTelbezoOnuPortMulticastConfigResponse ToGetResponse() {
			GetTelbezoOnuPortMulticastConfigResponse rv = new GetTelbezoOnuPortMulticastConfigResponse();
			rv.TargetPort   = TargetPort.Clone();
			rv.Reserved     = Reserved;
			rv.StripVlanTag = StripVlanTag;
			return rv;
		}

		#endregion
	}


	/// <summary>
	/// Object representing a set response message
	/// </summary>

	public class SetTelbezoOnuPortMulticastConfigResponse : GetTelbezoOnuPortMulticastConfigRequestBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<SetTelbezoOnuPortMulticastConfigResponse> {
		#region Constructors

		/// <summary>
		/// Creates a new SetTelbezoOnuPortMulticastConfig_Response.
		/// </summary>

		public SetTelbezoOnuPortMulticastConfigResponse() {
		}

		#endregion

		#region Properties

		UInt16 IMessagePart.MessageID {
			get { return (ushort)0x0133; }
		}
		
		#endregion

		#region Functions

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( SetTelbezoOnuPortMulticastConfigResponse other ) {
			if ( other == null ) 
				return false;

			// Ignore ID fields
			return base.Equals( other ); // GetTelbezoOnuPortMulticastConfig_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			base.Pack( writer ); // GetTelbezoOnuPortMulticastConfig_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			base.Unpack( reader ); // GetTelbezoOnuPortMulticastConfig_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		override public int GetByteLength() {
			int rv = base.GetByteLength(); // GetTelbezoOnuPortMulticastConfig_ResponseBase has no non-ID fields
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>

		public SetTelbezoOnuPortMulticastConfigResponse Clone() {
			SetTelbezoOnuPortMulticastConfigResponse rv = new SetTelbezoOnuPortMulticastConfigResponse();
			// Only TargetPort exists on the response, so that is all that is copied.
			rv.TargetPort = TargetPort.Clone();
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>
		
		object ICloneable.Clone() {
			return Clone();
		}	

		/// <summary>
		/// Convert to GetRequest
		/// </summary>

		public GetTelbezoOnuPortMulticastConfigRequest ToGetRequest() {
			GetTelbezoOnuPortMulticastConfigRequest rv = new GetTelbezoOnuPortMulticastConfigRequest();
			rv.TargetPort = TargetPort.Clone();
			return rv;
		}

		#endregion
	}
}
