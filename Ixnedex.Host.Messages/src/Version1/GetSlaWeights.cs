/*
 * Defines the Get SLA Weights request and response under message ID 100. Both inherit their fields
 * and wire format from base classes and add only sending, cloning, equality and conversion. A
 * request carries the logical link and direction, and the response adds the DBA, min and max token
 * counts. TrySend pairs the request with a new response object, and Send then throws any error in
 * the result. ToSetResponse and ToSetRequest turn a Get message into the matching Set message, so
 * values read from the OLT can be written back.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;

#region MessageRelated

namespace Ixnedex.Host.Messages.Version1
{
	#region Request
	
	/// <summary>
	/// Reads the upstream or downstream SLA weights for a logical link.
	/// </summary>
	public class GetSlaWeightsRequest : GetSlaWeightsRequestBase, IMessageRequest, IEquatable<GetSlaWeightsRequest>
	{
		public GetSlaWeightsRequest()
			: base()
		{ }

		/// <param name="target">Logical link to manage</param>
		/// <param name="dir">Direction (upstream or downstream)</param>
		public GetSlaWeightsRequest(LogLink target, Direction dir)
			: this()
		{
			Target = target;
			Dir = dir;
		}

		ushort IMessagePart.MessageID
		{
			// Must equal the response's ID and the 100 registered in GetSlaWeightsDescriptor.
			get { return 100; }
		}

		public SendResult TrySend(OltCommunication olt)
		{
			// A new GetSlaWeightsResponse is paired with the request on each call, and SendResult
			// later reads the reply as this type.
			return new SendResult(olt.Send(this, new GetSlaWeightsResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetSlaWeightsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetSlaWeightsResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#region IEquatable<>

		public bool Equals(GetSlaWeightsRequest other)
		{
			if (other == null) return false;

			// Every compared field lives in the base class, so equality is whatever
			// GetSlaWeightsRequestBase.Equals decides.
			if(!base.Equals(other)) return false;

			return true;
		}

		#endregion
		#region IBytePackable

		public override void Pack(BinaryWriter writer)
		{
			// The layout is entirely the base class's; this override adds no bytes, and
			// GetByteLength mirrors that.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion
		#region Misc
		public GetSlaWeightsRequest Clone()
		{
			GetSlaWeightsRequest clone = new GetSlaWeightsRequest();
			// Target is cloned so the copy owns its own LogLink, while Dir is a value and copies
			// directly.
			clone.Target = Target.Clone();
			clone.Dir = Dir;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		/// <summary>
		/// Gets a response object that can be passed to a Set Method.
		/// </summary>
		public SetSlaWeightsResponse ToSetResponse()
		{
			// Only Target and Dir are copied because the request has no token values, so the token
			// fields stay as the new response created them.
			SetSlaWeightsResponse setResponse = new SetSlaWeightsResponse();
			setResponse.Target = Target.Clone();
			setResponse.Dir = Dir;
			return setResponse;
		}
		#region Send Result

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A success whose reply names a different link or direction throws
				// IDFieldMismatchException right here, even when reached through TrySend.
				if (IsSuccess)
				{
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Target value was {0}, is now {1}"
								, Request.Target
								, Response.Target
							)
						);
					}

					if (!Request.Dir.Equals(Response.Dir))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Dir value was {0}, is now {1}"
								, Request.Dir
								, Response.Dir
							)
						);
					}


				}
			}

			new public GetSlaWeightsRequest Request
			{
				get { return (GetSlaWeightsRequest)base.Request; }
			}
			new public GetSlaWeightsResponse Response
			{
				get { return (GetSlaWeightsResponse)base.Response; }
			}
		}
		#endregion
	}
	#endregion
	#region Response
	/// <summary>
	/// Reads the upstream or downstream SLA weights for a logical link.
	/// </summary>
	public class GetSlaWeightsResponse : GetSlaWeightsResponseBase, IMessageResponse, IEquatable<GetSlaWeightsResponse>
	{
		public GetSlaWeightsResponse()
			: base()
		{ }

		ushort IMessagePart.MessageID
		{
			get { return 100; }
		}

		#region IEquatable<>

		public bool Equals(GetSlaWeightsResponse other)
		{
			if (other == null) return false;

			if(!base.Equals(other)) return false;

			return true;
		}

		#endregion
		#region IBytePackable

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion
		#region Misc

		public GetSlaWeightsResponse Clone()
		{
			GetSlaWeightsResponse clone = new GetSlaWeightsResponse();
			clone.Target = Target.Clone();
			clone.Dir = Dir;
			// Token counts are ushort values, so plain assignment copies them; only Target needs
			// Clone.
			clone.DbaTokens = DbaTokens;
			clone.MinTokens = MinTokens;
			clone.MaxTokens = MaxTokens;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		/// <summary>
		/// Gets a request object that can be passed to a Set Method.
		/// </summary>
		public SetSlaWeightsRequest ToSetRequest()
		{
			// Copies all five fields, giving a Set request that would write back exactly the
			// weights this response reported.
			SetSlaWeightsRequest setRequest = new SetSlaWeightsRequest();
			setRequest.Target = Target.Clone();
			setRequest.Dir = Dir;
			setRequest.DbaTokens = DbaTokens;
			setRequest.MinTokens = MinTokens;
			setRequest.MaxTokens = MaxTokens;
			return setRequest;
		}
	}

	#endregion

}
#endregion
