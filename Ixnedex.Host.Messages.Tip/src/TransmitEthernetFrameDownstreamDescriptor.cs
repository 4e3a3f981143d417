/*
 * Describes message 108, which sends a frame to a link, to the message framework. It names the
 * request and response classes, gives the names, description and OltLowLevel category, and lists
 * the fields a generic tool can edit. Link is the ID field and is present on both the request and
 * the response, while ToSend, the frame bytes, exists only on the request. Two nested descriptors
 * reach these fields by checking the parent object's type and casting it, and both converter lists
 * are empty.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class TransmitEthernetFrameDownstreamDescriptor
        : MessageDescriptor
    {

        #region MessageDescriptor implementation

        public override Type RequestType
        {
            get
            {
                return typeof(TransmitEthernetFrameDownstreamRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(TransmitEthernetFrameDownstreamResponse);
            }
        }

        public override UInt16 MessageID
        {
            get
            {
                // Must match the MessageID reported by TransmitEthernetFrameDownstreamRequest and
                // TransmitEthernetFrameDownstreamResponse.
                return 108;
            }
        }

        public override string ShortName
        {
            get
            {
                return "TransmitEthernetFrameDownstream";
            }
        }

        public override string LongName
        {
            get
            {
                return "Transmit Ethernet Frame Downstream";
            }
        }

        public override string Description
        {
            get
            {
                return "Send Ethernet frame to link";
            }
        }

        public override ICategory Category
        {
            get
            {
				return Categories.OltLowLevel;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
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
			// Lists Link before ToSend, the same order in which the request packs them.
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), new ToSendRequestFieldDescriptor(), };
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link is the only ID field; the request's SendResult checks that the response echoes
			// the same Link and throws IDFieldMismatchException otherwise.
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), };
		}

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), new ToSendRequestFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			// The response carries only Link, so ToSend is left out here.
			return new IFieldDescriptor[] { new LinkIDFieldDescriptor(), };
        }

		#endregion

		#region Field Descriptors

		/// <summary>
		/// Serves Link for both the request and the response, since both classes declare a Link
		/// property.
		/// </summary>
		private sealed class LinkIDFieldDescriptor
			: FieldDescriptor<MacAddress>
		{
			#region property ShortName

			public override string ShortName
			{
				get { return "Link"; }
			} // property ShortName

			#endregion

			#region property LongName

			public override string LongName
			{
				get { return "Link"; }
			} // property LongName

			#endregion

			#region property Description

			public override string Description
			{
				get { return "Target link use 0xFFFFFFFFFFFF for broadcast link"; }
			} // property Description

			#endregion

			#region ID Field accessors

            /// <summary>
            /// Returns the parent's own MacAddress instance, not a copy, so changes made to it
            /// change the message.
            /// </summary>
            public override MacAddress GetValue(object parent)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                // The request type is checked before the response type; any other non-null parent
                // falls through to ArgumentException.
                if(parent is TransmitEthernetFrameDownstreamRequest) {
                    return ((TransmitEthernetFrameDownstreamRequest)parent).Link;
                }
                else if(parent is TransmitEthernetFrameDownstreamResponse) {
                    return ((TransmitEthernetFrameDownstreamResponse)parent).Link;
                }
                throw new ArgumentException("parent was not of correct type for this field");
			}
            public override void SetValue(object parent, MacAddress value)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                // Assignment goes through each class's Link setter, which throws
                // ArgumentNullException on a null address.
                if(parent is TransmitEthernetFrameDownstreamRequest) {
                    ((TransmitEthernetFrameDownstreamRequest)parent).Link = value;
                }
                else if(parent is TransmitEthernetFrameDownstreamResponse) {
                    ((TransmitEthernetFrameDownstreamResponse)parent).Link = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
			}
			#endregion
		}

		/// <summary>
		/// Serves the ToSend byte list, which only the request has; a response parent is rejected
		/// like any other wrong type.
		/// </summary>
		private sealed class ToSendRequestFieldDescriptor
			: FieldDescriptor<BoundedList<byte>>
		{
			#region property ShortName

			public override string ShortName
			{
				get { return "ToSend"; }
			} // property ShortName

			#endregion

			#region property LongName

			public override string LongName
			{
				get { return "To Send"; }
			} // property LongName

			#endregion

			#region property Description

			public override string Description
			{
				get { return "Frame contents"; }
			} // property Description

			#endregion

			#region property DisplayMode

			public override FieldDisplayMode DisplayMode
			{
				// Asks the framework to show the frame bytes in hexadecimal.
				get { return FieldDisplayMode.Hex; }
			} // property DisplayMode

			#endregion

            public override IListFieldInfo GetListInfo()
            {
                // Reports byte as the list's element type.
                return new ListFieldInfo<byte>();
            }

			/// <summary>
			/// Returns the request's live list, so edits made through it alter what Pack will send.
			/// </summary>
			public override BoundedList<byte> GetValue(object parent)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if(parent is TransmitEthernetFrameDownstreamRequest) {
                    return ((TransmitEthernetFrameDownstreamRequest)parent).ToSend;
                }
                throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<byte> value)
			{
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }
                // The ToSend setter throws on null and on a list whose MinimumEntries or
                // MaximumEntries differ from the current list, so a value built with other bounds
                // is refused here.
                if(parent is TransmitEthernetFrameDownstreamRequest) {
                    ((TransmitEthernetFrameDownstreamRequest)parent).ToSend = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
			}
		}
		#endregion

    }
}
