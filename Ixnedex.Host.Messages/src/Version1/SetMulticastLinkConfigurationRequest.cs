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
	/// Control the allocation of multicast links
	/// </summary>
	[SetMulticastLinkConfigurationDescriptor]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetMulticastLinkConfigurationRequest
	/// </summary>
	public class SetMulticastLinkConfigurationRequest : GetMulticastLinkConfigurationResponseBase, IMessageRequest, IEquatable<SetMulticastLinkConfigurationRequest>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetMulticastLinkConfigurationRequest" /> class.
		/// </summary>
		public SetMulticastLinkConfigurationRequest()
			: base()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SetMulticastLinkConfigurationRequest"/> class.
		/// </summary>	
		/// <param name="link">'Link' field</param>
		/// <param name="reqQueueSizes">'ReqQueueSizes' field</param>
		public SetMulticastLinkConfigurationRequest(
			  global::Ixnedex.Host.Messages.Version1.Structures.LogLink link
			, global::System.Collections.Generic.IEnumerable<ushort> reqQueueSizes
			)
			: this()
		{
			// Link is assigned before the queue sizes are added, and the list is appended to
			// rather than replaced, so sizes from an earlier state of the list would remain ahead
			// of these.
			Link = link;
			// AddRange on a null sequence is expected to throw, so callers wanting no queue sizes
			// should pass an empty sequence.
			ReqQueueSizes.AddRange(reqQueueSizes);
		}//fn SetMulticastLinkConfigurationRequest()


		/// <summary>
		/// Initializes a new instance of the <see cref="SetMulticastLinkConfigurationRequest"/> class.
		/// </summary>	
		/// <param name="link">'Link' field</param>
		/// <param name="reqQueueSizes">'ReqQueueSizes' field</param>
		public SetMulticastLinkConfigurationRequest(
			  global::Ixnedex.Host.Messages.Version1.Structures.LogLink link
			, params ushort[] reqQueueSizes
			)
			: this()
		{
			// With params, a call that gives only a link yields an empty array, so the queue size
			// list stays as the base constructor left it.
			Link = link;
			ReqQueueSizes.AddRange(reqQueueSizes);
		}//fn SetMulticastLinkConfigurationRequest()


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x0105; } }

		#endregion

		#region Send commands

		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// The response object is created here empty; the channel fills it, and SendResult then
			// checks that its Link echoes the request's Link.
			return new SetMulticastLinkConfigurationRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetMulticastLinkConfigurationResponse()));
		}


		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
		{

			// Send is TrySend plus ThrowErrorExceptions, so both paths share one send and differ
			// only in how failure is reported.
			SetMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			// Same as the untimed TrySend, but the timeout is handed to the channel unchanged.
			return new SetMulticastLinkConfigurationRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetMulticastLinkConfigurationResponse(), timeout));
		}


		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{

			SetMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// The millisecond overload keeps the same behaviour, taking the timeout as an int
			// number of milliseconds.
			return new SetMulticastLinkConfigurationRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetMulticastLinkConfigurationResponse(), timeoutMs));
		}


		/// <summary>
		/// Send <see cref="SetMulticastLinkConfigurationRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetMulticastLinkConfigurationRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{

			SetMulticastLinkConfigurationRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region IEquatable<SetMulticastLinkConfigurationRequest> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetMulticastLinkConfigurationRequest other )
		{
			if ( null == other )
				return false;

			// Equality is decided by the base fields alone, since this class adds no state of its
			// own.
			return base.Equals (other);
		}//fn Equals ( SetMulticastLinkConfigurationRequest other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// The wire layout comes entirely from the base class, so Pack, Unpack and
			// GetByteLength must stay in step with it.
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
			// No extra bytes are added here; a field added to this class would need to be counted
			// here and written in Pack.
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
		public SetMulticastLinkConfigurationRequest Clone()
		{
			 SetMulticastLinkConfigurationRequest myClass = new  SetMulticastLinkConfigurationRequest();
			// Link and the queue list are cloned so that changing the copy never changes this
			// request.
			myClass.Link = this.Link.Clone();
			myClass.ReqQueueSizes = this.ReqQueueSizes.Clone();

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
		/// Build <see cref="GetMulticastLinkConfigurationResponse" />
		/// from fields in this request
		/// </summary>
		public 
GetMulticastLinkConfigurationResponse
			ToGetResponse()
		{
			
GetMulticastLinkConfigurationResponse
			 instance = new  GetMulticastLinkConfigurationResponse();
			// The read reply has the same shape as this write request, so the fields are copied
			// one for one.
			instance.Link = this.Link.Clone();
			instance.ReqQueueSizes = this.ReqQueueSizes.Clone();
			return instance;
		}//fn GetMulticastLinkConfigurationResponse ToGetResponse()
		/// <summary>
		/// Typed response to <see cref="SetMulticastLinkConfigurationRequest"/>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
		/// Response to <see cref="SetMulticastLinkConfigurationRequest"/>.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			/// <summary>
			///   Initializes a new instance of the <see cref="SetMulticastLinkConfigurationRequest.SendResult" /> class.
			/// </summary>
			/// <param name="result">The response from the communications channel.</param> 
			internal SendResult(SendMessageResponse result )
				:
				base ( result )
			{
				// A successful reply whose Link differs from the request's Link is treated as a
				// reply to a different link, and the constructor throws instead of returning it.
				if ( this.IsSuccess && !this.Request.Link.Equals ( this.Response.Link ) )
				{
					throw new IDFieldMismatchException(
						string.Format("ID field mismatch! Link value was {0}, is now {1}"
							, this.Request.Link
							, this.Response.Link)
					);
				}
			}//ctor

			/// <summary>
			/// Request that generated the response.
			/// </summary>
			public new SetMulticastLinkConfigurationRequest Request
			{
				// The cast holds because TrySend always passes this request type to the channel.
				get{ return (SetMulticastLinkConfigurationRequest) base.Request; }
			}

			/// <summary>
			/// The response to the request.
			/// </summary>
			public new SetMulticastLinkConfigurationResponse Response 
			{
				// The cast holds because TrySend always supplies a
				// SetMulticastLinkConfigurationResponse as the response object.
				get{ return (SetMulticastLinkConfigurationResponse) base.Response; }
			}

		}//class SetMulticastLinkConfigurationRequest.SendResult : SendMessageResponse
	}
}//ns
