/*
 * Describes the legacy PPPoE-entry delete message to the message framework. It ties the request
 * and response types to message ID 257, which both classes also report as their MessageID, and
 * exposes their one field, OltLink. Every field list names only OltLink, so that MAC address is
 * the ID, the whole request body and the whole response body.
 */
namespace Ixnedex.Host.Messages.Tip
{

    internal class DeletePppoeEntriesLegacyDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Passes the request type, response type, message ID, internal name, display name,
        /// description and category to the base. The ID 257 must stay equal to the MessageID that
        /// both message classes return.
        /// </summary>
        public DeletePppoeEntriesLegacyDescriptor() : base(typeof(DeletePppoeEntriesLegacyRequest), typeof(DeletePppoeEntriesLegacyResponse), 257, "DeletePppoeEntriesLegacy", "Delete PPPoE Entries (Legacy)", "Clear OLT PPPoE entries", Categories.Pppoe)
        {
        }







        /// <summary>
        /// No converters exist for either direction, and each get builds a fresh empty array rather
        /// than returning null.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[]{}; }
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
        {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[]{}; }
        }


        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor()
            };
        }





        /// <summary>
        /// OltLink is the ID field. After a successful send, the request's SendResult throws
        /// IDFieldMismatchException if the response's OltLink differs from the request's.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor()
            };
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor()
            };
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor()
            };
        }
    }


    #region DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor
    /// <summary>
    /// Maps the OltLink property of both the request and the response, with typed get and set
    /// overloads for each. Setting null through either SetValue throws ArgumentNullException from
    /// the property setter.
    /// </summary>
    internal class DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress, DeletePppoeEntriesLegacyRequest, DeletePppoeEntriesLegacyResponse>
    {
        public DeletePppoeEntriesLegacy_IDField_OltLinkFieldDescriptor() : base("OltLink", "OLT Link", "Target OLT link (null/0 for all entries)")
        {
        }

        #region DeletePppoeEntriesLegacyRequest functions
        public override Utilities.MacAddress GetValue(DeletePppoeEntriesLegacyRequest parent)
        {
            return parent.OltLink;
        }

        public override void SetValue(DeletePppoeEntriesLegacyRequest parent, Utilities.MacAddress value)
        {
            parent.OltLink = value;
        }
        #endregion
        #region DeletePppoeEntriesLegacyResponse functions
        public override Utilities.MacAddress GetValue(DeletePppoeEntriesLegacyResponse parent)
        {
            return parent.OltLink;
        }

        public override void SetValue(DeletePppoeEntriesLegacyResponse parent, Utilities.MacAddress value)
        {
            parent.OltLink = value;
        }
        #endregion
    }
    #endregion


}
