using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message descriptor for DeleteOltIPMulticastDomainProxyProvisioning
	/// </summary>
	sealed class DeleteOltIPMulticastDomainProxyProvisioningDescriptor
		: Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		/// <summary>
		/// Type of request associated with this descriptor. 
		/// </summary>
		public override System.Type RequestType
		{
			get
			{
				// The request type paired with the response type below. Both share the message ID.
				return typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest);
			}
		}

		/// <summary>
		/// Type of response associated with this descriptor. 
		/// </summary>
		public override System.Type ResponseType
		{
			get
			{
				return typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse);
			}
		}

		/// <summary>
		/// ID of both the request and response associated with this descriptor
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				// This value identifies both the request and the response of this message.
				// Changing it alters which incoming messages are matched to this descriptor.
				return 338;
			}
		}

		/// <summary>
		/// Short name for this message. Keep this relatively short. 
		/// </summary>
		public override string ShortName
		{
			get
			{
				return "DeleteOltIPMulticastDomainProxyProvisioning";
			}
		}

		/// <summary>
		/// Long name for this message. Descriptive display name. 
		/// </summary>
		public override string LongName
		{
			get
			{
				return "Delete OLT IP Multicast Domain Proxy Provisioning";
			}
		}

		/// <summary>
		/// Description of this message. Shown as a tooltip. 
		/// </summary>
		public override string Description
		{
			get
			{
				return "Manage OLT IGMP proxy provisioning per-domain";
			}
		}

		/// <summary>
		/// Category enumeration for this message
		/// </summary>
		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get
			{
				// Groups this message under the IGMP category alongside the related Get and Set
				// messages.
				return Categories.Igmp;
			}
		}

		/// <summary>
		/// Converters that can make requests associated with this descriptor.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				// Each request converter pairs a display label, a number and the static method
				// that performs the conversion. The Get entry uses 336 and the Set entry uses 337.
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]{
					new Ixnedex.Host.MessageFramework.MessageConverter<DeleteOltIPMulticastDomainProxyProvisioningRequest, GetOltIPMulticastDomainProxyProvisioningResponse>(
						"To Get OLT IP Multicast Domain Proxy Provisioning Response",
						336,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<DeleteOltIPMulticastDomainProxyProvisioningRequest, GetOltIPMulticastDomainProxyProvisioningResponse>(
							ToGetResponse)),
					new Ixnedex.Host.MessageFramework.MessageConverter<DeleteOltIPMulticastDomainProxyProvisioningRequest, SetOltIPMulticastDomainProxyProvisioningRequest>(
						"To Set OLT IP Multicast Domain Proxy Provisioning Request",
						337,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<DeleteOltIPMulticastDomainProxyProvisioningRequest, SetOltIPMulticastDomainProxyProvisioningRequest>(
							ToSetRequest)),
				};
			}
		}

		/// <summary>
		/// Converters that can make responses associated with this descriptor. 
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				// These are the response-side counterparts of the request converters: a Delete
				// response can become a Get request or a Set response.
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]{
					new Ixnedex.Host.MessageFramework.MessageConverter<DeleteOltIPMulticastDomainProxyProvisioningResponse, GetOltIPMulticastDomainProxyProvisioningRequest>(
						"To Get OLT IP Multicast Domain Proxy Provisioning Request",
						336,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<DeleteOltIPMulticastDomainProxyProvisioningResponse, GetOltIPMulticastDomainProxyProvisioningRequest>(
							ToGetRequest)),
					new Ixnedex.Host.MessageFramework.MessageConverter<DeleteOltIPMulticastDomainProxyProvisioningResponse, SetOltIPMulticastDomainProxyProvisioningResponse>(
						"To Set OLT IP Multicast Domain Proxy Provisioning Response",
						337,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<DeleteOltIPMulticastDomainProxyProvisioningResponse, SetOltIPMulticastDomainProxyProvisioningResponse>(
							ToSetResponse)),
				};
			}
		}

		/// <summary>
		/// Converter that converts Delete to Get response
		/// </summary>
		/// <param name="source">message to copy from</param>
		/// <returns>Converted message</returns>
		private static GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse(DeleteOltIPMulticastDomainProxyProvisioningRequest source)
		{
			// The conversion itself lives on the request type. This wrapper only adapts it to the
			// MessagePartConverter delegate signature.
			return source.ToGetResponse();
		}
		/// <summary>
		/// Converter that converts Delete to Set request
		/// </summary>
		/// <param name="source">message to copy from</param>
		/// <returns>Converted message</returns>
		private static SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest(DeleteOltIPMulticastDomainProxyProvisioningRequest source)
		{
			// Delegates to the request's own conversion to a Set request.
			return source.ToSetRequest();
		}
		/// <summary>
		/// Converter that converts Delete to Get request
		/// </summary>
		/// <param name="source">message to copy from</param>
		/// <returns>Converted message</returns>
		private static GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest(DeleteOltIPMulticastDomainProxyProvisioningResponse source)
		{
			// Delegates to the response's own conversion to a Get request.
			return source.ToGetRequest();
		}
		/// <summary>
		/// Converter that converts Delete to Set response
		/// </summary>
		/// <param name="source">message to copy from</param>
		/// <returns>Converted message</returns>
		private static SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse(DeleteOltIPMulticastDomainProxyProvisioningResponse source)
		{
			// Delegates to the response's own conversion to a Set response.
			return source.ToSetResponse();
		}

		/// <summary>
		/// Get collection of all fields for this message. Each field is used to hold
		/// a portion of the message data. 
		/// </summary>
		/// <returns>All fields associated with this message</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			// This is the full set of 22 fields: the ID first, then the provisioning values. Every
			// field descriptor defined below appears here once.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]{
				new DomainIdIDFieldDescriptor(),
				new NniPortBitmapResponseFieldDescriptor(),
				new EponPortBitmapResponseFieldDescriptor(),
				new MinBwResponseFieldDescriptor(),
				new MaxBwResponseFieldDescriptor(),
				new DefaultBwResponseFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
				new MinGroupsResponseFieldDescriptor(),
				new RobustnessCountResponseFieldDescriptor(),
				new GeneralQueryIntervalResponseFieldDescriptor(),
				new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
				new GeneralQueryResponseWindowResponseFieldDescriptor(),
				new StartQueryCountResponseFieldDescriptor(),
				new StartQueryIntervalResponseFieldDescriptor(),
				new LastMemQueryCountResponseFieldDescriptor(),
				new LastMemQueryIntervalResponseFieldDescriptor(),
				new LastMemQueryResponseWindowResponseFieldDescriptor(),
				new RexmitCountResponseFieldDescriptor(),
				new RexmitIntervalResponseFieldDescriptor(),
				new OptionBitsResponseFieldDescriptor(),
				new ProxyIPv4AddrResponseFieldDescriptor(),
				new ProxyIPv6AddrResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get collection of ID fields for this message. The order of the collection is significant concerning
		/// TLV field indicators.
		/// </summary>
		/// <returns>Collection of fields</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			// Only DomainId identifies a record. Per the summary, the order here matters for TLV
			// field indicators, so adding an ID field changes the layout, not just the list.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]{
				new DomainIdIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get collection of request fields. This return list should include ID fields and all other fields
		/// used in the request portion of this message. 
		/// </summary>
		/// <returns>Collection of fields</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			// The request carries the ID field followed by every provisioning value, in the same
			// order as GetAllFields. Keep the two lists aligned when adding a field.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]{
				new DomainIdIDFieldDescriptor(),
				new NniPortBitmapResponseFieldDescriptor(),
				new EponPortBitmapResponseFieldDescriptor(),
				new MinBwResponseFieldDescriptor(),
				new MaxBwResponseFieldDescriptor(),
				new DefaultBwResponseFieldDescriptor(),
				new MaxGroupsResponseFieldDescriptor(),
				new MinGroupsResponseFieldDescriptor(),
				new RobustnessCountResponseFieldDescriptor(),
				new GeneralQueryIntervalResponseFieldDescriptor(),
				new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
				new GeneralQueryResponseWindowResponseFieldDescriptor(),
				new StartQueryCountResponseFieldDescriptor(),
				new StartQueryIntervalResponseFieldDescriptor(),
				new LastMemQueryCountResponseFieldDescriptor(),
				new LastMemQueryIntervalResponseFieldDescriptor(),
				new LastMemQueryResponseWindowResponseFieldDescriptor(),
				new RexmitCountResponseFieldDescriptor(),
				new RexmitIntervalResponseFieldDescriptor(),
				new OptionBitsResponseFieldDescriptor(),
				new ProxyIPv4AddrResponseFieldDescriptor(),
				new ProxyIPv6AddrResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get collection of response fields. This return list should include ID fields and all other fields
		/// used in the response portion of this message.
		/// </summary>
		/// <returns>Collection of fields</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			// The response lists only the ID field. Its fields are therefore a subset of the
			// request's.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]{
				new DomainIdIDFieldDescriptor(),
			};
		}
		/// <summary>
		/// Descriptor field for the DomainId field
		/// </summary>
		private class DomainIdIDFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "DomainId";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Domain ID";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "User-specified domain ID";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				// Null is rejected first, so a null parent raises ArgumentNullException and never
				// the ArgumentException used for a wrong type.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// The checks run in order and the first type that IsAssignableFrom matches wins,
				// so an instance of a type derived from one of these messages is handled by the
				// earliest branch that accepts it. DomainId is carried by all six Get, Set and
				// Delete requests and responses, so every one of them is accepted here.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId;
				}
				else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId;
				}
				// Reached for any non-null parent that is none of the six message types, including
				// unrelated objects. Callers get ArgumentException rather than a default value.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// Each branch returns right after assigning, so exactly one message type is
				// written per call.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId = value;
					return;
				}
				else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).DomainId = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningResponse)parent).DomainId = value;
					return;
				}
				// As in GetValue, any other parent type throws, and nothing is written.
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the NniPortBitmap field
		/// </summary>
		private class NniPortBitmapResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<uint>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "NniPortBitmap";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Nni Port Bitmap";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Bitmap of affected NNI ports";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// Only the Get response, the Set request and the Delete request carry this field.
				// The Get request and the Set and Delete responses fall through to the
				// ArgumentException below. The other non-ID fields in this descriptor follow the
				// same three-type rule.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).NniPortBitmap;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).NniPortBitmap;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).NniPortBitmap;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// These are the same three types GetValue accepts, so a value that can be read can
				// also be written back.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).NniPortBitmap = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).NniPortBitmap = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).NniPortBitmap = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the EponPortBitmap field
		/// </summary>
		private class EponPortBitmapResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<uint>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "EponPortBitmap";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "EPON Port Bitmap";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Bitmap of affected EPON ports";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).EponPortBitmap;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).EponPortBitmap;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).EponPortBitmap;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).EponPortBitmap = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).EponPortBitmap = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).EponPortBitmap = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the MinBw field
		/// </summary>
		private class MinBwResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<uint>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "MinBw";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Min Bw";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Minimum guaranteed bandwidth";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MinBw;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MinBw;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MinBw;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MinBw = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MinBw = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MinBw = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the MaxBw field
		/// </summary>
		private class MaxBwResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<uint>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "MaxBw";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Max Bw";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Maximum allotted bandwidth";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MaxBw;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MaxBw;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MaxBw;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MaxBw = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MaxBw = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MaxBw = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the DefaultBw field
		/// </summary>
		private class DefaultBwResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<uint>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "DefaultBw";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Default Bw";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Default per-channel bandwidth";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).DefaultBw;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).DefaultBw;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).DefaultBw;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).DefaultBw = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).DefaultBw = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).DefaultBw = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the MaxGroups field
		/// </summary>
		private class MaxGroupsResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "MaxGroups";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Max Groups";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Maximum number of IGMP groups";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MaxGroups;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MaxGroups;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MaxGroups;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MaxGroups = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MaxGroups = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MaxGroups = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the MinGroups field
		/// </summary>
		private class MinGroupsResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "MinGroups";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Min Groups";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Minimum number of reserved IGMP groups";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MinGroups;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MinGroups;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MinGroups;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).MinGroups = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).MinGroups = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).MinGroups = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the RobustnessCount field
		/// </summary>
		private class RobustnessCountResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "RobustnessCount";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Robustness Count";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Number of times to duplicate messages";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RobustnessCount;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RobustnessCount;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RobustnessCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RobustnessCount = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RobustnessCount = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RobustnessCount = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the GeneralQueryInterval field
		/// </summary>
		private class GeneralQueryIntervalResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "GeneralQueryInterval";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "General Query Interval";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					// The value counts 10 ms steps. For example, 100 means 1 s, and the ushort
					// maximum of 65535 is about 655 s.
					return "How often to perform a general query (units: 10ms)";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryInterval;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryInterval;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryInterval;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryInterval = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the GeneralQueryResponseTimeout field
		/// </summary>
		private class GeneralQueryResponseTimeoutResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "GeneralQueryResponseTimeout";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "General Query Response Timeout";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					// The value is in 10 ms steps. For example, 250 means a 2.5 s wait for
					// responses.
					return "When sending query, wait this long for query responses (units: 10ms)";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryResponseTimeout;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseTimeout;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseTimeout;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryResponseTimeout = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseTimeout = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseTimeout = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the GeneralQueryResponseWindow field
		/// </summary>
		private class GeneralQueryResponseWindowResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "GeneralQueryResponseWindow";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "General Query Response Window";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					// The value is in 100 ms steps, unlike the 10 ms fields. For example, 50 means
					// 5 s, and 65535 means about 6553 s.
					return "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryResponseWindow;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseWindow;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseWindow;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).GeneralQueryResponseWindow = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseWindow = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).GeneralQueryResponseWindow = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the StartQueryCount field
		/// </summary>
		private class StartQueryCountResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "StartQueryCount";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Start Query Count";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Number of startup queries to perform";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).StartQueryCount;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryCount;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).StartQueryCount = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryCount = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryCount = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the StartQueryInterval field
		/// </summary>
		private class StartQueryIntervalResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "StartQueryInterval";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Start Query Interval";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "How often to send startup queries";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).StartQueryInterval;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryInterval;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryInterval;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).StartQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).StartQueryInterval = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the LastMemQueryCount field
		/// </summary>
		private class LastMemQueryCountResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "LastMemQueryCount";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Last Mem Query Count";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "How many queries to send after a leave";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryCount;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryCount;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryCount = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryCount = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryCount = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the LastMemQueryInterval field
		/// </summary>
		private class LastMemQueryIntervalResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "LastMemQueryInterval";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Last Mem Query Interval";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Frequency of LMQC queries";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryInterval;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryInterval;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryInterval;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryInterval = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryInterval = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the LastMemQueryResponseWindow field
		/// </summary>
		private class LastMemQueryResponseWindowResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "LastMemQueryResponseWindow";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Last Mem Query Response Window";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					// This uses the same 100 ms step as the general query window. For example, 10
					// means 1 s.
					return "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryResponseWindow;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryResponseWindow;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryResponseWindow;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).LastMemQueryResponseWindow = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryResponseWindow = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).LastMemQueryResponseWindow = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the RexmitCount field
		/// </summary>
		private class RexmitCountResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "RexmitCount";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Rexmit Count";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Retransmit count";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RexmitCount;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitCount;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitCount;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RexmitCount = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitCount = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitCount = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the RexmitInterval field
		/// </summary>
		private class RexmitIntervalResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "RexmitInterval";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Rexmit Interval";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Retransmit interval";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RexmitInterval;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitInterval;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitInterval;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).RexmitInterval = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitInterval = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).RexmitInterval = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the OptionBits field
		/// </summary>
		private class OptionBitsResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<OltIgmpOptions>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "OptionBits";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Option Bits";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "Optional behavior configuration";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override OltIgmpOptions GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// OptionBits is typed as OltIgmpOptions rather than an integer, so it is read and
				// written as that type on all three messages.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).OptionBits;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).OptionBits;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).OptionBits;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, OltIgmpOptions value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).OptionBits = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).OptionBits = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).OptionBits = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the ProxyIPv4Addr field
		/// </summary>
		private class ProxyIPv4AddrResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<IpAddress>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "ProxyIPv4Addr";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Proxy I Pv4 Addr";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "When proxy sends frames, uses this value as IP V4 address";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override IpAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				// The IPv4 and IPv6 proxy addresses are separate fields, each accepted on the same
				// three message types.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).ProxyIPv4Addr;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv4Addr;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv4Addr;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, IpAddress value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).ProxyIPv4Addr = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv4Addr = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv4Addr = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Descriptor field for the ProxyIPv6Addr field
		/// </summary>
		private class ProxyIPv6AddrResponseFieldDescriptor
		: Ixnedex.Host.MessageFramework.FieldDescriptor<Ipv6Address>
		{
			/// <summary>
			/// Short Name for this field. Keep this relatively short.
			/// </summary>
			public override string ShortName
			{
				get
				{
					return "ProxyIPv6Addr";
				}
			}
			/// <summary>
			/// Long Name for this field. Should be a good descriptive display name.
			/// </summary>
			public override string LongName
			{
				get
				{
					return "Proxy I Pv6 Addr";
				}
			}
			/// <summary>
			/// Description of this field. This is shown as a tooltip.
			/// </summary>
			public override string Description
			{
				get
				{
					return "When proxy sends frames, uses this value as IP V6 address";
				}
			}
			/// <summary>
			/// Get the value of this field.
			/// </summary>
			/// <param name="parent">Message Instance</param>
			/// <returns>Current field value</returns>
			public override Ipv6Address GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOltIPMulticastDomainProxyProvisioningResponse)parent).ProxyIPv6Addr;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv6Addr;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv6Addr;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Set the value of this field.
			/// </summary>
			/// <param name="parent">Message instance</param>
			/// <param name="value">Value to set</param>
			public override void SetValue(object parent, Ipv6Address value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOltIPMulticastDomainProxyProvisioningResponse)parent).ProxyIPv6Addr = value;
					return;
				}
				else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv6Addr = value;
					return;
				}
				else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteOltIPMulticastDomainProxyProvisioningRequest)parent).ProxyIPv6Addr = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
