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
	/// Manage the entire collection of OLT L3 entries at once
	/// </summary>
	[SetL3AllDhcpEntriesDescriptor]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetL3AllDhcpEntriesRequest
	/// </summary>
	public class SetL3AllDhcpEntriesRequest : GetL3AllDhcpEntriesResponseBase, IMessageRequest, IEquatable<SetL3AllDhcpEntriesRequest>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetL3AllDhcpEntriesRequest" /> class.
		/// </summary>
		public SetL3AllDhcpEntriesRequest()
			: base()
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SetL3AllDhcpEntriesRequest"/> class.
		/// </summary>	
		/// <param name="reserved">'Reserved' field</param>
		/// <param name="linkEntries">'LinkEntries' field</param>
		public SetL3AllDhcpEntriesRequest(
			  ushort reserved
			, global::System.Collections.Generic.IEnumerable<global::Ixnedex.Host.Messages.Version1.Structures.OltL3LinkEntries> linkEntries
			)
			: this()
		{
			// Reserved is written as given; this code does not check its value.
			Reserved = reserved;
			// Entries are appended, so the list holds the base constructor's contents followed by
			// these.
			LinkEntries.AddRange(linkEntries);
		}//fn SetL3AllDhcpEntriesRequest()


		/// <summary>
		/// Initializes a new instance of the <see cref="SetL3AllDhcpEntriesRequest"/> class.
		/// </summary>	
		/// <param name="reserved">'Reserved' field</param>
		/// <param name="linkEntries">'LinkEntries' field</param>
		public SetL3AllDhcpEntriesRequest(
			  ushort reserved
			, params global::Ixnedex.Host.Messages.Version1.Structures.OltL3LinkEntries[] linkEntries
			)
			: this()
		{
			Reserved = reserved;
			// With no entries given, params supplies an empty array and the entry list is left as
			// the base constructor made it.
			LinkEntries.AddRange(linkEntries);
		}//fn SetL3AllDhcpEntriesRequest()


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x00B3; } }

		#endregion

		#region Send commands

		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// No ID check is made for this message, so any successful reply is accepted.
			return new SetL3AllDhcpEntriesRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetL3AllDhcpEntriesResponse()));
		}


		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
		{

			// Same as TrySend, except that error results are raised as exceptions.
			SetL3AllDhcpEntriesRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			// The timeout is handed to the channel unchanged.
			return new SetL3AllDhcpEntriesRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetL3AllDhcpEntriesResponse(), timeout));
		}


		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{

			SetL3AllDhcpEntriesRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request, without raising generated <see cref="SendExceptionRaw" />
		/// on communication or parsing failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// Millisecond form of the timed send.
			return new SetL3AllDhcpEntriesRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetL3AllDhcpEntriesResponse(), timeoutMs));
		}


		/// <summary>
		/// Send <see cref="SetL3AllDhcpEntriesRequest" /> request,  raising generated <see cref="SendExceptionRaw" />
		/// on failure.
		/// </summary>
		/// <param name="olt">The OLT communication channel.</param>
		public SetL3AllDhcpEntriesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{

			SetL3AllDhcpEntriesRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region IEquatable<SetL3AllDhcpEntriesRequest> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetL3AllDhcpEntriesRequest other )
		{
			if ( null == other )
				return false;

			// Equality is decided by the Reserved field and the entry list from the base class.
			return base.Equals (other);
		}//fn Equals ( SetL3AllDhcpEntriesRequest other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// The layout comes from the base; the entry count is one of the descriptor's fields.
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
			// The length is exactly the base length, since this class adds no bytes.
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
		public SetL3AllDhcpEntriesRequest Clone()
		{
			 SetL3AllDhcpEntriesRequest myClass = new  SetL3AllDhcpEntriesRequest();
			// Reserved is a value type and is copied directly; the entries are cloned so the copy
			// is independent.
			myClass.Reserved = this.Reserved;
			myClass.LinkEntries = this.LinkEntries.Clone();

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
		/// Build <see cref="GetL3AllDhcpEntriesResponse" />
		/// from fields in this request
		/// </summary>
		public 
GetL3AllDhcpEntriesResponse
			ToGetResponse()
		{
			
GetL3AllDhcpEntriesResponse
			 instance = new  GetL3AllDhcpEntriesResponse();
			// The read reply mirrors the write request, so both fields carry over.
			instance.Reserved = this.Reserved;
			instance.LinkEntries = this.LinkEntries.Clone();
			return instance;
		}//fn GetL3AllDhcpEntriesResponse ToGetResponse()
		/// <summary>
		/// Typed response to <see cref="SetL3AllDhcpEntriesRequest"/>
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
		/// Response to <see cref="SetL3AllDhcpEntriesRequest"/>.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			/// <summary>
			///   Initializes a new instance of the <see cref="SetL3AllDhcpEntriesRequest.SendResult" /> class.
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
			public new SetL3AllDhcpEntriesRequest Request
			{
				// The cast holds because TrySend always sends this request type.
				get{ return (SetL3AllDhcpEntriesRequest) base.Request; }
			}

			/// <summary>
			/// The response to the request.
			/// </summary>
			public new SetL3AllDhcpEntriesResponse Response 
			{
				get{ return (SetL3AllDhcpEntriesResponse) base.Response; }
			}

		}//class SetL3AllDhcpEntriesRequest.SendResult : SendMessageResponse
	}
}//ns
