/*
 * Describes the get-ONU-information exchange to the message framework: its request and response
 * classes, message ID 0x16B, names, category and fields. Two nested descriptors reach into the
 * message objects. The link MAC is present on both the request and the response and serves as the
 * identifying field, while the information block is present only on the response. Both converter
 * lists are empty, so, unlike the discovery messages, this exchange offers no conversion into
 * another message.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Gets or sets LinkMac on either the request or the response. A null parent throws
        /// ArgumentNullException, and an object of any other class throws ArgumentException.
        /// </summary>
        private class LinkMacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "LinkMac"; }
            }

            public override string LongName
            {
                get { return "Link MAC"; }
            }

            public override string Description
            {
                get { return "ONU to gather information about"; ; }
            }

            public override MacAddress GetValue(object parent)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuInformationRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuInformationRequest)parent).LinkMac;
                }
                if(parent != null && typeof(GetOnuInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuInformationResponse)parent).LinkMac;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuInformationRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuInformationRequest)parent).LinkMac = value;
                    return;
                }
                if(parent != null && typeof(GetOnuInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuInformationResponse)parent).LinkMac = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Works only on GetOnuInformationResponse, since the request carries no information block;
        /// passing a request as the parent ends in ArgumentException.
        /// </summary>
        private class InfoResponseFieldDescriptor : FieldDescriptor<LinkInformationBase>
        {
            public override string ShortName
            {
                get { return "Info"; }
            }

            public override string LongName
            {
                get { return "Info"; }
            }

            public override string Description
            {
                get { return "ONU/link information"; }
            }

            /// <summary>
            /// The field is typed as LinkInformationBase, so the value returned may be any subclass
            /// that the response holds.
            /// </summary>
            public override LinkInformationBase GetValue(object parent)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuInformationResponse)parent).Info;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Passes the value to the response's Info setter unchanged; this descriptor itself
            /// does no checks on the value.
            /// </summary>
            public override void SetValue(object parent, LinkInformationBase value)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuInformationResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuInformationResponse)parent).Info = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get { return typeof(GetOnuInformationRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOnuInformationResponse); }
        }

        public override System.UInt16 MessageID
        {
            get { return (ushort)0x16B; }
        }

        public override string ShortName
        {
            get { return "GetOnuInformation"; }
        }

        public override string LongName
        {
            get { return "Get ONU Information"; }
        }

        public override string Description
        {
            get { return "Gathers information about an ONU/Logical Link"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        /// <summary>
        /// Returns an empty array, as ResponseConverters does, so no conversions are offered for
        /// either side of this exchange.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        /// <summary>
        /// The list puts the identifying MAC first, followed by the response-only information
        /// block.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new LinkMacIDFieldDescriptor(),  
                new InfoResponseFieldDescriptor()};
        }

        /// <summary>
        /// The link MAC is the only key. It is also the only request field, and the response adds
        /// Info after it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new LinkMacIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new LinkMacIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new LinkMacIDFieldDescriptor(), new InfoResponseFieldDescriptor() };
        }
    }
}
