/*
 * Registers message 29 with the message framework by pairing DeleteLinkCrossConnectRequest with
 * DeleteLinkCrossConnectResponse and giving them names, a description and a category. Its
 * converter lists turn each part into an add or get cross-connect message by calling the source
 * part's own To... methods, which copy fields by cloning. Two nested field descriptors read and
 * write the TargetLink and CrossConnected addresses on any of the message classes that carry them,
 * picking the cast by testing the parent's runtime type. The field lists decide which descriptors
 * apply to requests, responses and ID matching, and each getter builds fresh arrays and descriptor
 * instances on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class DeleteLinkCrossConnectDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof(DeleteLinkCrossConnectRequest);
			}
		}
		public override Type ResponseType
		{
			get
			{
				return typeof(DeleteLinkCrossConnectResponse);
			}
		}
		/// <summary>
		/// Matches the value returned by the explicit IMessagePart.MessageID of both the request
		/// and the response class.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 29;
			}
		}
		public override string ShortName
		{
			get
			{
				return "DeleteLinkCrossConnect";
			}
		}
		public override string LongName
		{
			get
			{
				return "Delete Link Cross Connect";
			}
		}
		public override string Description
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
		/// The request carries both the target link and the cross-connected address, so it can
		/// become an add request or a get response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<DeleteLinkCrossConnectRequest, AddLinkCrossConnectRequest>("To Add Link Cross Connect Request", 28, new MessagePartConverter<DeleteLinkCrossConnectRequest, AddLinkCrossConnectRequest>(DeleteLinkCrossConnectDescriptor.ToAddRequest)),
					new MessageConverter<DeleteLinkCrossConnectRequest, GetLinkCrossConnectResponse>("To Get Link Cross Connect Response", 63, new MessagePartConverter<DeleteLinkCrossConnectRequest, GetLinkCrossConnectResponse>(DeleteLinkCrossConnectDescriptor.ToGetResponse))
				};
			}
		}
		/// <summary>
		/// The response carries only the target link, so it maps to an add response and a get
		/// request, each filled with just that field.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<DeleteLinkCrossConnectResponse, AddLinkCrossConnectResponse>("To Add Link Cross Connect Response", 28, new MessagePartConverter<DeleteLinkCrossConnectResponse, AddLinkCrossConnectResponse>(DeleteLinkCrossConnectDescriptor.ToAddResponse)),
					new MessageConverter<DeleteLinkCrossConnectResponse, GetLinkCrossConnectRequest>("To Get Link Cross Connect Request", 63, new MessagePartConverter<DeleteLinkCrossConnectResponse, GetLinkCrossConnectRequest>(DeleteLinkCrossConnectDescriptor.ToGetRequest))
				};
			}
		}
		/// <summary>
		/// Each static wrapper forwards to the matching instance method on the source and gives the
		/// converters a delegate target; a null source fails with NullReferenceException on the
		/// call.
		/// </summary>
		private static AddLinkCrossConnectRequest ToAddRequest(DeleteLinkCrossConnectRequest source)
		{
			return source.ToAddRequest();
		}
		private static GetLinkCrossConnectResponse ToGetResponse(DeleteLinkCrossConnectRequest source)
		{
			return source.ToGetResponse();
		}
		private static AddLinkCrossConnectResponse ToAddResponse(DeleteLinkCrossConnectResponse source)
		{
			return source.ToAddResponse();
		}
		private static GetLinkCrossConnectRequest ToGetRequest(DeleteLinkCrossConnectResponse source)
		{
			return source.ToGetRequest();
		}
		/// <summary>
		/// GetRequestFields returns the same pair, while the ID and response lists hold only the
		/// target link.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkCrossConnectDescriptor.TargetLinkIDFieldDescriptor(),
				new DeleteLinkCrossConnectDescriptor.CrossConnectedRequestFieldDescriptor()
			};
		}
		/// <summary>
		/// TargetLink is the only ID field, in line with DeleteLinkCrossConnectRequest.SendResult,
		/// which throws IDFieldMismatchException when a successful response holds a different
		/// target link.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkCrossConnectDescriptor.TargetLinkIDFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkCrossConnectDescriptor.TargetLinkIDFieldDescriptor(),
				new DeleteLinkCrossConnectDescriptor.CrossConnectedRequestFieldDescriptor()
			};
		}
		/// <summary>
		/// Matches DeleteLinkCrossConnectResponse, which packs only the target link.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkCrossConnectDescriptor.TargetLinkIDFieldDescriptor()
			};
		}
		/// <summary>
		/// Serves the TargetLink property on all six add, delete and get cross-connect requests and
		/// responses, so one descriptor also works on converted messages.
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
			/// Tests the parent against each supported class in turn and returns the first match's
			/// TargetLink instance without copying it. A null parent throws ArgumentNullException,
			/// and any other type throws ArgumentException. For example, a
			/// DeleteLinkCrossConnectResponse fails the first three tests and is read at the
			/// fourth.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddLinkCrossConnectRequest)parent).TargetLink;
				}
				if (parent != null && typeof(AddLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((AddLinkCrossConnectResponse)parent).TargetLink;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteLinkCrossConnectRequest)parent).TargetLink;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteLinkCrossConnectResponse)parent).TargetLink;
				}
				if (parent != null && typeof(GetLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetLinkCrossConnectRequest)parent).TargetLink;
				}
				if (parent != null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetLinkCrossConnectResponse)parent).TargetLink;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns through the matched class's TargetLink setter, so the given instance itself
			/// is stored; for the two delete classes a null value throws ArgumentNullException from
			/// that setter.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if (parent != null && typeof(AddLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					((AddLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					((DeleteLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				if (parent != null && typeof(GetLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetLinkCrossConnectRequest)parent).TargetLink = value;
					return;
				}
				if (parent != null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetLinkCrossConnectResponse)parent).TargetLink = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Only AddLinkCrossConnectRequest, DeleteLinkCrossConnectRequest and
		/// GetLinkCrossConnectResponse are handled here, so the response field list leaves this
		/// descriptor out.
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
			/// <summary>
			/// Any other parent, including a DeleteLinkCrossConnectResponse, matches no branch and
			/// throws ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((AddLinkCrossConnectRequest)parent).CrossConnected;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteLinkCrossConnectRequest)parent).CrossConnected;
				}
				if (parent != null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetLinkCrossConnectResponse)parent).CrossConnected;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Stores the given instance on the first matching class; a null value sent to
			/// DeleteLinkCrossConnectRequest throws ArgumentNullException from its setter.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(AddLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					((AddLinkCrossConnectRequest)parent).CrossConnected = value;
					return;
				}
				if (parent != null && typeof(DeleteLinkCrossConnectRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteLinkCrossConnectRequest)parent).CrossConnected = value;
					return;
				}
				if (parent != null && typeof(GetLinkCrossConnectResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetLinkCrossConnectResponse)parent).CrossConnected = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
