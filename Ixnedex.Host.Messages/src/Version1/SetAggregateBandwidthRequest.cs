/*
 * Set aggregate bandwidth request, message ID 0x55, whose body is exactly the Dir, AggBw and
 * MaxBurst fields it inherits from the Get aggregate bandwidth response base. Each TrySend
 * overload passes this request and a new SetAggregateBandwidthResponse to OltCommunication.Send
 * and wraps the outcome in SendResult. Each Send overload does the same, then calls
 * ThrowErrorExceptions. SendResult also checks that a successful reply carries the request's Dir.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetAggregateBandwidthRequest : GetAggregateBandwidthResponseBase, IMessageRequest, IEquatable<SetAggregateBandwidthRequest>
	{
		
		public SetAggregateBandwidthRequest()
		{
		}
		
		public SetAggregateBandwidthRequest(Direction dir, uint aggBw, ushort maxBurst)
			: this()
		{
			this.Dir = dir;
			this.AggBw = aggBw;
			this.MaxBurst = maxBurst;
		}
		
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0x55; }
		}
		#endregion

		#region IMessageRequest Members
		public SendResult TrySend(OltCommunication olt)
		{
			// A new SetAggregateBandwidthResponse is created on every call, so no response object
			// is shared between sends.
			return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Send differs from TrySend only by calling ThrowErrorExceptions on the result before
			// returning it.
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
			
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetAggregateBandwidthResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IEquatable<SetAggregateBandwidthRequest> Members
		public bool Equals(SetAggregateBandwidthRequest other)
		{
			if (other == null) {
				return false;
			}
			// Equality is the base comparison of Dir, AggBw and MaxBurst; a null argument returns
			// false first.
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			// pack base
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// unpack base
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{

			// Adds nothing to the base length, so the request body is always 7 bytes.
			int length = base.GetByteLength();

			return length;
		}
		#endregion
		
		#region ICloneable Members
		public SetAggregateBandwidthRequest Clone() 
		{
			// Copies each of the three value fields into a new instance, so later changes to
			// either object do not affect the other.
			SetAggregateBandwidthRequest duplicate = new SetAggregateBandwidthRequest();
			duplicate.Dir = this.Dir;
			duplicate.AggBw = this.AggBw;
			duplicate.MaxBurst = this.MaxBurst;
		    return duplicate;
	    }
	
	    object ICloneable.Clone() 
		{
			return this.Clone();
		}
		#endregion
		
		/// <summary>
		/// Create a valid response message from this request message.
		/// </summary>
		/// <returns>A response message that references this request message.</returns>
		public GetAggregateBandwidthResponse ToGetResponse()
		{
			// The Get response has the same three fields, so this builds the Get response that
			// reports the values this request sets.
			GetAggregateBandwidthResponse response = new GetAggregateBandwidthResponse();
			response.Dir = this.Dir;
			response.AggBw = this.AggBw;
			response.MaxBurst = this.MaxBurst;
			return response;
		}
		
		public class SendResult : SendMessageResponse
		{
		    internal SendResult(SendMessageResponse result)
		        : base(result)
		    {
				// Dir acts as the ID field. A successful reply with a different Dir throws
				// IDFieldMismatchException from this constructor, so TrySend can throw it as well
				// as Send. Failed sends skip the check.
				if (base.IsSuccess && (!Request.Dir.Equals(Response.Dir))) {
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
				}
		    }
		
		    /// <remarks>Overridden to provide proper return type.</remarks>
		    public new SetAggregateBandwidthRequest Request
		    {
		        get { return (SetAggregateBandwidthRequest)base.Request; }
		    }
		
		    /// <remarks>Overridden to provide proper return type.</remarks>
		    public new SetAggregateBandwidthResponse Response
		    {
		        get { return (SetAggregateBandwidthResponse)base.Response; }
		    }
		}
	}
}
