using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Object representing the Get and Response messages
	/// </summary>

	public class GetDiscoveryParametersResponseBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersResponseBase> {
		#region Fields

		/// <summary>
		/// Wire order is Frequency (2 bytes) then WindowSize (4 bytes); Pack, Unpack and
		/// GetByteLength must all follow this order and these widths.
		/// </summary>
		private ushort  frequency;
		private uint    windowSize;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new GetDiscoveryParameters_ResponseBase.
		/// </summary>

		public GetDiscoveryParametersResponseBase() {
			// A freshly built message packs as six zero bytes until the properties are set.
			frequency  = 0;
			windowSize = 0;
		}

		/// <summary>
		/// Creates a new GetDiscoveryParameters_ResponseBase with the specified values.
		/// </summary>

		public GetDiscoveryParametersResponseBase(ushort frequency, uint windowSize) : this() {
			this.Frequency  = frequency;
			this.WindowSize = windowSize;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Discovery process frequency
		/// </summary>

		public ushort Frequency {
			get { return frequency; }
			set {
				// Setting the same value again raises no PropertyChanged, so bound views only
				// refresh on a real change.
				if ( value == Frequency )
					return;

				frequency = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Frequency" ) );
			}
			}
		
		/// <summary>
		/// Discovery process window size
		/// </summary>

		public uint WindowSize {
			get { return windowSize; }
			set {
				if ( value == WindowSize )
					return;

				windowSize = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "WindowSize" ) );
			}
			}

		#endregion

		#region Functions

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( GetDiscoveryParametersResponseBase other ) {
			// Equality compares only Frequency and WindowSize; two messages with the same values
			// are equal whatever their subtype.
			if ( other == null ) 
				return false;

			if ( !Frequency.Equals( other.Frequency ) )
				return false;

			if ( !WindowSize.Equals( other.WindowSize ) )
				return false;


			return true;
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			// BinaryWriter writes these little-endian, so a Frequency of 0x0102 goes out as bytes
			// 02 01.
			writer.Write( Frequency );
			writer.Write( WindowSize );
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			// Each field is read in its own try so a short buffer reports which field ran out; if
			// WindowSize fails, Frequency has already been overwritten.
			try { Frequency = reader.ReadUInt16(); }
			catch (Exception) { 
				throw new MessageUnpackException( @"Frequency" );
			}
			try { WindowSize = reader.ReadUInt32(); }
			catch (Exception) { 
				throw new MessageUnpackException( @"WindowSize" );
			}
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		public virtual int GetByteLength() {
			int rv = 0;
			// 2 bytes for the ushort Frequency plus 4 for the uint WindowSize gives 6; keep in
			// step with Pack.
			rv += 2;
			rv += 4;
			return rv;
		}

		#endregion
	}

	/// <summary>
	/// Object representing the Set and Request messages
	/// </summary>

	public class SetDiscoveryParametersRequest : GetDiscoveryParametersResponseBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<SetDiscoveryParametersRequest> {
		#region Constructors

		/// <summary>
		/// Creates a new SetDiscoveryParameters_Request.
		/// </summary>

		public SetDiscoveryParametersRequest() {
		}

		/// <summary>
		/// Creates a new SetDiscoveryParameters_Request with the specified values.
		/// </summary>

		public SetDiscoveryParametersRequest(ushort frequency, uint windowSize) : this() {
			this.Frequency  = frequency;
			this.WindowSize = windowSize;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Request and response share message ID 0x0005; the descriptor and the Set response must
		/// use the same value.
		/// </summary>
		UInt16 IMessagePart.MessageID {
			get { return (ushort)0x0005; }
		}
		
		#endregion

		#region Functions

		#region Send functions

		/// <summary>
		/// Attempts to Send the command to the OLT without throwing exceptions.
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt ) {
			// A fresh empty response object is handed over for the reply to be unpacked into.
			return new SendResult( olt.Send( this, new SetDiscoveryParametersResponse() ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command</returns>
		/// <exception cref = "OltCommunicationLib.SendMessageException" >  
		/// Thrown when a general send exception occurs.  
		/// See SendMessageException for details.  
		/// </exception>
		/// <exception cref="MessageIDException"> 
		/// Other exceptions might be thrown if the response indicates an error.
		/// </exception>
		
		public SendResult Send( OltCommunication olt ) {
			SendResult sendResults = TrySend(olt);
			// Send differs from TrySend only in turning an error result into an exception here.
			sendResults.ThrowErrorExceptions();

			return sendResults;
		}

		/// <summary>
		/// Attempts to Send the command to the OLT without throwing exceptions.
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeout">A TimeSpan to wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt, TimeSpan timeout ) {
			return new SendResult( olt.Send( this, new SetDiscoveryParametersResponse(), timeout ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeout">A TimeSpan to wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command</returns>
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
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command.</returns>
		
		public SendResult TrySend( OltCommunication olt, int timeoutMs ) {
			return new SendResult( olt.Send( this, new SetDiscoveryParametersResponse(), timeoutMs ) );
		}

		/// <summary>
		/// Attempts to Send the command to the OLT
		/// </summary>
		/// <param name="olt">OLT instance to send to.</param>
		/// <param name="timeoutMs">A milleseccond wait for a command transaction before throwing a timeout exception</param>
		/// <returns>SetDiscoveryParameters_Request.SendResult with the results of the command</returns>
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
			internal SendResult (SendMessageResponse result) : base(result) {}


			/// <summary>
			/// Results of the command
			/// </summary>

			new public SetDiscoveryParametersRequest Request {
				// The casts hold because TrySend always pairs this request with a
				// SetDiscoveryParametersResponse.
				get { return (SetDiscoveryParametersRequest) base.Request;}
			}


			/// <summary>
			/// Returned response to the SetRequest()
			/// </summary>

			new public SetDiscoveryParametersResponse Response {
				get { return (SetDiscoveryParametersResponse) base.Response; }
			}
		}	

		#endregion

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( SetDiscoveryParametersRequest other ) {
			if ( other == null ) 
				return false;

			// Ignore ID fields
			return base.Equals( other ); // GetDiscoveryParameters Request has no non-ID fields
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			base.Pack( writer ); // GetDiscoveryParameters Request has no non-ID fields
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			base.Unpack( reader ); // GetDiscoveryParameters Request has no non-ID fields
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		override public int GetByteLength() {
			int rv = base.GetByteLength(); // GetDiscoveryParameters Request has no non-ID fields
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>

		public SetDiscoveryParametersRequest Clone() {
			// Both fields are value types, so copying them gives an independent copy.
			SetDiscoveryParametersRequest rv = new SetDiscoveryParametersRequest();
			rv.Frequency  = Frequency;
			rv.WindowSize = WindowSize;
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

		public GetDiscoveryParametersResponse ToGetResponse() {
			// The Get response has the same fields, so a Set request can be shown as the reply a
			// later Get would give.
			GetDiscoveryParametersResponse rv = new GetDiscoveryParametersResponse();
			rv.Frequency  = Frequency;
			rv.WindowSize = WindowSize;
			return rv;
		}

		#endregion
	}

	/// <summary>
	/// Object representing the GetRequest and GetRequest messages
	/// </summary>

	public class GetDiscoveryParametersRequestBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersRequestBase> {
		#region Constructors

		/// <summary>
		/// Creates a new SetDiscoveryParameters_RequestBase.
		/// </summary>

		public GetDiscoveryParametersRequestBase() {
		}

		#endregion

		#region Functions

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( GetDiscoveryParametersRequestBase other ) {
			if ( other == null ) 
				return false;


			// Having no fields, any two non-null instances compare equal.
			return true;
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		public virtual int GetByteLength() {
			int rv = 0;
			// Zero bytes: the empty Pack and Unpack above must stay in step with this.
			return rv;
		}

		#endregion
	}


	/// <summary>
	/// Object representing a set response message
	/// </summary>

	public class SetDiscoveryParametersResponse : GetDiscoveryParametersRequestBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<SetDiscoveryParametersResponse> {
		#region Constructors

		/// <summary>
		/// Creates a new SetDiscoveryParameters_Response.
		/// </summary>

		public SetDiscoveryParametersResponse() {
		}

		#endregion

		#region Properties

		/// <summary>
		/// Must match the request ID 0x0005 so the reply is paired with its request.
		/// </summary>
		UInt16 IMessagePart.MessageID {
			get { return (ushort)0x0005; }
		}
		
		#endregion

		#region Functions

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( SetDiscoveryParametersResponse other ) {
			if ( other == null ) 
				return false;

			// Ignore ID fields
			return base.Equals( other ); // GetDiscoveryParameters_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			base.Pack( writer ); // GetDiscoveryParameters_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			base.Unpack( reader ); // GetDiscoveryParameters_ResponseBase has no non-ID fields
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		override public int GetByteLength() {
			int rv = base.GetByteLength(); // GetDiscoveryParameters_ResponseBase has no non-ID fields
			return rv;
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>

		public SetDiscoveryParametersResponse Clone() {
			// Nothing to copy, since the message has no fields.
			SetDiscoveryParametersResponse rv = new SetDiscoveryParametersResponse();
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

		public GetDiscoveryParametersRequest ToGetRequest() {
			GetDiscoveryParametersRequest rv = new GetDiscoveryParametersRequest();
			return rv;
		}

		#endregion
	}
}
