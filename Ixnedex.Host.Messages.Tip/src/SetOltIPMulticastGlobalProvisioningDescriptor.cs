/*
 * Describes message 335 to the message framework: the request and response types it pairs, its
 * display names, its Igmp category, how its objects convert into the Get message 334, and the
 * fields a caller can read or write. The three values, MaxGroups, GlobalBwPool and Options, are
 * listed as request fields, because this message carries them outward. Each value is handled by a
 * nested FieldDescriptor that tests the parent's runtime type. The test accepts a Get response or
 * a Set request, so the same accessors serve a request built here and a reply read back from
 * message 334. Properties and lists build new objects each time they are read.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetOltIPMulticastGlobalProvisioningDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOltIPMulticastGlobalProvisioningRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOltIPMulticastGlobalProvisioningResponse); }
        }

        public override ushort MessageID
        {
            get { return 335; }
        }

        public override string ShortName
        {
            get { return "SetOltIPMulticastGlobalProvisioning"; }
        }

        public override string LongName
        {
            get { return "Set OLT IP Multicast Global Provisioning"; }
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
        /// The single request converter turns a Set request into the Get response (ID 334) that
        /// holds the same three values. It works through the request's ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetOltIPMulticastGlobalProvisioningRequest,
						GetOltIPMulticastGlobalProvisioningResponse>(
						"To Get OLT IP Multicast Global Provisioning Response", 334,
						ToGetResponse),
				};
            }
        }

        /// <summary>
        /// The single response converter turns the empty Set reply into a Get request (ID 334)
        /// through its ToGetRequest. No values are carried across, because the reply has none.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetOltIPMulticastGlobalProvisioningResponse,
						GetOltIPMulticastGlobalProvisioningRequest>(
						"To Get OLT IP Multicast Global Provisioning Request", 334,
						ToGetRequest),
				};
            }
        }

        /// <summary>
        /// These two static methods only forward to the message objects' own converters, giving
        /// MessageConverter a method of the shape it takes.
        /// </summary>
        private static GetOltIPMulticastGlobalProvisioningResponse ToGetResponse(SetOltIPMulticastGlobalProvisioningRequest source)
        {
            return source.ToGetResponse();
        }
		
        private static GetOltIPMulticastGlobalProvisioningRequest ToGetRequest(SetOltIPMulticastGlobalProvisioningResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists the same three descriptors as GetRequestFields, in the same order. No response
        /// fields are listed, because this class does not override GetResponseFields.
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

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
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
