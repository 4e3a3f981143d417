/*
 * Describes message 118 to the message framework. It names the request and response classes, gives
 * the names, description and OnuManagement category, and lists the fields a generic tool can read
 * or write. Both converter lists are empty arrays. The only field is the response's LinkMacs list,
 * reached through a nested descriptor that checks the parent's type and casts it to
 * GetListOfAllKnownLogicalLinksResponse. The request has no fields, so no request field descriptor
 * exists.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetListOfAllKnownLogicalLinksDescriptor
        : MessageDescriptor
    {

        #region MessageDescriptor implementation

        public override Type RequestType
        {
            get
            {
                return typeof(GetListOfAllKnownLogicalLinksRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(GetListOfAllKnownLogicalLinksResponse);
            }
        }

        public override UInt16 MessageID
        {
            get
            {
                // Must match the MessageID that the request and response classes report.
                return 118;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetListOfAllKnownLogicalLinks";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get List of All Known Logical Links";
            }
        }

        public override string Description
        {
            get
            {
                return "Gets a list of links known by the OLT";
            }
        }

        public override ICategory Category
        {
            get
            {
				return Categories.OnuManagement;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Returns an empty array rather than null, so callers can enumerate it without a
                // null check.
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// GetAllFields and GetResponseFields each build a new descriptor instance per call,
			// and both list only LinkMacs.
			return new IFieldDescriptor[] { new LinkMacsResponseFieldDescriptor(), };
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[] { new LinkMacsResponseFieldDescriptor(), };
        }

		#endregion

		#region Field Descriptors

		/// <summary>
		/// Exposes GetListOfAllKnownLogicalLinksResponse.LinkMacs as a list of MacAddress entries;
		/// any other parent type, including the request, is rejected with ArgumentException.
		/// </summary>
		private sealed class LinkMacsResponseFieldDescriptor
			: FieldDescriptor<BoundedList<MacAddress>>
		{
			#region property ShortName

			public override string ShortName
			{
				get { return "LinkMacs"; }
			} // property ShortName

			#endregion

			#region property LongName

			public override string LongName
			{
				get { return "Link Macs"; }
			} // property LongName

			#endregion

			#region property Description

			public override string Description
			{
				get { return "All known links"; }
			} // property Description

			#endregion

            public override IListFieldInfo GetListInfo()
            {
                // Tells the framework that the list's element type is MacAddress.
                return new ListFieldInfo<MacAddress>();
            }

			public override BoundedList<MacAddress> GetValue(object parent)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                // The is-check comes before the cast, so a parent of the wrong type falls through
                // to ArgumentException instead of InvalidCastException.
                if(parent is GetListOfAllKnownLogicalLinksResponse) {
                    return ((GetListOfAllKnownLogicalLinksResponse)parent).LinkMacs;
                }
                throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<MacAddress> value)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                // Assignment goes through the LinkMacs setter, which throws on a null list or on
                // one whose MinimumEntries or MaximumEntries differ from the current list.
                if(parent is GetListOfAllKnownLogicalLinksResponse) {
                    ((GetListOfAllKnownLogicalLinksResponse)parent).LinkMacs = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
			}
		}
		#endregion

    }
}
