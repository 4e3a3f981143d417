/*
 * Describes message 347 to the message framework, binding GetOltIpmcBandwidthInUseRequest and
 * GetOltIpmcBandwidthInUseResponse to the ID, the names and the Igmp category, with no request or
 * response converters. PathEndpointID is the one field both messages carry: it is the ID field,
 * the only request field and the first response field, and its descriptor reads and writes either
 * message type. The per-FIFO count and list descriptors accept only the response. Every field
 * getter and setter throws ArgumentNullException for a null parent and ArgumentException for a
 * parent of any other type.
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

	internal sealed class GetOltIpmcBandwidthInUseDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof( GetOltIpmcBandwidthInUseRequest );
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof( GetOltIpmcBandwidthInUseResponse );
			}
		}

		public override ushort MessageID
		{
			get
			{
				return 347;
			}
		}

		public override string ShortName
		{
			get
			{
				return "GetOltIpmcBandwidthInUse";
			}
		}

		public override string LongName
		{
			get
			{
				return "Get OLT IPMC Bandwidth In Use";
			}
		}

		public override string Description
		{
			get
			{
				return "Get IPMC bandwidth in use on a path endpoint";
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
			// Field order follows the response's wire layout: PathEndpointID (2 bytes), then the
			// entry count (2 bytes), then 4 bytes per uint entry, so three entries pack to 2 + 2 +
			// 12 = 16 bytes.
			return new IFieldDescriptor[] { new GetOltIpmcBandwidthInUseDescriptor.PathEndpointIDIDFieldDescriptor(),
				new GetOltIpmcBandwidthInUseDescriptor.PerFifoCountResponseFieldDescriptor(),
				new GetOltIpmcBandwidthInUseDescriptor.PerFifoResponseFieldDescriptor() };
		}

		/// <summary>
		/// PathEndpointID is the ID field because the request sends it and the response echoes it
		/// back; after a successful send, SendResult throws IDFieldMismatchException when the two
		/// values differ.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new GetOltIpmcBandwidthInUseDescriptor.PathEndpointIDIDFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new GetOltIpmcBandwidthInUseDescriptor.PathEndpointIDIDFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new GetOltIpmcBandwidthInUseDescriptor.PathEndpointIDIDFieldDescriptor(),
				new GetOltIpmcBandwidthInUseDescriptor.PerFifoCountResponseFieldDescriptor(),
				new GetOltIpmcBandwidthInUseDescriptor.PerFifoResponseFieldDescriptor() };
		}


		private sealed class PathEndpointIDIDFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "PathEndpointID";
				}
			}

			public override string LongName
			{
				get
				{
					return "Path Endpoint I D";
				}
			}

			public override string Description
			{
				get
				{
					return "IPMC path endpoint ID";
				}
			}

			/// <summary>
			/// The request type is tested before the response type; both are sealed and neither
			/// derives from the other, so at most one test can match a given parent.
			/// </summary>
			public override ushort GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIpmcBandwidthInUseRequest )parent ).PathEndpointID;
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIpmcBandwidthInUseResponse )parent ).PathEndpointID;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Writes the ID onto whichever message type the parent is, returning right after the
			/// assignment, so the trailing ArgumentException is reached only for other types.
			/// </summary>
			public override void SetValue( object parent, ushort value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetOltIpmcBandwidthInUseRequest )parent ).PathEndpointID = value;
					return;
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetOltIpmcBandwidthInUseResponse )parent ).PathEndpointID = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// The count comes from the response's PerFifoCount, which casts PerFifo.Count to ushort,
		/// so it always reflects the current list; CanSetValue is false because there is no stored
		/// count to write.
		/// </summary>
		private sealed class PerFifoCountResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get
				{
					return "PerFifoCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Per Fifo Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Per Fifo";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override ushort GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIpmcBandwidthInUseResponse )parent ).PerFifoCount;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		private sealed class PerFifoResponseFieldDescriptor : FieldDescriptor<BoundedList<uint>>
		{
			public override string ShortName
			{
				get
				{
					return "PerFifo";
				}
			}

			public override string LongName
			{
				get
				{
					return "Per Fifo";
				}
			}

			public override string Description
			{
				get
				{
					return "IGMP bandwidth in use (per IGMP FIFO)";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				// The list info wraps a new instance of this descriptor with uint elements, and
				// the other three arguments are null.
				return new ListFieldInfo<uint>(null, null, new GetOltIpmcBandwidthInUseDescriptor.PerFifoResponseFieldDescriptor(), null);
			}

			public override BoundedList<uint> GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetOltIpmcBandwidthInUseResponse )parent ).PerFifo;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Assignment goes through the response's PerFifo setter, which throws
			/// ArgumentNullException for a null list and ArgumentException unless the new list's
			/// MinimumEntries and MaximumEntries equal the current ones.
			/// </summary>
			public override void SetValue( object parent, BoundedList<uint> value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}
				if( parent != null && typeof( GetOltIpmcBandwidthInUseResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetOltIpmcBandwidthInUseResponse )parent ).PerFifo = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
	}
}
