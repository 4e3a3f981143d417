/*
 * Describes message 0x53, pairing ResetOnuRequest with ResetOnuResponse, and exposes one
 * MAC-address field, ToReset, through a nested field descriptor. That descriptor reads and writes
 * ToReset on whichever of the two message types it is handed, choosing by the parent object's
 * runtime type.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal sealed class ResetOnuDescriptor : MessageDescriptor
    {
        #region Overrides of MessageDescriptor

        public override Type RequestType
        {
            get { return typeof(ResetOnuRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(ResetOnuResponse); }
        }

        public override ushort MessageID
        {
            // Differs from the 0x57 used by the GetOnuQueueConfiguration messages, so each
            // request/response pair keeps its own identifier.
            get { return 0x53; }
        }

        public override string ShortName
        {
            get { return "ResetOnu"; }
        }

        public override string LongName
        {
            get { return "Reset ONU"; }
        }

        public override string Description
        {
            get { return "Request ONU reset itself"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // An empty array means no converters are offered; a new one is built on each read.
            get { return new IMessageConverter[] {}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Each of the four field lists returns a new array holding a new
            // ToResetIDFieldDescriptor, so the ONU MAC is both the identifying field and the whole
            // payload of request and response.
            return new[] { new ToResetIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new[] { new ToResetIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new[] { new ToResetIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new[] { new ToResetIDFieldDescriptor() };
        }

        #endregion
        #region ToReset

        /// <summary>
        /// Stateless, so creating a fresh instance per field list, as above, gives the same
        /// behaviour as sharing one.
        /// </summary>
        private class ToResetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region Overrides of FieldDescriptor<MacAddress>

            public override string ShortName
            {
                get { return "ToReset"; }
            }

            public override string LongName
            {
                get { return "To Reset"; }
            }

            public override string Description
            {
                get { return "ONU to reset"; }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Matches by runtime type, trying the request first; an object of neither type
                // falls through to the ArgumentException below.
                if (parent != null && typeof(ResetOnuRequest).IsAssignableFrom(parent.GetType())) { return ((ResetOnuRequest)parent).ToReset; }
                if (parent != null && typeof(ResetOnuResponse).IsAssignableFrom(parent.GetType())) { return ((ResetOnuResponse)parent).ToReset; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Each matching branch assigns and returns at once, so at most one message type is
                // written; any other parent type gets the ArgumentException.
                if (parent != null && typeof(ResetOnuRequest).IsAssignableFrom(parent.GetType())) { ((ResetOnuRequest)parent).ToReset = value; return; }
                if (parent != null && typeof(ResetOnuResponse).IsAssignableFrom(parent.GetType())) { ((ResetOnuResponse)parent).ToReset = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
    }
}
