/*
 * Describes the clear-all-provisioning message to the message framework: its request and response
 * types, message ID 119, display names, OnuManagement category and its single field, ToForget, a
 * MacAddress that identifies the link. The framework reads the field lists and uses the nested
 * descriptor to get or set ToForget on either the request or the response object. The descriptor
 * picks its branch by testing the runtime type of the object passed in. No converters are offered
 * in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class ClearAllProvisioningForALogicalLinkDescriptor : MessageDescriptor
    {
        #region Properties

        public override Type RequestType
        {
            get { return typeof(ClearAllProvisioningForALogicalLinkRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(ClearAllProvisioningForALogicalLinkResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 119; }
        }

        public override String ShortName
        {
            get { return "ClearAllProvisioningForALogicalLink"; }
        }

        public override String LongName
        {
            get { return "Clear All Provisioning for a Logical Link"; }
        }

        public override String Description
        {
            get { return "Clear all OLT knowlege about a link"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        /// <summary>
        /// Both converter lists are empty, so neither a request nor a response of this message can
        /// be turned into another message type.
        /// </summary>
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

        #endregion

        #region IMessageDescriptor Members

        /// <summary>
        /// ToForget is the only field, so all four list methods return just that one descriptor.
        /// Each call builds a new list and a new descriptor instance, so a caller can change the
        /// returned list without affecting later calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new ToForgetIDFieldDescriptor());
            return fields;
        }

        /// <summary>
        /// ToForget doubles as the ID field, the value that request and response share and that the
        /// framework can use to match them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new ToForgetIDFieldDescriptor());
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new ToForgetIDFieldDescriptor());
            return fields;
        }

        /// <summary>
        /// The response carries ToForget as well, as the response branches in GetValue and SetValue
        /// show.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            List<IFieldDescriptor> fields = new List<IFieldDescriptor>();

            fields.Add(new ToForgetIDFieldDescriptor());
            return fields;
        }

        #endregion

        /// <summary>
        /// Gets and sets the ToForget MacAddress on a ClearAllProvisioningForALogicalLinkRequest or
        /// a ClearAllProvisioningForALogicalLinkResponse.
        /// </summary>
        private class ToForgetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get { return "ToForget"; }
            }

            public override String LongName
            {
                get { return "To Forget"; }
            }

            public override String Description
            {
                get { return "Link for OLT to forget"; }
            }

            public override MacAddress GetValue(object parent)
            {
                // Null is rejected first with ArgumentNullException, so it never reaches the type
                // tests and the ArgumentException at the end.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(ClearAllProvisioningForALogicalLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (ClearAllProvisioningForALogicalLinkRequest)parent;
                    return typedMsg.ToForget;
                }

                if (parent != null && typeof(ClearAllProvisioningForALogicalLinkResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (ClearAllProvisioningForALogicalLinkResponse)parent;
                    return typedMsg.ToForget;
                }

                // Reached for any object that is neither the request nor the response type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue branch for branch and stores the given MacAddress reference as is,
            /// without copying it.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(ClearAllProvisioningForALogicalLinkRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (ClearAllProvisioningForALogicalLinkRequest)parent;
                    typedMsg.ToForget = value;
                    return;
                }

                if (parent != null && typeof(ClearAllProvisioningForALogicalLinkResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (ClearAllProvisioningForALogicalLinkResponse)parent;
                    typedMsg.ToForget = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }

}
