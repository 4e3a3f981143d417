/*
 * Describes message 509 to the message framework. Its request carries a list of IPv4 DHCP binding
 * entries and its response is empty. The descriptor names both types, exposes the Bindings list
 * and its derived BindingsCount as fields, and registers converters to message 508. A request here
 * becomes a GetAllIpv4BindingsResponse that holds a Clone() of its list, and a response here
 * becomes an empty GetAllIpv4BindingsRequest. The nested field descriptors accept either an
 * AddIpv4BindingsRequest or a GetAllIpv4BindingsResponse as parent, since both expose the same
 * Bindings and BindingsCount members.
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
	internal sealed class AddIpv4BindingsDescriptor : MessageDescriptor
	{
		public override Type RequestType { get{ return typeof( AddIpv4BindingsRequest ); } }
		public override Type ResponseType { get{ return typeof( AddIpv4BindingsResponse ); } }
		/// <summary>
		/// Must equal the IMessagePart.MessageID that AddIpv4BindingsRequest and
		/// AddIpv4BindingsResponse report, 509.
		/// </summary>
		public override UInt16 MessageID { get{ return 509; } }
		public override string ShortName { get{ return "AddIpv4Bindings"; } }
		public override string LongName { get{ return "Add IPv4 Bindings"; } }
		public override string Description { get{ return "Manage all IPv4 DHCP bindings on the entire OLT"; } }
		public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Layer3; } }

		/// <summary>
		/// Each access builds a new array and converter; 508 is the ID of the target message, whose
		/// response is produced from this request.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<AddIpv4BindingsRequest,GetAllIpv4BindingsResponse>( "To Get All IPv4 Bindings Response",508, ToGetResponse )
				};
			}
		}

		public override IEnumerable< IMessageConverter > ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<AddIpv4BindingsResponse,GetAllIpv4BindingsRequest>( "To Get All IPv4 Bindings Request",508, ToGetRequest )
				};
			}
		}

		/// <summary>
		/// Delegates to AddIpv4BindingsRequest.ToGetResponse, which sets the new response's
		/// Bindings to a Clone() of the request's list.
		/// </summary>
		private static GetAllIpv4BindingsResponse ToGetResponse( AddIpv4BindingsRequest source )
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// The resulting GetAllIpv4BindingsRequest has nothing to fill in, because
		/// AddIpv4BindingsResponse carries no values.
		/// </summary>
		private static GetAllIpv4BindingsRequest ToGetRequest( AddIpv4BindingsResponse source )
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request side lists the same two fields as GetAllFields; no response field list is
		/// overridden here, as AddIpv4BindingsResponse packs zero bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// BindingsCount has no backing field: both parent types compute it as
		/// (UInt16)Bindings.Count, so it is read-only and changes only when the list does.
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
				// Parent types are tested in turn; a null or any other type throws, so one
				// descriptor instance can serve both message 509's request and message 508's
				// response.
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
				// The BindingsCount field gives the element count, and the null
				// arguments leave the other list settings at their defaults.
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
			/// Assignment goes through the parent's Bindings setter; for AddIpv4BindingsRequest
			/// that setter throws on a null list or one whose MinimumEntries or MaximumEntries
			/// differ from the current list's.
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
