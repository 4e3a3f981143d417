#region

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// </summary>
	public class SetSlaRequest : SetSlaRequestBase,
	                             IMessageRequest,
	                             IEquatable<SetSlaRequest>
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SetSlaRequest" /> class.
		/// </summary>
		public SetSlaRequest() {}

		/// <summary>
		///     Initializes a new instance of the <see cref="SetSlaRequest" /> class.
		/// </summary>
		/// <param name="target"> Identifier of object to get SLA from </param>
		/// <param name="dir"> Upstream or downstream SLA </param>
		/// <param name="minBw"> Minimum bandwidth </param>
		/// <param name="maxBw"> Maximum bandwidth </param>
		/// <param name="delay"> Delay mode </param>
		/// <param name="maxBurst"> Maximum burst (in bytes divided by 128 bytes) </param>
		/// <param name="tdmRate"> Rate of TDM traffic in kbps (2048kbps for a T1) </param>
		/// <param name="tdmGrantLen"> Length of TDM grant window in microseconds </param>
		/// <param name="reserved"> Reserved (Should be 0) </param>
		public SetSlaRequest(OltQueueLabel target, Direction dir, UInt32 minBw, UInt32 maxBw, DelayMode delay,
		                     UInt16 maxBurst, UInt32 tdmRate, UInt32 tdmGrantLen, UInt16 reserved)
			: this()
		{
			// Every value goes through its property setter, in the same order Clone copies them.
			Target = target;
			Dir = dir;
			MinBw = minBw;
			MaxBw = maxBw;
			Delay = delay;
			MaxBurst = maxBurst;
			TdmRate = tdmRate;
			TdmGrantLen = tdmGrantLen;
			Reserved = reserved;
		}
		#region IMessagePart Members

		/// <summary>
		/// Uses the same message ID, 114, as SetSlaResponse.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 114; } }

		/// <summary>
		///     Tries to query the device with this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <returns> </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// The response object is passed in to receive the reply. No exception is raised for
			// error results here.
			return new SendResult(olt.Send(this, new SetSlaResponse()));
		}

		/// <summary>
		///     Queries an OLT using this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <returns> </returns>
		public SendResult Send(OltCommunication olt)
		{
			var x = TrySend(olt);
			// Unlike TrySend, this raises an exception for an error result before returning.
			x.ThrowErrorExceptions();
			return x;
		}

		/// <summary>
		///     Queries an OLT using this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <param name="timeout"> The amount of time to wait for a response. </param>
		/// <returns> </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetSlaResponse(), timeout));
		}

		/// <summary>
		///     Queries an OLT using this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <param name="timeout"> The amount of time to wait for a response. </param>
		/// <returns> </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			// The same as the TimeSpan TrySend, plus an exception for an error result.
			var x = TrySend(olt, timeout);
			x.ThrowErrorExceptions();
			return x;
		}

		/// <summary>
		///     Queries an OLT using this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <param name="timeoutMs"> The amount of time to wait for a response. </param>
		/// <returns> </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetSlaResponse(), timeoutMs));
		}

		/// <summary>
		///     Queries an OLT using this message.
		/// </summary>
		/// <param name="olt"> The serial connection. </param>
		/// <param name="timeoutMs"> The amount of time to wait for a response. </param>
		/// <returns> </returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// The same as the millisecond TrySend, plus an exception for an error result.
			var x = TrySend(olt, timeoutMs);
			x.ThrowErrorExceptions();
			return x;
		}

		#endregion
		#region IEquatable<SetSlaRequest> Members

		/// <summary>
		///     Determines whether [is equal to] [the specified OTHER].
		/// </summary>
		/// <param name="other"> The OTHER. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified OTHER]; otherwise, <c> false </c> . </returns>
		public bool Equals(SetSlaRequest other)
		{
			//Check whether the compared object is null.
			if(ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		///     Packs the object data into a byte array.
		/// </summary>
		/// <param name="writer"> The writer. </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		///     Unpacks the object data from the binary reader.
		/// </summary>
		/// <param name="reader"> The reader. </param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		///     Gets the expected byte length of the object that should be allocated for packing the object..
		/// </summary>
		/// <returns> </returns>
		public override int GetByteLength()
		{
			var len = base.GetByteLength();
			return len;
		}

		/// <summary>
		///     Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns> A new object that is a copy of this instance. </returns>
		public SetSlaRequest Clone()
		{
			var ret = new SetSlaRequest();
			// Target is cloned so the copy does not share the identifier object; the other fields
			// are value types.
			ret.Target = Target.Clone();
			ret.Dir = Dir;
			ret.MinBw = MinBw;
			ret.MaxBw = MaxBw;
			ret.Delay = Delay;
			ret.MaxBurst = MaxBurst;
			ret.TdmRate = TdmRate;
			ret.TdmGrantLen = TdmGrantLen;
			ret.Reserved = Reserved;
			return ret;
		}
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		///     Returns a new response for getting this SLA
		/// </summary>
		/// <returns> </returns>
		public GetSlaResponse ToGetResponse()
		{
			// Copies every SLA field into a get-response, cloning Target so the two objects stay
			// independent.
			var response = new GetSlaResponse();
			response.Target = Target.Clone();
			response.Dir = Dir;
			response.MinBw = MinBw;
			response.MaxBw = MaxBw;
			response.Delay = Delay;
			response.MaxBurst = MaxBurst;
			response.TdmRate = TdmRate;
			response.TdmGrantLen = TdmGrantLen;
			response.Reserved = Reserved;
			return response;
		}

		#region Nested type: SendResult

		/// <summary>
		/// 
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success, the reply must echo the request's Target and Dir. A mismatch throws from
			/// the constructor, so no SendResult is produced.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(IsSuccess)
				{
					// Only checked when IsSuccess, so failed sends skip the echo comparison.
					if(!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
						                                                 Request.Target, Response.Target));
					}
					if(!Request.Dir.Equals(Response.Dir))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}",
						                                                 Request.Dir, Response.Dir));
					}
				}
			}

			/// <summary>
			///     Gets the request.
			/// </summary>
			/// <returns> </returns>
			public new SetSlaRequest Request { get { return (SetSlaRequest)base.Request; } }

			/// <summary>
			///     Gets the response.
			/// </summary>
			/// <returns> </returns>
			public new SetSlaResponse Response { get { return (SetSlaResponse)base.Response; } }
		}

		#endregion
	}
}
