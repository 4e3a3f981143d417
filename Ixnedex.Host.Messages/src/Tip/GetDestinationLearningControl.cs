using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request/Response
	//////////////////////////////////////////////////////////////////////////////////////////////
	//Request/Response
	//////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Automatically generated message class</summary>
	///<seealso cref="OltCommunicationLib.OltCommunication.Send(IMessageRequest,IMessageResponse)"/>
	///<seealso cref="TrySend(Ixnedex.Host.OltCommunication.OltCommunication)"/>
	public class GetDestinationLearningControlRequest : SetDestinationLearningControlResponseBase, IMessageRequest, IEquatable<GetDestinationLearningControlRequest>, ICloneable
	{

	
		///<summary>Basic constructor.</summary>
		public GetDestinationLearningControlRequest()
		{
		}

		///<summary>Initializes a CLS with the DestIdType value.</summary>
		public GetDestinationLearningControlRequest(ushort destId) : this()
		{
			// DestId is the key field; SendResult requires the response to echo the same value.
			DestId = destId;
		}

		/// <summary>
		/// Message 409; the response reports the same ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 409; }
		}

		
		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="Send(OltCommunicationLib.OltCommunication)"/>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response object is handed to the OLT layer to fill in.
			return new SendResult(olt.Send(this, new GetDestinationLearningControlResponse()));
		}

		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="TrySend(OltCommunicationLib.OltCommunication)"/>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// Throws on failure instead of returning a failed result.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="Send(OltCommunicationLib.OltCommunication, TimeSpan)"/>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetDestinationLearningControlResponse(), timeout));
		}

		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="TrySend(OltCommunicationLib.OltCommunication, TimeSpan)"/>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="Send(OltCommunicationLib.OltCommunication, int)"/>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetDestinationLearningControlResponse(), timeoutMs));
		}

		///<summary>Sends this message using the given olt communication and returns a SendResult for checking off the result of the send</summary>
		///<seealso cref="TrySend(OltCommunicationLib.OltCommunication, int)"/>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#region IEqutable
		
		///<summary>Compares with <see cref="Object.Equals(Object)"/> object.</summary>
		///<see cref="Equals(TestNamespace.GetDestinationLearningControl._Request)"/>
		///<seealso cref="IEquatable"/>
		public bool Equals(GetDestinationLearningControlRequest other)
		{
			if ((object)other == null) return false;

			// All request fields come from the base class, so this compares only DestId.
			if(!base.Equals(other)) return false;
			
			return true;
		}
		#endregion

		#region Binary Transformation

		///<summary>Packs the class into binary so it can be sent to the device.</summary>
		///<exceptions>
		/// 	<exception cref="MessageUnpackException">There was a problem packing the message, most likely a string or array was too long</exception>
		///</exceptions>
		public override void Pack(BinaryWriter writer)
		{
			// The request adds no fields to its base's wire format.
			base.Pack(writer);
		}

		///<summary>Unpacks binary data from a device into the class</summary>
		///<exceptions>
		/// 	<exception cref="MessageUnpackException">There was a problem unpacking a message part</exception>
		///</exceptions>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		///<summary>Returns the number of bytes required to represent this object</summary>
		public override int GetByteLength()
		{
			int nParentLength = base.GetByteLength();

			return nParentLength;
		}
		#endregion

		#region ICloneable

		///<summary>Clones this object.</summary>
		public GetDestinationLearningControlRequest Clone()
		{
			// Only DestId is copied, since it is the whole content of the request.
			GetDestinationLearningControlRequest copy = new GetDestinationLearningControlRequest();
			copy.DestId = DestId;

			return copy;
		}
		
		///<summary>See <see cref="ICloneable.Clone"/></summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		
		/// <summary>
		/// Makes a Set response that carries only DestId.
		/// </summary>
		public SetDestinationLearningControlResponse ToSetResponse()
		{
			var response = new SetDestinationLearningControlResponse();
			response.DestId = DestId;
			return response;
		}

		///<summary>Used as the return value for the TrySend functions</summary>
		///<seealso cref="OltCommunicationLib.SendMessageResponse"/>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// An IDFieldMismatchException is thrown from the constructor when a successful reply
			/// names a different DestId, so TrySend can throw despite its name.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				
				// Failed sends are not checked and are returned as they are.
				if(result.IsSuccess) 
				{ 
					
					if(!Request.DestId.Equals(Response.DestId)) 
					{ 
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestId value was {0}, is now {1}", 
						                                   Request.DestId, Response.DestId));
					}
					
				}
			}

			public new GetDestinationLearningControlRequest Request { get { return (GetDestinationLearningControlRequest)base.Request; } }
			public new GetDestinationLearningControlResponse Response { get { return (GetDestinationLearningControlResponse)base.Response; } }
		}
	}
	#endregion Request/Response

	#region Response/Request
	//////////////////////////////////////////////////////////////////////////////////////////////
	//Response/Request
	//////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Automatically generated message class</summary>
	///<seealso cref="OltCommunicationLib.OltCommunication.Send(IMessageRequest,IMessageResponse)"/>
	///<seealso cref="TrySend(Ixnedex.Host.OltCommunication.OltCommunication)"/>
	public class GetDestinationLearningControlResponse : SetDestinationLearningControlRequestBase, IMessageResponse, IEquatable<GetDestinationLearningControlResponse>, ICloneable
	{
		/// <summary>
		/// Present only in the Get response, where it is packed after the base fields.
		/// </summary>
		private ushort entryCount;

		///<summary>Basic constructor.</summary>
		public GetDestinationLearningControlResponse()
		{
			entryCount = 0;
		}

		///<summary>Count</summary>
		public ushort EntryCount
		{
			get { return entryCount; }
			set
			{
				if (value == EntryCount) return;
				entryCount = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EntryCount"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get { return 409; }
		}

		#region IEqutable
		
		///<summary>Compares with <see cref="Object.Equals(Object)"/> object.</summary>
		///<see cref="Equals(TestNamespace.GetDestinationLearningControl._Response)"/>
		///<seealso cref="IEquatable"/>
		public bool Equals(GetDestinationLearningControlResponse other)
		{
			if ((object)other == null) return false;

			if(!base.Equals(other)) return false;
			
			if(!EntryCount.Equals(other.EntryCount)) return false;

			return true;
		}
		#endregion

		#region Binary Transformation

		///<summary>Packs the class into binary so it can be sent to the device.</summary>
		///<exceptions>
		/// 	<exception cref="MessageUnpackException">There was a problem packing the message, most likely a string or array was too long</exception>
		///</exceptions>
		public override void Pack(BinaryWriter writer)
		{
			// The base fields come first and EntryCount follows as a trailing UInt16; Unpack must
			// keep this order.
			base.Pack(writer);
			
			writer.Write(EntryCount);
		}

		///<summary>Unpacks binary data from a device into the class</summary>
		///<exceptions>
		/// 	<exception cref="MessageUnpackException">There was a problem unpacking a message part</exception>
		///</exceptions>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
			
			// Running out of data here is reported as an EntryCount unpack failure.
			try { EntryCount = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("EntryCount"); }
		}

		///<summary>Returns the number of bytes required to represent this object</summary>
		public override int GetByteLength()
		{
			// Adds 2 bytes for EntryCount to the length of the base fields.
			int nParentLength = base.GetByteLength();
			
			nParentLength += sizeof(ushort);
			
			return nParentLength;
		}
		#endregion

		#region ICloneable

		///<summary>Clones this object.</summary>
		public GetDestinationLearningControlResponse Clone()
		{
			// Copies every base field plus EntryCount; all are value types, so no deep copy is
			// needed.
			GetDestinationLearningControlResponse copy = new GetDestinationLearningControlResponse();
			copy.DestId = DestId;
			copy.MinLearningEntries = MinLearningEntries;
			copy.MaxLearningEntries = MaxLearningEntries;
			copy.Options = Options;
			copy.EntryCount = EntryCount;

			return copy;
		}
		
		///<summary>See <see cref="ICloneable.Clone"/></summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// EntryCount is dropped because the Set request has no such field.
		/// </summary>
		public SetDestinationLearningControlRequest ToSetRequest()
		{
			var response = new SetDestinationLearningControlRequest();
			response.DestId = DestId;
			response.MinLearningEntries = MinLearningEntries;
			response.MaxLearningEntries = MaxLearningEntries;
			response.Options = Options;
			return response;
		}
	}
	#endregion Response/Request
}
