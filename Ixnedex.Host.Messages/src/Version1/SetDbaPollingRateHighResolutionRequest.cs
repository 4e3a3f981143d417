using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	// Setting used by body class - they should match!
	using MessageTypeId = System.UInt16;

	/// <summary>
	/// Manage DBA polling rate (high-resolution us)
	/// </summary>
	[SetDbaPollingRateHighResolutionDescriptor]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetDbaPollingRateHighResolutionRequest
	/// </summary>
	public class SetDbaPollingRateHighResolutionRequest : GetDbaPollingRateHighResolutionResponseBase, IMessageRequest, IEquatable<SetDbaPollingRateHighResolutionRequest>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetDbaPollingRateHighResolutionRequest" /> class.
		/// </summary>
		public SetDbaPollingRateHighResolutionRequest()
			: base()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SetDbaPollingRateHighResolutionRequest"/> class.
		/// </summary>	
		/// <param name="rates">'Rates' field</param>
		public SetDbaPollingRateHighResolutionRequest(
			  global::System.Collections.Generic.IList<ushort> rates
			)
			: this()
		{
			// SetEntries is used instead of AddRange, so the given list becomes the rate entries,
			// and an IList is required rather than any sequence.
			Rates.SetEntries(rates);
		}//fn SetDbaPollingRateHighResolutionRequest()


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x00AB; } }

		#endregion

		#region Send commands

		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// The result makes no ID check, so any successful reply is accepted.
			return new SetDbaPollingRateHighResolutionRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaPollingRateHighResolutionResponse()));
		}


		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
		{

			// Same as TrySend, except that errors are raised as exceptions.
			SetDbaPollingRateHighResolutionRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			// The timeout is handed to the channel unchanged.
			return new SetDbaPollingRateHighResolutionRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaPollingRateHighResolutionResponse(), timeout));
		}


		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{

			SetDbaPollingRateHighResolutionRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// Millisecond form of the timed send.
			return new SetDbaPollingRateHighResolutionRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaPollingRateHighResolutionResponse(), timeoutMs));
		}


		/// <summary>
		/// Send <see cref="SetDbaPollingRateHighResolutionRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetDbaPollingRateHighResolutionRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{

			SetDbaPollingRateHighResolutionRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region IEquatable<SetDbaPollingRateHighResolutionRequest> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetDbaPollingRateHighResolutionRequest other )
		{
			if ( null == other )
				return false;

			// Equality compares the Rates from the base class.
			return base.Equals (other);
		}//fn Equals ( SetDbaPollingRateHighResolutionRequest other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// The layout comes entirely from the base class.
			base.Pack(writer);
		}//fn Pack ( BinaryWriter writer )

		/// <summary>
		/// Unpack the object from a binary reader.
		/// </summary>
		/// <param name="reader">The reader to unpack the object from.</param>
		public override void Unpack(global::System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}//fn Unpack ( BinaryReader reader )

		#region Utilities.IHasByteLength Implementation
		/// <summary>
		/// Return the number of bytes of packable data this object
		/// contains.  This value should remain valid for the current
		/// state of the object and don't need to be valid unless at the time
		/// the byte length value is used.
		/// </summary>	
		/// <returns>
		/// The number of bytes of packable data in this object.
		/// </returns>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();

			return byteLength;

		}//fn GetByteLength() 
    #endregion

		#region ICloneable  Implementation

		/// <summary>
		/// Clone the current instance.
		/// </summary>
		/// <returns>
		/// The clone of the object.
		/// </returns>
		public SetDbaPollingRateHighResolutionRequest Clone()
		{
			 SetDbaPollingRateHighResolutionRequest myClass = new  SetDbaPollingRateHighResolutionRequest();
			// Rates is cloned so that changing the copy does not change this request.
			myClass.Rates = this.Rates.Clone();

			return myClass;
		}//fn Clone()

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>	
		/// <returns>
		/// A new object that is a copy of this instance.
		///   
		/// </returns>
		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}//fn ICloneable.Clone()
		#endregion	/// <summary>
		/// Build <see cref="GetDbaPollingRateHighResolutionResponse" />
		/// from fields in this request
		/// </summary>
		public 
GetDbaPollingRateHighResolutionResponse
			ToGetResponse()
		{
			
GetDbaPollingRateHighResolutionResponse
			 instance = new  GetDbaPollingRateHighResolutionResponse();
			// The read reply has the same Rates shape as this request.
			instance.Rates = this.Rates.Clone();
			return instance;
		}//fn GetDbaPollingRateHighResolutionResponse ToGetResponse()
		/// <summary>
		/// Typed response to <see cref="SetDbaPollingRateHighResolutionRequest"/>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
		/// Response to <see cref="SetDbaPollingRateHighResolutionRequest"/>.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			/// <summary>
			///   Initializes a new instance of the <see cref="SetDbaPollingRateHighResolutionRequest.SendResult" /> class.
			/// </summary>
			/// <param name="result">The response from the communications channel.</param> 
			internal SendResult(SendMessageResponse result )
				:
				base ( result )
			{
			}//ctor

			/// <summary>
			/// Request that generated the response.
			/// </summary>
			public new SetDbaPollingRateHighResolutionRequest Request
			{
				// The cast holds because TrySend always sends this request type.
				get{ return (SetDbaPollingRateHighResolutionRequest) base.Request; }
			}

			/// <summary>
			/// The response to the request.
			/// </summary>
			public new SetDbaPollingRateHighResolutionResponse Response 
			{
				// The cast holds because TrySend always supplies this response type.
				get{ return (SetDbaPollingRateHighResolutionResponse) base.Response; }
			}

		}//class SetDbaPollingRateHighResolutionRequest.SendResult : SendMessageResponse
	}
}//ns
