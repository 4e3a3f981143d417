using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Unblock link so that it may register
    /// </summary>
    internal class DeleteBlockedLinkDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 17 and the two types here must agree with MessageID in the request and the
        /// response.
        /// </summary>
        public DeleteBlockedLinkDescriptor()
            : base(
                typeof(DeleteBlockedLinkRequest),
                typeof(DeleteBlockedLinkResponse),
                (ushort)17,
                "DeleteBlockedLink",
                "Delete Blocked Link",
                "Unblock link so that it may register",
                Categories.OnuManagement
                ) { }

        /// <summary>
        /// An empty array rather than null, so callers can enumerate without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        #region GetAllFields
        /// <summary>
        /// Retrieves an instance of every field descriptor in this class.
        /// Each call returns new instances.
        /// </summary>
        /// <returns>Enumerable of every field descriptor for this message</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The ID field comes first, then the request-only LinkReg; the request and the
            // response share the EponPort descriptor.
            return new IFieldDescriptor[] 
            {
                new DeleteBlockedLink_IDField_EponPortFieldDescriptor(),
                new DeleteBlockedLink_Request_LinkRegFieldDescriptor()
            };
        }
        #endregion

        #region GetIDFields
        /// <summary>
        /// Retrieves an instance of this message's ID field descriptors. Each call returns new instances.
        /// </summary>
        /// <returns>Enumerable of the ID field descriptor(s) for the message(s) in this class</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // EponPort is the only ID field, matching the check SendResult makes against the
            // response.
            return new IFieldDescriptor[] 
            {
                new DeleteBlockedLink_IDField_EponPortFieldDescriptor()
            };
        }
        #endregion

        #region GetRequestFields
        /// <summary>
        /// Retrieves an instance of every field descriptor in the request message. Each call returns new instances.
        /// </summary>
        /// <returns>Enumerable of every field descriptor for the request message</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
                new DeleteBlockedLink_IDField_EponPortFieldDescriptor(),
                new DeleteBlockedLink_Request_LinkRegFieldDescriptor()
            };
        }
        #endregion

        #region GetResponseFields
        /// <summary>
        /// Retrieves an instance of every field descriptor in the response message. Each call returns new instances.
        /// </summary>
        /// <returns>Enumerable of every field descriptor for the response message</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the ID field; LinkReg is never echoed back.
            return new IFieldDescriptor[] 
            {
                new DeleteBlockedLink_IDField_EponPortFieldDescriptor()
            };
        }
        #endregion
    }

    /// <summary>
    /// OLT EPON port
    /// </summary>
    internal class DeleteBlockedLink_IDField_EponPortFieldDescriptor : FieldDescriptor<PortLabel, DeleteBlockedLinkRequest, DeleteBlockedLinkResponse>
    {
        /// <summary>
        /// A single descriptor serves both message types, since EponPort exists in the request and
        /// the response.
        /// </summary>
        public DeleteBlockedLink_IDField_EponPortFieldDescriptor()
            : base("EponPort", "EPON Port", "OLT EPON port")
        { }

        public override PortLabel GetValue(DeleteBlockedLinkRequest parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(DeleteBlockedLinkRequest parent, PortLabel value)
        {
            // Goes through the property setter, so a null value throws ArgumentNullException.
            parent.EponPort = value;
        }

        public override PortLabel GetValue(DeleteBlockedLinkResponse parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(DeleteBlockedLinkResponse parent, PortLabel value)
        {
            parent.EponPort = value;
        }
    }

    /// <summary>
    /// Link to unblock
    /// </summary>
    internal class DeleteBlockedLink_Request_LinkRegFieldDescriptor : FieldDescriptor<MacAddress, DeleteBlockedLinkRequest>
    {
        /// <summary>
        /// This descriptor is typed only to the request, because the response has no LinkReg.
        /// </summary>
        public DeleteBlockedLink_Request_LinkRegFieldDescriptor()
            : base("LinkReg", "Link Reg", "Link to unblock")
        { }

        public override MacAddress GetValue(DeleteBlockedLinkRequest parent)
        {
            return parent.LinkReg;
        }

        public override void SetValue(DeleteBlockedLinkRequest parent, MacAddress value)
        {
            parent.LinkReg = value;
        }
    }
}
