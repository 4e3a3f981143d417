/*
 * Describes message 0x0128 to the message framework: it pairs the request and response types,
 * gives their names and category, and lists converters to related allowed-link messages. The
 * converters hand off to the messages' own To… methods, which clone the shared fields. Two nested
 * field descriptors read and write EponPort and LinkMacs by checking the parent's runtime type
 * against a fixed set of message classes. This lets one descriptor serve the Get, Add and Delete
 * allowed-link messages alike.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region DeleteAllowedLinkDescriptor

    internal sealed class DeleteAllowedLinkDescriptor : MessageDescriptor
    {
		#region Properties

		public override Type RequestType
		{
			get { return typeof(DeleteAllowedLinkRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(DeleteAllowedLinkResponse); }
		}

		public override ushort MessageID
		{
            // This must stay equal to the IMessagePart.MessageID returned by
            // DeleteAllowedLinkRequest and DeleteAllowedLinkResponse, which both return 0x0128.
            get { return 0x0128; }
		}

		public override string ShortName
		{
            get { return "DeleteAllowedLink"; }
		}

		public override string LongName
		{
            get { return "Delete Allowed Link"; }
		}

		public override string Description
		{
            get { return "Manage OLT allowed links list"; }
        }

        public override ICategory Category
        {
			get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
			get
			{
                // A new array is built on each get. Each entry pairs a display name and a target
                // message ID with one of the static methods below.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteAllowedLinkRequest, GetAllowedLinksResponse>(
						"To Get Allowed Links Response", GetAllowedLinksResponse.ID,
						ToGetResponse),
                    new MessageConverter<DeleteAllowedLinkRequest, AddAllowedLinkRequest>(
						"To Add Allowed Link Request", AddAllowedLinkRequest.ID,
						ToAddRequest),
                };
			}
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
			get
			{
                // DeleteAllowedLinkResponse carries only EponPort, so messages converted from a
                // response get only the port copied across.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteAllowedLinkResponse, GetAllowedLinksRequest>(
						"To Get Allowed Links Request", GetAllowedLinksResponse.ID,
						ToGetRequest),
                    new MessageConverter<DeleteAllowedLinkResponse, AddAllowedLinkResponse>(
						"To Add Allowed Link Response", AddAllowedLinkResponse.ID,
						ToAddResponse),
                };
			}
        }

		/// <summary>
		/// The request's ToGetResponse clones both EponPort and LinkMacs, so the new message shares
		/// no port or list object with the source.
		/// </summary>
		private static GetAllowedLinksResponse ToGetResponse(DeleteAllowedLinkRequest source)
		{
			return source.ToGetResponse();
		}

		private static AddAllowedLinkRequest ToAddRequest(DeleteAllowedLinkRequest source)
		{
			return source.ToAddRequest();
		}

		/// <summary>
		/// Only the port is cloned here, because the response has no link list.
		/// </summary>
		private static GetAllowedLinksRequest ToGetRequest(DeleteAllowedLinkResponse source)
		{
			return source.ToGetRequest();
		}

		private static AddAllowedLinkResponse ToAddResponse(DeleteAllowedLinkResponse source)
		{
			return source.ToAddResponse();
		}

		#endregion

        #region Field Access

        /// <summary>
        /// Both fields are listed because DeleteAllowedLinkRequest packs the port followed by every
        /// MAC address in LinkMacs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// EponPort is the only ID field. After a successful send,
        /// DeleteAllowedLinkRequest.SendResult compares the request's EponPort with the response's
        /// and throws IDFieldMismatchException if they differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
                new LinkMacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// This matches DeleteAllowedLinkResponse.Pack, which writes only EponPort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        private class EponPortIDFieldDescriptor:
            FieldDescriptor<Structures.PortLabel>
        {
            #region Properties

            public override string ShortName
            {
                get { return "EponPort"; }
            }

            public override string LongName
            {
                get { return "EPON Port"; }
            }

            public override string Description
            {
                get { return "OLT EPON port"; }
            }

            #endregion

            #region Field Accessors

            /// <summary>
            /// The type checks run in order, and the first match wins. For example, a
            /// DeleteAllowedLinkResponse fails the first five checks and returns its own EponPort.
            /// A null parent throws ArgumentNullException, and any type outside the six listed
            /// throws ArgumentException.
            /// </summary>
            public override Structures.PortLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof (GetAllowedLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksRequest) parent).EponPort;
                if (typeof (GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksResponse) parent).EponPort;
                if (typeof (AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkRequest) parent).EponPort;
                if (typeof (AddAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkResponse) parent).EponPort;
                if (typeof (DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkRequest) parent).EponPort;
                if (typeof (DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkResponse) parent).EponPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// This mirrors GetValue type by type. For the Delete messages, the EponPort setter
            /// throws ArgumentNullException when value is null, so null cannot be stored through
            /// this path for those types.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof (GetAllowedLinksRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetAllowedLinksRequest) parent).EponPort = value;
                    return;
                }
                if (typeof (GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetAllowedLinksResponse) parent).EponPort = value;
                    return;
                }
                if (typeof (AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((AddAllowedLinkRequest) parent).EponPort = value;
                    return;
                }
                if (typeof (AddAllowedLinkResponse).IsAssignableFrom(parent.GetType())) {
                    ((AddAllowedLinkResponse) parent).EponPort = value;
                    return;
                }
                if (typeof (DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteAllowedLinkRequest) parent).EponPort = value;
                    return;
                }
                if (typeof (DeleteAllowedLinkResponse).IsAssignableFrom(parent.GetType())) {
                    ((DeleteAllowedLinkResponse) parent).EponPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Only three message types carry a LinkMacs list here. A GetAllowedLinksRequest, or either
        /// Add or Delete response, falls through to the ArgumentException.
        /// </summary>
        private class LinkMacsResponseFieldDescriptor :
            FieldDescriptor<BoundedList<MacAddress>>
        {
            #region Properties

            public override string ShortName
            {
                get { return "LinkMacs"; }
            }

            public override string LongName
            {
                get { return "Link Macs"; }
            }

            public override string Description
            {
                get { return "Link MAC addresses"; }
            }

            #endregion

            #region IListFieldDescriptor Members

            /// <summary>
            /// This reports MacAddress as the element type, so the framework can handle the field
            /// as a list rather than as a single value.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MacAddress>();
            }

            #endregion

            #region Field Accessors

            /// <summary>
            /// A null parent throws ArgumentNullException. The returned list is the message's own
            /// instance, not a copy, so changes to it affect the message.
            /// </summary>
            public override BoundedList<MacAddress> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof (GetAllowedLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAllowedLinksResponse) parent).LinkMacs;
                if (typeof (AddAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddAllowedLinkRequest) parent).LinkMacs;
                if (typeof (DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteAllowedLinkRequest) parent).LinkMacs;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a DeleteAllowedLinkRequest, the setter throws if value is null. It also throws
            /// if value's MinimumEntries or MaximumEntries differ from the current list's, so the
            /// replacement must keep the same bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<MacAddress> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (typeof (GetAllowedLinksResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetAllowedLinksResponse) parent).LinkMacs = value;
                    return;
                }
                if (typeof (AddAllowedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((AddAllowedLinkRequest) parent).LinkMacs = value;
                    return;
                }
                if (typeof (DeleteAllowedLinkRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteAllowedLinkRequest) parent).LinkMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
	}

	#endregion
}
