/*
 * Describes message 0x158, which deletes IGMP groups. It pairs the request and response types,
 * gives the names and the IGMP category, and exposes the request's Groups list through a nested
 * field descriptor. That descriptor's GetValue and SetValue read and write the list on a
 * DeleteOltIPMulticastGroupsRequest.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip{
	#region DeleteOltIPMulticastGroups

	internal sealed class DeleteOltIPMulticastGroupsDescriptor : MessageDescriptor {
		public override Type RequestType => typeof(DeleteOltIPMulticastGroupsRequest);
		public override Type ResponseType => typeof(DeleteOltIPMulticastGroupsResponse);
		public override ushort MessageID => (ushort)0x158;
		public override String ShortName => "DeleteOltIPMulticastGroups";
		public override String LongName => "Delete OLT IP Multicast Groups";
		public override String Description => "OLT IGMP groups by group delete/leave";

		public override ICategory Category => Categories.Igmp;

		
		/// <summary>
		/// Each call returns a new empty array, so no converters apply to the request;
		/// ResponseConverters below does the same for the response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				};
			}			
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				};
			}			
		}

		/// <summary>
		/// A fresh descriptor instance is built on each call, and GetRequestFields lists the same
		/// single field, so Groups is the request's whole described content.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields () {
			return new IFieldDescriptor[] {new GroupsRequestFieldDescriptor(),
			};
		}		

		public override IEnumerable<IFieldDescriptor> GetRequestFields () {
			return new IFieldDescriptor[] {new GroupsRequestFieldDescriptor(),
			};
		}	

		private class GroupsRequestFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupLeave>> {
			public override String ShortName => "Groups";
			public override String LongName => "Groups";
			public override String Description => "The IGMP groups in question";

			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<IgmpOneGroupLeave>();
			}

			/// <summary>
			/// Null throws ArgumentNullException, and any object other than a
			/// DeleteOltIPMulticastGroupsRequest throws ArgumentException, so handing it the
			/// response object fails rather than returning null.
			/// </summary>
			public override BoundedList<IgmpOneGroupLeave> GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is DeleteOltIPMulticastGroupsRequest) {
					return ((DeleteOltIPMulticastGroupsRequest)parent).Groups;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Same null and type checks as GetValue; the list is handed to the request's Groups
			/// property as given, with no copy made here.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<IgmpOneGroupLeave> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is DeleteOltIPMulticastGroupsRequest) {
					((DeleteOltIPMulticastGroupsRequest)parent).Groups = (BoundedList<IgmpOneGroupLeave>)value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

	}
	#endregion
}
