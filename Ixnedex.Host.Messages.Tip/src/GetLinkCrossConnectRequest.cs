/*
 * Defines the request and the descriptor for message 0x003F, which asks the OLT about the
 * cross-connect of one link. The request's body is a single MacAddress, TargetLink. Pack, Unpack
 * and GetByteLength all cover just that address. Send hands the request and an empty
 * GetLinkCrossConnectResponse to OltCommunication and wraps the outcome in SendResult, which
 * checks that a successful reply echoes the same TargetLink. The descriptor gives the framework
 * the message's types, names and field accessors. It also supplies converters that copy MacAddress
 * values from this request or its response into the Add and Delete link cross-connect messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetLinkCrossConnectRequest : PackableBase, IMessageRequest, IEquatable<GetLinkCrossConnectRequest>
	{
		/// <summary>
		/// The constructor fills this with a new MacAddress and the TargetLink setter rejects null,
		/// so it is never null. Pack, Equals and Clone can therefore call it without checks.
		/// </summary>
		private MacAddress targetLink;


		public GetLinkCrossConnectRequest()
		{
			targetLink = new MacAddress();
		}
		
		/// <summary>
		/// Runs the default constructor first, then stores the given instance by reference through
		/// the setter, so passing null throws ArgumentNullException.
		/// </summary>
		public GetLinkCrossConnectRequest(MacAddress targetLink) : this()
		{
			TargetLink = targetLink;
		}

		public MacAddress TargetLink
		{
			get
			{
				return targetLink;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				targetLink = value;
			}
		}

		/// <summary>
		/// Kept equal to GetLinkCrossConnectDescriptor.MessageID and to the response's MessageID;
		/// all three are 0x003F.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x003F;
			}
		}

		/// <summary>
		/// The three overloads differ only in how the timeout is given. Each passes a new, empty
		/// GetLinkCrossConnectResponse for OltCommunication to fill, and building the SendResult
		/// can throw IDFieldMismatchException.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeoutMs));
		}

		
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Only a successful exchange is checked. If the reply's TargetLink is not equal to
				// the one sent, construction throws instead of returning a request and reply for
				// different links.
				if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
				}
			}

			/// <summary>
			/// Hides the base property with a typed view; the cast succeeds for results built by
			/// Send above, which always passes this request type.
			/// </summary>
			public new GetLinkCrossConnectRequest Request
			{
				get
				{
					return (GetLinkCrossConnectRequest)base.Request;
				}
			}

			public new GetLinkCrossConnectResponse Response
			{
				get
				{
					return (GetLinkCrossConnectResponse)base.Response;
				}
			}
		} 
		/// <summary>
		/// Only TargetLink is compared, through MacAddress.Equals, so two requests for the same
		/// link are equal.
		/// </summary>
		public bool Equals(GetLinkCrossConnectRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return (TargetLink.Equals(other.TargetLink));
		}

		/// <summary>
		/// The body is TargetLink alone, so Pack, Unpack and GetByteLength must stay in step on one
		/// MacAddress of MacAddress.ByteLength bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetLink.Pack(writer);
		}

		/// <summary>
		/// Fills the MacAddress already held, in place, instead of creating a new one. Any
		/// reference taken earlier from TargetLink, or passed to the constructor, sees the value
		/// read here.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			TargetLink.Unpack(reader);
		}

		public int GetByteLength()
		{
			int currentByteLength = 0;
			currentByteLength += MacAddress.ByteLength;
			return currentByteLength;
		}

		/// <summary>
		/// TargetLink is cloned, so changes to the copy's MacAddress do not reach this request.
		/// </summary>
		public new GetLinkCrossConnectRequest Clone()
		{
			GetLinkCrossConnectRequest clone = new GetLinkCrossConnectRequest();
			clone.TargetLink = TargetLink.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds the matching Add response from this request. Only TargetLink is set here, as a
		/// clone; every other member keeps the response's defaults.
		/// </summary>
		public AddLinkCrossConnectResponse ToAddResponse()
		{
			AddLinkCrossConnectResponse response = new AddLinkCrossConnectResponse();
			response.TargetLink = TargetLink.Clone();
			return response;
		}

		/// <summary>
		/// Same as ToAddResponse, but produces the Delete response.
		/// </summary>
		public DeleteLinkCrossConnectResponse ToDeleteResponse()
		{
			DeleteLinkCrossConnectResponse response = new DeleteLinkCrossConnectResponse();
			response.TargetLink = TargetLink.Clone();
			return response;
		}	
	
	}

}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Supplies the framework's metadata for message 0x003F: request and response types, display
	/// names, category, field accessors and converters.
	/// </summary>
	internal sealed class GetLinkCrossConnectDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof(GetLinkCrossConnectRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(GetLinkCrossConnectResponse);
			}
		}

		public override ushort MessageID
		{
			get
			{
				return 0x003F;
			}
		}

		public override String ShortName
		{
			get
			{
				return "GetLinkCrossConnect";
			}
		}

		public override String LongName
		{
			get
			{
				return "Get Link Cross Connect";
			}
		}

		public override String Description
		{
			get
			{
				return "Add delete cross connect";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Classification;
			}
		}


		/// <summary>
		/// Each read returns a new array of new converters. On the request side, the static helpers
		/// below map a request to an Add or a Delete response, copying only TargetLink.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]{
				   new MessageConverter<GetLinkCrossConnectRequest, AddLinkCrossConnectResponse>("To Add Link Cross Connect Response", 0x1C, ToAddResponse),
				   new MessageConverter<GetLinkCrossConnectRequest, DeleteLinkCrossConnectResponse>("To Delete Link Cross Connect Response", 0x1D, ToDeleteResponse)
				};
			}
		}

		/// <summary>
		/// On the response side, a response maps to an Add or a Delete request, copying both
		/// TargetLink and CrossConnected. The Add and Delete entries carry the same 0x1C and 0x1D
		/// arguments as on the request side.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{
				   new MessageConverter<GetLinkCrossConnectResponse, AddLinkCrossConnectRequest>("To Add Link Cross Connect Request", 0x1C, ToAddRequest),
				   new MessageConverter<GetLinkCrossConnectResponse, DeleteLinkCrossConnectRequest>("To Delete Link Cross Connect Request", 0x1D, ToDeleteRequest)
				};
			}
		}

		/// <summary>
		/// These adapters have the delegate shape MessageConverter takes; the copying itself is
		/// done by the message classes' own To methods.
		/// </summary>
		private static AddLinkCrossConnectResponse ToAddResponse(GetLinkCrossConnectRequest source)
		{
			return source.ToAddResponse();
		}

		private static DeleteLinkCrossConnectResponse ToDeleteResponse(GetLinkCrossConnectRequest source)
		{
			return source.ToDeleteResponse();
		}
			
		private static AddLinkCrossConnectRequest ToAddRequest(GetLinkCrossConnectResponse source)
		{
			return source.ToAddRequest();
		}

		private static DeleteLinkCrossConnectRequest ToDeleteRequest(GetLinkCrossConnectResponse source)
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Lists the same two fields as GetResponseFields, since the response carries TargetLink
		/// plus CrossConnected.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{ 
			new TargetLinkIDFieldDescriptor(),
			new CrossConnectedRequestFieldDescriptor()
			};
		}

		/// <summary>
		/// TargetLink is the only ID field, matching the comparison SendResult makes between
		/// request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{ 
			new TargetLinkIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{ 
			new TargetLinkIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{ 
			new TargetLinkIDFieldDescriptor(),
			new CrossConnectedRequestFieldDescriptor()
			};
		}
		
		/// <summary>
		/// One accessor for TargetLink across the six link cross-connect message types. The type
		/// tests run in order and the first match returns.
		/// </summary>
		private class TargetLinkIDFieldDescriptor : FieldDescriptor<MacAddress>
		{

			public override string ShortName
			{
				get
				{
					return "TargetLink";
				}
			}

			public override string LongName
			{
				get
				{
					return "Target Link";
				}
			}

			public override string Description
			{
				get
				{
					return "Link to connect to another link";
				}
			}

			/// <summary>
			/// A null parent throws ArgumentNullException; a parent of any type not listed below
			/// throws ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is AddLinkCrossConnectRequest)
				{
				   return ((AddLinkCrossConnectRequest)parent).TargetLink;
				}
				if(parent is AddLinkCrossConnectResponse)
				{
				   return ((AddLinkCrossConnectResponse)parent).TargetLink;
				}
				if(parent is DeleteLinkCrossConnectRequest)
				{
				   return ((DeleteLinkCrossConnectRequest)parent).TargetLink;
				}
				if(parent is DeleteLinkCrossConnectResponse)
				{
				   return ((DeleteLinkCrossConnectResponse)parent).TargetLink;
				}
				if(parent is GetLinkCrossConnectRequest)
				{
				   return ((GetLinkCrossConnectRequest)parent).TargetLink;
				}
				if(parent is GetLinkCrossConnectResponse)
				{
				   return ((GetLinkCrossConnectResponse)parent).TargetLink;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Writes through each type's own TargetLink setter, so that setter's checks apply; for
			/// the Get request and the Get response, a null value throws ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is AddLinkCrossConnectRequest)
				{
					((AddLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if(parent is AddLinkCrossConnectResponse)
				{
					((AddLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				if(parent is DeleteLinkCrossConnectRequest)
				{
					((DeleteLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if(parent is DeleteLinkCrossConnectResponse)
				{
					((DeleteLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				if(parent is GetLinkCrossConnectRequest)
				{
					((GetLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if(parent is GetLinkCrossConnectResponse)
				{
					((GetLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Only the Add and Delete requests and the Get response are handled here. For a Get
		/// request or an Add or Delete response, GetValue and SetValue reach the ArgumentException.
		/// </summary>
		private class CrossConnectedRequestFieldDescriptor : FieldDescriptor<MacAddress>
		{

			public override string ShortName
			{
				get
				{
					return "CrossConnected";
				}
			}

			public override string LongName
			{
				get
				{
					return "Cross Connected";
				}
			}

			public override string Description
			{
				get
				{
					return "Other side of the connection";
				}
			}

			public override MacAddress GetValue(object parent)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is AddLinkCrossConnectRequest)
				{
				   return ((AddLinkCrossConnectRequest)parent).CrossConnected;
				}
				if(parent is DeleteLinkCrossConnectRequest)
				{
				   return ((DeleteLinkCrossConnectRequest)parent).CrossConnected;
				}
				if(parent is GetLinkCrossConnectResponse)
				{
				   return ((GetLinkCrossConnectResponse)parent).CrossConnected;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Assigns through each type's CrossConnected setter; for GetLinkCrossConnectResponse,
			/// a null value is rejected there.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is AddLinkCrossConnectRequest)
				{
					((AddLinkCrossConnectRequest)parent).CrossConnected = value;
					return;
				}
				if(parent is DeleteLinkCrossConnectRequest)
				{
					((DeleteLinkCrossConnectRequest)parent).CrossConnected = value;
					return;
				}
				if(parent is GetLinkCrossConnectResponse)
				{
					((GetLinkCrossConnectResponse)parent).CrossConnected = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	};
}
#pragma warning restore 1591
