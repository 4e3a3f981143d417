/*
 * Describes message 431, which removes multicast domain IDs from an ONU, to the message framework.
 * It names the request and response types, supplies display names and the Igmp category, and lists
 * field descriptors that read and write values on those objects. The request carries three fields:
 * the ONU address, a domain count and the domain ID list. The response carries only the ONU
 * address, so the ONU field is the only one listed for IDs and for responses. The nested
 * descriptors cast the untyped parent to the request or response type and throw on any other type,
 * and no converters are registered in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class DeleteOnuIPMulticastDomainsDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(DeleteOnuIPMulticastDomainsRequest); }
		}
		
		public override Type ResponseType
		{
			get { return typeof(DeleteOnuIPMulticastDomainsResponse); }
		}
		
		#region Properties

		public override UInt16 MessageID
		{
			// Identifier of this message type; the neighbouring Get snooping parameters request
			// and response in this package use 432.
			get { return 431; }
		}

		public override String ShortName
		{
			get { return "DeleteOnuIPMulticastDomains"; }
		}

		public override String LongName
		{
			get { return "Delete ONU IP Multicast Domains"; }
		}

		public override String Description
		{
			get { return "Delete ONU Multicast Domains"; }
		}

		public override ICategory Category
		{
			get { return Categories.Igmp; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// An empty array rather than null, so enumerating the converters needs no null check;
			// a new array is built on each get.
			get { return new IMessageConverter[]{}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[]{}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Same order as the request field list below: ONU, then the count, then the list; each
			// call returns new descriptor instances.
			return new IFieldDescriptor[]
			{
				new OnuIDFieldDescriptor(),
				new DomainIDsCountRequestFieldDescriptor(),
				new DomainIDsRequestFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Only the ONU address is listed as an ID field, and it is also the one field the
			// response type carries.
			return new IFieldDescriptor[]
			{
				new OnuIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuIDFieldDescriptor(),
				new DomainIDsCountRequestFieldDescriptor(),
				new DomainIDsRequestFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuIDFieldDescriptor(),
			};
		}
		#endregion


		/// <summary>
		/// Reads and writes the ONU MAC address on either the request or the response, the only
		/// descriptor here that accepts both types.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			#region Properties
			
			public override String ShortName
			{
				get { return "Onu"; }
			}

			public override String LongName
			{
				get { return "ONU"; }
			}

			public override String Description
			{
				get { return "Target ONU"; }
			}

			#endregion

			#region Methods

			
			public override MacAddress GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				// The request type is tried first, then the response type; a parent of any other
				// type falls through to the ArgumentException below.
				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) { return ((DeleteOnuIPMulticastDomainsRequest)(parent)).Onu; }
				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType()))) { return ((DeleteOnuIPMulticastDomainsResponse)(parent)).Onu; }
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType())))
				{
					((DeleteOnuIPMulticastDomainsRequest)(parent)).Onu = value;
					return;
				}
				
				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsResponse).IsAssignableFrom(parent.GetType())))
				{
					((DeleteOnuIPMulticastDomainsResponse)(parent)).Onu = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
			

			#endregion
		}



		/// <summary>
		/// Exposes the request's DomainIDsCount as a read-only Byte: CanSetValue is false and no
		/// setter is overridden, so this descriptor only ever takes the count from the request
		/// object.
		/// </summary>
		private class DomainIDsCountRequestFieldDescriptor : FieldDescriptor<Byte>
		{
			#region Properties

			public override String ShortName
			{
				get { return "DomainIDsCount"; }
			}

			public override String LongName
			{
				get { return "Domain I Ds Count"; }
			}

			public override String Description
			{
				get { return "Number of elements in Domain I Ds"; }
			}

			public override Boolean CanSetValue
			{
				get { return false; }
			}
			#endregion

			#region Methods
			
			public override Byte GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				// Only the request has this field, so passing a response object throws
				// ArgumentException.
				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) { return ((DeleteOnuIPMulticastDomainsRequest)(parent)).DomainIDsCount; }
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			#endregion
		}




		/// <summary>
		/// Gets and sets the byte list of domain IDs, on the request only.
		/// </summary>
		private class DomainIDsRequestFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
		{
			#region Properties
			
			public override String ShortName
			{
				get { return "DomainIDs"; }
			}

			public override String LongName
			{
				get { return "Domain I Ds"; }
			}

			public override String Description
			{
				get { return "ONU multicast domain IDs"; }
			}

			#endregion

			#region Methods
			
			public override IListFieldInfo GetListInfo()
			{
				// Describes the list elements with a fresh instance of this same descriptor, and
				// both leading arguments are passed as null.
				return new ListFieldInfo<Byte>(null, null, new DomainIDsRequestFieldDescriptor());
			}

			
			public override BoundedList<Byte> GetValue(Object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType()))) { return ((DeleteOnuIPMulticastDomainsRequest)(parent)).DomainIDs; }
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(Object parent, BoundedList<Byte> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }

				// Replaces the whole list reference on the request; the count field above is not
				// written by this descriptor.
				if ((parent != null) && (typeof(DeleteOnuIPMulticastDomainsRequest).IsAssignableFrom(parent.GetType())))
				{
					((DeleteOnuIPMulticastDomainsRequest)(parent)).DomainIDs = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
			

			#endregion
		}
	}
}
