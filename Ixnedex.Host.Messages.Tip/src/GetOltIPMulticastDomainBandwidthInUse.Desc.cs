/*
 * Describes message 346 to the message framework. It ties the request and response types to the
 * ID, the names and the Igmp category, and exposes the response's fields through nested field
 * descriptors. Each field descriptor checks at run time that the parent is a
 * GetOltIPMulticastDomainBandwidthInUseResponse, so callers must pass response instances, not
 * requests. Both converter lists are empty, and GetAllFields and GetResponseFields return the same
 * two fields in the same order.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;

	internal sealed class GetOltIPMulticastDomainBandwidthInUseDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof( GetOltIPMulticastDomainBandwidthInUseRequest );
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof( GetOltIPMulticastDomainBandwidthInUseResponse );
			}
		}

		public override ushort MessageID
		{
			get
			{
				return 346;
			}
		}

		public override string ShortName
		{
			get
			{
				return "GetOltIPMulticastDomainBandwidthInUse";
			}
		}

		public override string LongName
		{
			get
			{
				return "Get OLT IP Multicast Domain Bandwidth In Use";
			}
		}

		public override string Description
		{
			get
			{
				return "Get IGMP bandwidth in use per domain";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Igmp;
			}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each get returns a new empty array rather than null, so callers can enumerate it
				// without a null check.
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Each call builds fresh descriptor instances, and the count field is listed before
			// the list it counts.
			return new IFieldDescriptor[] { new GetOltIPMulticastDomainBandwidthInUseDescriptor.PerDomainCountResponseFieldDescriptor(),
				new GetOltIPMulticastDomainBandwidthInUseDescriptor.PerDomainResponseFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new GetOltIPMulticastDomainBandwidthInUseDescriptor.PerDomainCountResponseFieldDescriptor(),
				new GetOltIPMulticastDomainBandwidthInUseDescriptor.PerDomainResponseFieldDescriptor() };
		}


		/// <summary>
		/// A read-only view of the response's PerDomainCount: CanSetValue returns false, and the
		/// count is read from the response rather than stored by this descriptor.
		/// </summary>
		private sealed class PerDomainCountResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "PerDomainCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Per Domain Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Per Domain";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			/// <summary>
			/// A null parent raises ArgumentNullException, and any parent not assignable to the
			/// response type, including the request, raises ArgumentException instead of returning
			/// a default.
			/// </summary>
			public override ushort GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIPMulticastDomainBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIPMulticastDomainBandwidthInUseResponse )parent ).PerDomainCount;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
    }

		private sealed class PerDomainResponseFieldDescriptor : FieldDescriptor<BoundedList<OltFifoBandwidthPerDomain>>
		{
			public override string ShortName
			{
				get
				{
					return "PerDomain";
				}
			}

			public override string LongName
			{
				get
				{
					return "Per Domain";
				}
			}

			public override string Description
			{
				get
				{
					return "IGMP bandwidth in use (per domain)";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				// The list info is built around a new instance of this same descriptor, and the
				// other three arguments are passed as null.
				return new ListFieldInfo<OltFifoBandwidthPerDomain>(null, null, new GetOltIPMulticastDomainBandwidthInUseDescriptor.PerDomainResponseFieldDescriptor(), null);
			}

			public override BoundedList<OltFifoBandwidthPerDomain> GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIPMulticastDomainBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIPMulticastDomainBandwidthInUseResponse )parent ).PerDomain;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Replaces the whole PerDomain list on the response; a null parent or a parent of any
			/// other type throws before anything is assigned.
			/// </summary>
			public override void SetValue( object parent, BoundedList<OltFifoBandwidthPerDomain> value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIPMulticastDomainBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetOltIPMulticastDomainBandwidthInUseResponse )parent ).PerDomain = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
	}
}
