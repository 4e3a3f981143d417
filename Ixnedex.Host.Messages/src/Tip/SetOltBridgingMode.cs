/*
 * Defines the Set OLT Bridging Mode response and the descriptor that registers it with its request
 * under message ID 389. The response adds nothing to GetOltBridgingModeRequestBase, so its body is
 * whatever that base packs, including the Link that Clone and ToGetRequest copy. The descriptor
 * links the Set pair to the Get OLT Bridging Mode messages (ID 388) through converters. It also
 * lists which field descriptors apply to IDs, requests and responses.
 */
using System;
using System.IO;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	/**
	 * \class SetOltBridgingModeResponse
	 * \headerfile SetOltBridgingMode.cs "SetOltBridgingMode.cs"
	 * \brief Represents the SetOltBridgingModeResponse object
	 *
	 * This object contains all the information returned in this message. The  response
	 * allows the host to determine the steps taken, the intial parameter check, the OAMPDU
	 * information creation, the message creation, and the message send to the SLM.
	 *
	 * Possible error codes :
	 * - COMMUNICATION_ERR_STA
	 * 	- Non volatile memory was locked when attempting to update
	 *
	 * \ingroup TipMessages
	 */
	public class SetOltBridgingModeResponse : GetOltBridgingModeRequestBase, IMessageResponse, IEquatable<SetOltBridgingModeResponse>
	{
		public SetOltBridgingModeResponse()
		{
		}

		ushort IMessagePart.MessageID { get { return 389; } }

		#region IEquatable implementation

		public bool Equals(SetOltBridgingModeResponse other)
		{
			if (ReferenceEquals(other, null))
				return false;
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		/// Pack, Unpack and GetByteLength all defer to the base, so this reply has the same wire
		/// form as the base body.
		/// </summary>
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
			int length = 0;
			length += base.GetByteLength();

			return length;
		}

		#region ICloneable Members
		/// <summary>
		/// Clones Link so the copy does not share that object with this response; Link is the only
		/// value this code copies.
		/// </summary>
		public SetOltBridgingModeResponse Clone()
		{
			SetOltBridgingModeResponse retVal = new SetOltBridgingModeResponse();

			retVal.Link = Link.Clone();
			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Produces a Get request for the same link by cloning Link. The descriptor's response
		/// converter calls this method.
		/// </summary>
		public GetOltBridgingModeRequest ToGetRequest()
		{
			GetOltBridgingModeRequest retVal = new GetOltBridgingModeRequest();

			retVal.Link = Link.Clone();
			return retVal;
		}

	}

	/// <summary>
	/// Registers the Set OLT Bridging Mode pair under ID 389 in the Classification category.
	/// </summary>
	class SetOltBridgingModeDescriptor : MessageDescriptor
	{
		public SetOltBridgingModeDescriptor() : base(typeof(SetOltBridgingModeRequest), typeof(SetOltBridgingModeResponse), 389, "SetOltBridgingMode", "Set OLT Bridging Mode", "Control the bridging mode of an OLT link", Categories.Classification)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltBridgingModeRequest, GetOltBridgingModeResponse>("Get OLT Bridging Mode Response", 388, ToGetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltBridgingModeResponse, GetOltBridgingModeRequest>("Get OLT Bridging Mode Request", 388, ToGetRequest),
				};
			}
		}

		static GetOltBridgingModeResponse ToGetResponse(SetOltBridgingModeRequest source)
		{
			return source.ToGetResponse();
		}

		static GetOltBridgingModeRequest ToGetRequest(SetOltBridgingModeResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
				new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
				new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(),
				new GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor(),
				new GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor(),
				new GetOltBridgingMode_Response_McastQueueFieldDescriptor(),
			};
		}

		/// <summary>
		/// Link alone identifies the target. The request fields add the five bridging values after
		/// it, while the response fields list only Link, matching a body inherited from the Get
		/// request base.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
				new GetOltBridgingMode_Response_BridgingTypeFieldDescriptor(),
				new GetOltBridgingMode_Response_MacTableEntryLimitFieldDescriptor(),
				new GetOltBridgingMode_Response_DownstreamQueueFieldDescriptor(),
				new GetOltBridgingMode_Response_UpstreamQueueFieldDescriptor(),
				new GetOltBridgingMode_Response_McastQueueFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltBridgingMode_IDField_LinkFieldDescriptor(),
			};
		}
	}

}
