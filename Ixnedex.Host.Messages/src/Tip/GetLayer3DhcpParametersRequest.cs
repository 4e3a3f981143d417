using System;
using System.Linq;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request with no fields of its own; everything it carries comes from the base class, and it
	/// shares message id 166 with its response.
	/// </summary>
	public class GetLayer3DhcpParametersRequest : GetLayer3DhcpParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetLayer3DhcpParametersRequest>
	{

		/// <summary>
		/// Returns the message id associated with this request message
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 166; } }

		#region Public SendResult Type

		/// <summary>
		/// Wraps the framework result so Request and Response come back already cast to this
		/// message's types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }

			public new GetLayer3DhcpParametersRequest Request
			{
				get { return (GetLayer3DhcpParametersRequest)base.Request; }
			}

			public new GetLayer3DhcpParametersResponse Response
			{
				get { return (GetLayer3DhcpParametersResponse)base.Response; }
			}
		}

		#endregion	// Public SendResult Type

		#region Accessors

		/// <summary>
		/// Get the length of this message if it were to be packed to bytes.
		/// This method does not require that any packing is performed
		/// and therefore has little overhead.
		/// </summary>
		/// <returns>The length of this message if it were to be packed to bytes</returns>
        public override Int32 GetByteLength()
        {
			// No fields are added here, so the length is just the base length.
			Int32 byteLength = base.GetByteLength();
			return (byteLength);
		}

		#region IEquatable<GetLayer3DhcpParametersRequest> Methods

        public Boolean Equals(GetLayer3DhcpParametersRequest other)
        {
            if ((Object)other == null) return false;
            return base.Equals(other);
		}

		#endregion	// IEquatable<GetLayer3DhcpParametersRequest> Methods

		#region ICloneable Methods

		/// <summary>
		/// The clone is a fresh instance; no base-class state is copied into it.
		/// </summary>
		public GetLayer3DhcpParametersRequest Clone()
		{
			GetLayer3DhcpParametersRequest clone = new GetLayer3DhcpParametersRequest();
			return clone;
		}

		Object ICloneable.Clone() { return this.Clone(); }

		#endregion	// ICloneable Methods

		#endregion	// Accessors

		#region Unpack/Pack

		/// <summary>
		/// Pack this message into a byte array
		/// </summary>
		/// <param name="writer"><see cref="BinaryWriter"/> to write the byte array</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack base-class fields
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack this message from a byte array.
		/// </summary>
		/// <param name="reader"><see cref="BinaryReader"/> used to read the byte array</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base-class fields
			base.Unpack(reader);
		}

		#endregion	// Unpack/Pack

		#region OLT Interaction

		/// <summary>
		/// The empty response passed in tells the framework what type to unpack the reply into.
		/// </summary>
		public GetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt)
		{
			IMessageResponse defaultResponse = new GetLayer3DhcpParametersResponse();
			return new SendResult(olt.Send(this, defaultResponse));
		}

		/// <summary>
		/// The Send overloads work like the TrySend overloads but throw on an error result instead
		/// of returning it.
		/// </summary>
		public GetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt)
		{
			GetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public GetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			IMessageResponse defaultResponse = new GetLayer3DhcpParametersResponse();
			return new SendResult(olt.Send(this, defaultResponse, timeout));
		}

		public GetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// This timeout is given as an integer number of milliseconds, unlike the TimeSpan overload
		/// above.
		/// </summary>
		public GetLayer3DhcpParametersRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			IMessageResponse defaultResponse = new GetLayer3DhcpParametersResponse();
			return new SendResult(olt.Send(this, defaultResponse, timeoutMs));
		}

		public GetLayer3DhcpParametersRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			GetLayer3DhcpParametersRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Returns an empty Set response; the request carries no parameters to copy into it.
		/// </summary>
		public SetLayer3DhcpParametersResponse ToSetResponse()
		{
			SetLayer3DhcpParametersResponse response = new SetLayer3DhcpParametersResponse();
			
			return response;
		}

		#endregion	// OLT Interaction
	}
}
