using System;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 510 request: it has no fields, and the reply carries the PPPoE settings.
	/// </summary>
	public sealed class GetPppoeParametersRequest
		: PackableBase, IMessageRequest, IEquatable<GetPppoeParametersRequest>
	{
		#region Fields

		#endregion

		#region Constructors

		public GetPppoeParametersRequest()
		{
		}

		#endregion
		#region Values

		#endregion
		#region Message implementation

		UInt16 IMessagePart.MessageID { get{ return 510; } }

		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <returns>
		/// <para>A <see cref="GetPppoeParametersRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			// The new response object is the target that the reply's seven fields are unpacked
			// into.
			SendMessageResponse rs = olt.Send(this,new GetPppoeParametersResponse());
			return new SendResult(rs);
		}

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance
		/// with custom timeout configuration.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <param name="timeout">
		/// The timeout value to use for this send.
		/// </param>
		/// <returns>
		/// <para>A <see cref="GetPppoeParametersRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt,TimeSpan timeout)
		{
			SendMessageResponse rs = olt.Send(this,new GetPppoeParametersResponse(),timeout);
			return new SendResult(rs);
		}

		/// <summary>
		/// Send this request over the specified <see cref="OltCommunication"/> instance
		/// with custom timeout configuration.
		/// </summary>
		/// <param name="olt">
		/// The <see cref="OltCommunication"/> instance over which this request is to be sent.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout value, in milliseconds, to use for this send.
		/// </param>
		/// <returns>
		/// <para>A <see cref="GetPppoeParametersRequest.SendResult"/> instance containing the
		/// return parameters.</para>
		/// <para>Use <see cref="SendResult.IsSuccess"/> to determine if the send was successful.</para>
		/// </returns>
		public SendResult Send(OltCommunication olt,int timeoutMs)
		{
			SendMessageResponse rs = olt.Send(this,new GetPppoeParametersResponse(),timeoutMs);
			return new SendResult(rs);
		}

		#endregion

		#region IEquatable<GetPppoeParametersRequest> Members

		/// <summary>
		/// Compare for equvalence.
		/// </summary>
		/// <param name="other">
		/// The other instance to which to compare to.
		/// </param>
		/// <returns>
		/// True if the values are equivalent, false otherwise.
		/// </returns>
		public bool Equals( GetPppoeParametersRequest other )
		{
			if( null == other ) return false;
			// Every non-null instance is equal because there are no fields.
			return true;
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Pack this entry into the given stream.
		/// </summary>
		/// <param name="writer">The writer to use when packing this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough space in the stream to pack this entry.
		/// </exception>
		public override void Pack( System.IO.BinaryWriter writer )
		{
		}

		/// <summary>
		/// Unpack this entry from the given stream.
		/// </summary>
		/// <param name="reader">The reader to use when unpacking this entry.</param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// If there is not enough data in the stream to unpack a valid instance.
		/// </exception>
		public override void Unpack( System.IO.BinaryReader reader )
		{
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Get the byte length that this instance requires when packed into a byte-stream.
		/// </summary>
		/// <returns>
		/// The length in bytes that this instance will require when packed into a byte-stream.
		/// </returns>
		public int GetByteLength()
		{
			int len = 0;
			return len;
		}

		#endregion

		#region ICloneable members

		/// <summary>
		/// Create a new instance that is a copy of this instance.
		/// </summary>
		/// <returns>
		/// A copy of this instance.
		/// </returns>
		public GetPppoeParametersRequest Clone()
		{
			GetPppoeParametersRequest inst = new GetPppoeParametersRequest();
			return inst;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Conversions

		/// <summary>
		/// Maps to the set response, which takes no values from this request.
		/// </summary>
		public SetPppoeParametersResponse ToSetResponse()
		{
			SetPppoeParametersResponse inst = new SetPppoeParametersResponse();
			return inst;
		}

		#endregion

		/// <summary>
		/// This class is used to return the results of a send operation for <see cref="GetPppoeParametersRequest"/>.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			#region constructors

			internal SendResult( SendMessageResponse result )
				: base(result)
			{
				// There is nothing to copy on success, and Response is null after a timeout.
				if( this.IsSuccess )
				{
				}
			}

			#endregion

			#region Values

			/// <summary>
			/// Gets the original request that was sent.
			/// </summary>
			public GetPppoeParametersRequest Request
			{
				get { return (GetPppoeParametersRequest)base.Request; }
			}

			/// <summary>
			/// Gets the confirmation response received.
			/// </summary>
			/// <remarks>
			/// In the event of a timeout, this property will be null.
			/// </remarks>
			public GetPppoeParametersResponse Response
			{
				get { return (GetPppoeParametersResponse)base.Response; }
			}

			#endregion
		}
	}
}
