/*
 * Describes message 508 to the message framework. Its empty request fetches the IPv4 DHCP binding
 * list that its response carries. It mirrors the message 509 descriptor with directions swapped: a
 * request here converts to an AddIpv4BindingsResponse, and a response here converts to an
 * AddIpv4BindingsRequest, each through a method on the source object. The Bindings list and its
 * derived BindingsCount are exposed as response fields by nested descriptors that serve either a
 * GetAllIpv4BindingsResponse or an AddIpv4BindingsRequest.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manage all IPv4 DHCP bindings on the entire OLT.
	/// </summary>
	internal sealed class GetAllIpv4BindingsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get{ return typeof( GetAllIpv4BindingsRequest ); } }
		public override Type ResponseType { get{ return typeof( GetAllIpv4BindingsResponse ); } }
		/// <summary>
		/// Must match the 508 that the message 509 descriptor passes to its converters as the
		/// target ID.
		/// </summary>
		public override UInt16 MessageID { get{ return 508; } }
		public override string ShortName { get{ return "GetAllIpv4Bindings"; } }
		public override string LongName { get{ return "Get All IPv4 Bindings"; } }
		public override string Description { get{ return "Manage all IPv4 DHCP bindings on the entire OLT"; } }
		public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Layer3; } }

		/// <summary>
		/// A new converter array is built on each access; 509 names the message whose response this
		/// request is turned into.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetAllIpv4BindingsRequest,AddIpv4BindingsResponse>( "To Add IPv4 Bindings Response",509, ToAddResponse )
				};
			}
		}

		public override IEnumerable< IMessageConverter > ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetAllIpv4BindingsResponse,AddIpv4BindingsRequest>( "To Add IPv4 Bindings Request",509, ToAddRequest )
				};
			}
		}

		private static AddIpv4BindingsResponse ToAddResponse( GetAllIpv4BindingsRequest source )
		{
			return source.ToAddResponse();
		}

		/// <summary>
		/// Delegates to GetAllIpv4BindingsResponse.ToAddRequest, so a list of bindings that has
		/// been read can be sent back as message 509.
		/// </summary>
		private static AddIpv4BindingsRequest ToAddRequest( GetAllIpv4BindingsResponse source )
		{
			return source.ToAddRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The fields sit on the response side here, while the 509 descriptor lists the same two
		/// under GetRequestFields, because the list travels in opposite directions in the two
		/// messages.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Read-only because both parent types compute BindingsCount from Bindings.Count cast to
		/// UInt16; it is the element count that GetListInfo points to.
		/// </summary>
		private class BindingsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get{ return "BindingsCount"; } }
			public override string LongName { get{ return "Bindings Count"; } }
			public override string Description { get{ return "Number of elements in Bindings"; } }
			public override bool CanSetValue { get{ return false; } }
			public override UInt16 GetValue( object parent )
			{
				if( parent == null ) throw new System.ArgumentNullException( "parent" );
				// A null parent or one of neither handled type throws, so callers must pass the
				// message object itself, not the list.
				if( parent != null && typeof( GetAllIpv4BindingsResponse ).IsAssignableFrom( parent.GetType() ) ) return ((GetAllIpv4BindingsResponse)parent).BindingsCount;
				if( parent != null && typeof( AddIpv4BindingsRequest ).IsAssignableFrom( parent.GetType() ) ) return ((AddIpv4BindingsRequest)parent).BindingsCount;
				throw new System.ArgumentException( "parent was not of correct type for this field" );
			}
		}

		private class BindingsResponseFieldDescriptor : FieldDescriptor< BoundedList<IPv4DhcpDynamicDestBinding> >
		{
			public override string ShortName { get{ return "Bindings"; } }
			public override string LongName { get{ return "Bindings"; } }
			public override string Description { get{ return "IPv4 DHCP Bindings"; } }

			public override IListFieldInfo GetListInfo()
			{
				// The BindingsCount field gives the element count; the null
				// arguments leave the other list settings at their framework defaults.
				return new ListFieldInfo<IPv4DhcpDynamicDestBinding>( null, null, new BindingsCountResponseFieldDescriptor(), null );
			}

			public override BoundedList<IPv4DhcpDynamicDestBinding> GetValue( object parent )
			{
				if( parent == null ) throw new System.ArgumentNullException( "parent" );
				if( parent != null && typeof( GetAllIpv4BindingsResponse ).IsAssignableFrom( parent.GetType() ) ) return ((GetAllIpv4BindingsResponse)parent).Bindings;
				if( parent != null && typeof( AddIpv4BindingsRequest ).IsAssignableFrom( parent.GetType() ) ) return ((AddIpv4BindingsRequest)parent).Bindings;
				throw new System.ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Replaces the parent's whole list through its Bindings setter; the
			/// AddIpv4BindingsRequest setter rejects a null list or one whose MinimumEntries or
			/// MaximumEntries differ from the current list's.
			/// </summary>
			public override void SetValue( object parent, BoundedList<IPv4DhcpDynamicDestBinding> value )
			{
				if( parent == null ) throw new System.ArgumentNullException( "parent" );
				if( parent != null && typeof( GetAllIpv4BindingsResponse ).IsAssignableFrom( parent.GetType() ) )
				{
					((GetAllIpv4BindingsResponse)parent).Bindings = value;
					return;
				}
				if( parent != null && typeof( AddIpv4BindingsRequest ).IsAssignableFrom( parent.GetType() ) )
				{
					((AddIpv4BindingsRequest)parent).Bindings = value;
					return;
				}
				throw new System.ArgumentException( "parent was not of correct type for this field" );
			}
		}
	}
}
