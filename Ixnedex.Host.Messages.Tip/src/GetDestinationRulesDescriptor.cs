/*
 * Describes the Get Destination Rules message (ID 0x0204) to the message framework: its request
 * and response types, display names, category, the conversions it offers to the Add (0x0205) and
 * Delete (0x0206) messages, and which fields belong to the request, the response and the ID. Each
 * field is exposed by a nested FieldDescriptor that reads or writes the matching property on a
 * message object by testing its runtime type against a fixed list of destination-rule message
 * classes. DestID is the only request field and the only ID field, while the response adds Flags,
 * LinksCount and Links.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.Collections.Generic;

	using OltCommunicationLib;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	using Utilities;

	internal sealed class GetDestinationRulesDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof( GetDestinationRulesRequest ); }
		}

		public override Type ResponseType
		{
			get { return typeof( GetDestinationRulesResponse ); }
		}

		public override UInt16 MessageID
		{
			get { return 0x0204; }
		}

		public override String ShortName
		{
			get { return "GetDestinationRules"; }
		}

		public override String LongName
		{
			get { return "Get Destination Rules"; }
		}

		public override String Description
		{
			get { return "Manage rules per destination"; }
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Classification;
			}
		}

		/// <summary>
		/// Each converter pairs a display label and target message ID with a static method; a Get
		/// request maps to an Add or Delete response, and because this is an iterator, new
		/// converter objects are built on every enumeration.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				yield return new MessageConverter<GetDestinationRulesRequest, AddDestinationRulesResponse>( "To Add Destination Rules Response", 0x0205, ToAddResponse );
				yield return new MessageConverter<GetDestinationRulesRequest, DeleteDestinationRulesResponse>( "To Delete Destination Rules Response", 0x0206, ToDeleteResponse );
			}
		}

		/// <summary>
		/// The reverse direction: a Get response, which holds the flags and link rules, converts
		/// into an Add or Delete request built from it.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield return new MessageConverter<GetDestinationRulesResponse, AddDestinationRulesRequest>( "To Add Destination Rules Request", 0x0205, ToAddRequest );
				yield return new MessageConverter<GetDestinationRulesResponse, DeleteDestinationRulesRequest>( "To Delete Destination Rules Request", 0x0206, ToDeleteRequest );
			}
		}

		/// <summary>
		/// Static wrappers let the converters take a method group; the field copying itself is done
		/// by the source message's own conversion method.
		/// </summary>
		private static AddDestinationRulesResponse ToAddResponse( GetDestinationRulesRequest source )
		{
			return source.ToAddResponse();
		}

		private static DeleteDestinationRulesResponse ToDeleteResponse( GetDestinationRulesRequest source )
		{
			return source.ToDeleteResponse();
		}

		private static AddDestinationRulesRequest ToAddRequest( GetDestinationRulesResponse source )
		{
			return source.ToAddRequest();
		}

		private static DeleteDestinationRulesRequest ToDeleteRequest( GetDestinationRulesResponse source )
		{
			return source.ToDeleteRequest();
		}

		/// <summary>
		/// Order is DestID, Flags, LinksCount, Links, the same order
		/// AddDestinationRulesRequest.Pack writes them; new descriptor instances are created on
		/// every enumeration.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new DestIDIDFieldDescriptor();
			yield return new FlagsResponseFieldDescriptor();
			yield return new LinksCountResponseFieldDescriptor();
			yield return new LinksResponseFieldDescriptor();
		}

		/// <summary>
		/// DestID alone identifies the message, the same field the Add message's SendResult
		/// compares between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new DestIDIDFieldDescriptor();
		}

		/// <summary>
		/// A Get request carries only the destination ID; the flags and links come back in the
		/// response fields below.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new DestIDIDFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new DestIDIDFieldDescriptor();
			yield return new FlagsResponseFieldDescriptor();
			yield return new LinksCountResponseFieldDescriptor();
			yield return new LinksResponseFieldDescriptor();
		}

		/// <summary>
		/// Handles all six destination-rule message types, since the request and response of Get,
		/// Add and Delete each expose DestID.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override String ShortName
			{
				get { return "DestID"; }
			}

			public override String LongName
			{
				get { return "Dest I D"; }
			}

			public override String Description
			{
				get { return "Destination ID to manage"; }
			}

			/// <summary>
			/// A null parent throws ArgumentNullException; otherwise the first listed type the
			/// parent is assignable to is cast and read, and any other type throws
			/// ArgumentException. For example, an AddDestinationRulesResponse fails the first three
			/// tests and has its DestID returned by the fourth.
			/// </summary>
			public override UInt16 GetValue( Object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}


				if( parent != null && typeof( GetDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetDestinationRulesRequest )parent ).DestID;
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetDestinationRulesResponse )parent ).DestID;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( AddDestinationRulesRequest )parent ).DestID;
				}

				if( parent != null && typeof( AddDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( AddDestinationRulesResponse )parent ).DestID;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( DeleteDestinationRulesRequest )parent ).DestID;
				}

				if( parent != null && typeof( DeleteDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( DeleteDestinationRulesResponse )parent ).DestID;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}

			/// <summary>
			/// Same type dispatch as GetValue, but it writes instead of reading and returns right
			/// after the first match, so no later branch runs.
			/// </summary>
			public override void SetValue( Object parent, UInt16 value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetDestinationRulesRequest )parent ).DestID = value;
					return;
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetDestinationRulesResponse )parent ).DestID = value;
					return;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( AddDestinationRulesRequest )parent ).DestID = value;
					return;
				}

				if( parent != null && typeof( AddDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( AddDestinationRulesResponse )parent ).DestID = value;
					return;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( DeleteDestinationRulesRequest )parent ).DestID = value;
					return;
				}

				if( parent != null && typeof( DeleteDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( DeleteDestinationRulesResponse )parent ).DestID = value;
					return;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}
		}

		/// <summary>
		/// Only the three message types that carry rule lists have Flags, so types such as
		/// GetDestinationRulesRequest or AddDestinationRulesResponse fall through to the
		/// ArgumentException.
		/// </summary>
		private class FlagsResponseFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags>
		{
			public override String ShortName
			{
				get { return "Flags"; }
			}

			public override String LongName
			{
				get { return "Flags"; }
			}

			public override String Description
			{
				get { return "Global flags"; }
			}

			/// <summary>
			/// Checks GetDestinationRulesResponse first, then the Add and Delete requests; passing
			/// an AddDestinationRulesResponse throws ArgumentException because that type has no
			/// Flags.
			/// </summary>
			public override OltGlobalRulesFlags GetValue( Object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetDestinationRulesResponse )parent ).Flags;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( AddDestinationRulesRequest )parent ).Flags;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( DeleteDestinationRulesRequest )parent ).Flags;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}

			/// <summary>
			/// Mirrors GetValue over the same three types, assigning through each message's Flags
			/// property.
			/// </summary>
			public override void SetValue( Object parent, OltGlobalRulesFlags value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetDestinationRulesResponse )parent ).Flags = value;
					return;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( AddDestinationRulesRequest )parent ).Flags = value;
					return;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( DeleteDestinationRulesRequest )parent ).Flags = value;
					return;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}
		}

		private class LinksCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override String ShortName
			{
				get { return "LinksCount"; }
			}

			public override String LongName
			{
				get { return "Links Count"; }
			}

			public override String Description
			{
				get { return "Number of elements in Links"; }
			}

			/// <summary>
			/// Read-only because the count is derived from the list; change Links to change it.
			/// </summary>
			public override Boolean CanSetValue
			{
				get { return false; }
			}

			/// <summary>
			/// Reads the derived LinksCount from whichever of the three rule-carrying types the
			/// parent is; for AddDestinationRulesRequest this is its Links.Count cast to a byte.
			/// </summary>
			public override byte GetValue( Object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetDestinationRulesResponse )parent ).LinksCount;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( AddDestinationRulesRequest )parent ).LinksCount;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( DeleteDestinationRulesRequest )parent ).LinksCount;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}
		}

		private class LinksResponseFieldDescriptor : FieldDescriptor<BoundedList<DestRulesLink>>
		{
			public override String ShortName
			{
				get { return "Links"; }
			}

			public override String LongName
			{
				get { return "Links"; }
			}

			public override String Description
			{
				get { return "Destination link rules"; }
			}

			/// <summary>
			/// The list metadata gets a new instance of this same descriptor as its third argument
			/// and null for the other three.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<DestRulesLink>( null, null, new LinksResponseFieldDescriptor(), null );
			}


			/// <summary>
			/// For AddDestinationRulesRequest the getter returns its list field itself, so edits to
			/// the returned list change that message.
			/// </summary>
			public override BoundedList<DestRulesLink> GetValue( Object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( GetDestinationRulesResponse )parent ).Links;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( AddDestinationRulesRequest )parent ).Links;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					return ( ( DeleteDestinationRulesRequest )parent ).Links;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}
			/// <summary>
			/// Assigns through each message's Links property; for AddDestinationRulesRequest that
			/// setter throws ArgumentNullException on null and ArgumentException when the new
			/// list's MinimumEntries or MaximumEntries differ from the current list's.
			/// </summary>
			public override void SetValue( Object parent, BoundedList<DestRulesLink> value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetDestinationRulesResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( GetDestinationRulesResponse )parent ).Links = value;
					return;
				}

				if( parent != null && typeof( AddDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( AddDestinationRulesRequest )parent ).Links = value;
					return;
				}

				if( parent != null && typeof( DeleteDestinationRulesRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					( ( DeleteDestinationRulesRequest )parent ).Links = value;
					return;
				}


				throw new ArgumentException( "parent was not of correct type for this field" );

			}
		}
	}
}
