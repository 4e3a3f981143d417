using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request that writes the DBA drop-down weights. It inherits the weights field and its wire
	/// layout from the get-response base, so set and get share one encoding.
	/// </summary>
	public class SetDbaDropDownWeightsRequest : GetDbaDropDownWeightsResponseBase, IMessageRequest
	{
		#region Constructors
		/// <summary>
		/// Initializes an instance of SetDbaDropDownWeightsRequest.
		/// </summary>
		public SetDbaDropDownWeightsRequest() : base() { }

		/// <summary>
		/// Initializes an instance of SetDbaDropDownWeightsRequest.
		/// </summary>
		public SetDbaDropDownWeightsRequest(IList<UInt16> weights) : this()
		{
			// Passes the caller's list to SetEntries. Whether the list is copied or how many
			// entries are allowed depends on Weights, not on this class.
			Weights.SetEntries(weights);
		}
		#endregion

		#region IMessagePart Implementation
		/// <summary>
		/// Must match the response ID, 133, so the pair is matched as one message.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 133; } }
		#endregion

		#region Send Subroutines
		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response is handed in for every send, so earlier results are never
			// reused.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaDropDownWeightsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult r = TrySend(olt);
			// Send is TrySend plus throwing on error. Use TrySend when the caller wants to inspect
			// a failure instead.
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaDropDownWeightsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult r = TrySend(olt, timeout);
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new SetDbaDropDownWeightsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult r = TrySend(olt, timeoutMs);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Narrows Request and Response to the concrete message types so callers need no casts.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }
			public SetDbaDropDownWeightsRequest Request { get { return (SetDbaDropDownWeightsRequest)base.Request; } }
			public new SetDbaDropDownWeightsResponse Response { get { return (SetDbaDropDownWeightsResponse)base.Response; } }
		}
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(SetDbaDropDownWeightsRequest other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public SetDbaDropDownWeightsRequest Clone()
		{
			SetDbaDropDownWeightsRequest message = new SetDbaDropDownWeightsRequest();
			// Weights is cloned rather than shared, so editing the clone does not change this
			// request.
			message.Weights = Weights.Clone();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Data Manipulation
		public GetDbaDropDownWeightsResponse ToGetResponse()
		{
			GetDbaDropDownWeightsResponse newInst = new GetDbaDropDownWeightsResponse();
			// Cloned for the same reason: the produced get response owns its own weights.
			newInst.Weights = Weights.Clone();
			return newInst;
		}
		#endregion
	}

	/// <summary>
	/// Reply to the set-weights request. It reuses the get-request base, so it adds no fields of
	/// its own.
	/// </summary>
	public class SetDbaDropDownWeightsResponse : GetDbaDropDownWeightsRequestBase, IMessageResponse
	{
		#region Constructors
		/// <summary>
		/// Initializes an instance of SetDbaDropDownWeightsResponse.
		/// </summary>
		public SetDbaDropDownWeightsResponse() : base() { }
		#endregion

		#region IMessagePart Implementation
		ushort IMessagePart.MessageID { get { return 133; } }
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(SetDbaDropDownWeightsResponse other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public SetDbaDropDownWeightsResponse Clone()
		{
			// An empty new instance is a full copy only while this class and its base carry no
			// per-instance data.
			SetDbaDropDownWeightsResponse message = new SetDbaDropDownWeightsResponse();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Data Manipulation
		public GetDbaDropDownWeightsRequest ToGetRequest()
		{
			GetDbaDropDownWeightsRequest newInst = new GetDbaDropDownWeightsRequest();
			return newInst;
		}
		#endregion
	}

	/// <summary>
	/// Ties message 133 to the get-weights message 0x84, so a set can be shown as, or turned into,
	/// the matching get.
	/// </summary>
	class SetDbaDropDownWeightsDescriptor : MessageDescriptor
	{
		public SetDbaDropDownWeightsDescriptor()
			: base(typeof(SetDbaDropDownWeightsRequest), typeof(SetDbaDropDownWeightsResponse), 133, "SetDbaDropDownWeights", "Set DBA Drop-down Weights", "Manage DBA drop-down weights", Categories.SlaControl)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Maps a set request to a get response carrying the same weights.
				return new IMessageConverter[]
				{
					new MessageConverter<SetDbaDropDownWeightsRequest, GetDbaDropDownWeightsResponse>("Get DBA Drop-down Weights Response", (ushort)0x84, new MessagePartConverter<SetDbaDropDownWeightsRequest, GetDbaDropDownWeightsResponse>(ToGetResponse))
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Maps a set response to a bare get request for re-reading the weights.
				return new IMessageConverter[]
				{
					new MessageConverter<SetDbaDropDownWeightsResponse, GetDbaDropDownWeightsRequest>("Get DBA Drop-down Weights Request", (ushort)0x84, new MessagePartConverter<SetDbaDropDownWeightsResponse, GetDbaDropDownWeightsRequest>(ToGetRequest))
				};
			}
		}

		private static GetDbaDropDownWeightsResponse ToGetResponse(SetDbaDropDownWeightsRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetDbaDropDownWeightsRequest ToGetRequest(SetDbaDropDownWeightsResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The single weights field descriptor is taken from the get response, since the set
			// request exposes the same field.
			return new IFieldDescriptor[]  {
				new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]  {
				new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
		}
	}
}
