/*
 * Describes message 334 to the message framework: the request and response types it pairs, its
 * display names, its Igmp category, how its objects convert into the Set message 335, and the
 * fields a caller can read or write. Three values are exposed, MaxGroups, GlobalBwPool and
 * Options, and each has its own nested FieldDescriptor. Each descriptor reaches into its parent
 * object after testing the parent's runtime type. That test accepts either a Get response or a Set
 * request, since both types expose the same three properties. Every property and list here builds
 * new objects on each read, so callers never share instances.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOltIPMulticastGlobalProvisioningDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOltIPMulticastGlobalProvisioningRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOltIPMulticastGlobalProvisioningResponse); }
        }

        public override ushort MessageID
        {
            get { return 334; }
        }

        public override string ShortName
        {
            get { return "GetOltIPMulticastGlobalProvisioning"; }
        }

        public override string LongName
        {
            get { return "Get OLT IP Multicast Global Provisioning"; }
        }

        public override string Description
        {
            get { return "Manage OLT global IGMP provisioning"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// The single request converter turns a Get request into a Set response with ID 335. It
        /// does so through the request's own ToSetResponse, wrapped by the static method below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<GetOltIPMulticastGlobalProvisioningRequest,
						SetOltIPMulticastGlobalProvisioningResponse>(
						"To Set OLT IP Multicast Global Provisioning Response", 335,
						ToSetResponse),
				};
            }
        }

        /// <summary>
        /// The single response converter turns a Get reply into a Set request (ID 335) that holds
        /// the values just read. It works through the reply's ToSetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<GetOltIPMulticastGlobalProvisioningResponse,
						SetOltIPMulticastGlobalProvisioningRequest>(
						"To Set OLT IP Multicast Global Provisioning Request", 335,
						ToSetRequest),
				};
            }
        }

        /// <summary>
        /// These two static methods only forward to the message objects' own converters, giving
        /// MessageConverter a method of the shape it takes.
        /// </summary>
        private static SetOltIPMulticastGlobalProvisioningResponse ToSetResponse(GetOltIPMulticastGlobalProvisioningRequest source)
        {
            return source.ToSetResponse();
        }
		
        private static SetOltIPMulticastGlobalProvisioningRequest ToSetRequest(GetOltIPMulticastGlobalProvisioningResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the same three descriptors as GetResponseFields, in the same order. No request
        /// fields are listed, because this class does not override GetRequestFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
			{
				new MaxGroupsResponseFieldDescriptor(),
				new GlobalBwPoolResponseFieldDescriptor(),
				new OptionsResponseFieldDescriptor()
            };
        }

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new MaxGroupsResponseFieldDescriptor(),
				new GlobalBwPoolResponseFieldDescriptor(),
				new OptionsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Exposes MaxGroups, a ushort, on either a Get response or a Set request.
		/// </summary>
		class MaxGroupsResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "MaxGroups"; }
			}

			public override string LongName
			{
				get { return "Max Groups"; }
			}

			public override string Description
			{
				get { return "Maximum number of IGMP groups OLT-wide"; }
			}

			/// <summary>
			/// A null parent throws ArgumentNullException. Otherwise the parent is tested as a Get
			/// response first and a Set request second, and MaxGroups is read from whichever
			/// matches. Any other type throws ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) return ((GetOltIPMulticastGlobalProvisioningResponse)parent).MaxGroups;
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) return ((SetOltIPMulticastGlobalProvisioningRequest)parent).MaxGroups;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same null check and type order as GetValue, but writes the value and
			/// returns as soon as a type matches.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) {((GetOltIPMulticastGlobalProvisioningResponse)parent).MaxGroups = value; return;}
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) {((SetOltIPMulticastGlobalProvisioningRequest)parent).MaxGroups = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes GlobalBwPool, a uint that the description gives in kbps, with the same two-type
		/// dispatch.
		/// </summary>
		class GlobalBwPoolResponseFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName
			{
				get { return "GlobalBwPool"; }
			}

			public override string LongName
			{
				get { return "Global Bw Pool"; }
			}

			public override string Description
			{
				get { return "Global bandwidth pool size in kbps"; }
			}

			/// <summary>
			/// The tests run in order, Get response then Set request, and the first match returns.
			/// Null and unrelated types throw as in the MaxGroups descriptor.
			/// </summary>
			public override uint GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) return ((GetOltIPMulticastGlobalProvisioningResponse)parent).GlobalBwPool;
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) return ((SetOltIPMulticastGlobalProvisioningRequest)parent).GlobalBwPool;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes into whichever of the two types matches first and returns at once. Otherwise
			/// it throws as GetValue does.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) {((GetOltIPMulticastGlobalProvisioningResponse)parent).GlobalBwPool = value; return;}
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) {((SetOltIPMulticastGlobalProvisioningRequest)parent).GlobalBwPool = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes Options as an OltIgmpGlobalOption with the same two-type dispatch, so the value
		/// passes through without conversion.
		/// </summary>
		class OptionsResponseFieldDescriptor : FieldDescriptor<OltIgmpGlobalOption>
		{
			public override string ShortName
			{
				get { return "Options"; }
			}

			public override string LongName
			{
				get { return "Options"; }
			}

			public override string Description
			{
				get { return "Global IGMP options"; }
			}

			public override OltIgmpGlobalOption GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) return ((GetOltIPMulticastGlobalProvisioningResponse)parent).Options;
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) return ((SetOltIPMulticastGlobalProvisioningRequest)parent).Options;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the enum value as given. No check limits which OltIgmpGlobalOption values may
			/// be set.
			/// </summary>
			public override void SetValue(object parent, OltIgmpGlobalOption value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastGlobalProvisioningResponse).IsAssignableFrom(parent.GetType())) {((GetOltIPMulticastGlobalProvisioningResponse)parent).Options = value; return;}
				if (parent != null && typeof(SetOltIPMulticastGlobalProvisioningRequest).IsAssignableFrom(parent.GetType())) {((SetOltIPMulticastGlobalProvisioningRequest)parent).Options = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
    }
}
