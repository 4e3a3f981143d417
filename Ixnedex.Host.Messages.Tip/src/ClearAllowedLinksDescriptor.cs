/*
 * Describes message 294 to the message framework: the Clear request and response types, names,
 * category and fields. Both converter lists are empty, so no conversion into other allowed-link
 * messages is offered. The port is the only field, and it appears in all four field lists. The
 * nested descriptor reads and writes that port on the two Clear classes alone.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for the clear operation; its MessageID has to agree with the 294 returned by
    /// ClearAllowedLinksRequest and ClearAllowedLinksResponse.
    /// </summary>
    internal sealed class ClearAllowedLinksDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(ClearAllowedLinksRequest); }
        }

        public override Type ResponseType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(ClearAllowedLinksResponse); }
        }

        public override UInt16 MessageID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return 294; }
        }

        public override string ShortName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "ClearAllowedLinks"; }
        }

        public override string LongName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Clear Allowed Links"; }
        }

        public override string Description
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Clear OLT allowed links list"; }
        }

        public override ICategory Category
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Empty array: the framework gets no request-side conversion for this message, unlike
        /// AddAllowedLinkDescriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Likewise no response-side conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The port is the ID field, and ClearAllowedLinksRequest.SendResult throws when a
        /// successful reply returns a different port.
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
            };
        }

        /// <summary>
        /// Both parts carry the port, so it appears in the response list too.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Separate from the Add descriptor's class of the same name: it knows only the Clear
        /// classes, so an Add or Get message passed here throws ArgumentException.
        /// </summary>
        private class EponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "EponPort"; }
            }

            public override string LongName
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "EPON Port"; }
            }

            public override string Description
            {
                [System.Diagnostics.DebuggerStepThrough]
                get { return "OLT EPON port"; }
            }

            /// <summary>
            /// Null is rejected first, so the repeated null checks after it always pass. The
            /// parent's class picks the property, and any other class throws ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(ClearAllowedLinksRequest).IsAssignableFrom(parent.GetType())) { return ((ClearAllowedLinksRequest)parent).EponPort; }
                if ((parent != null) && typeof(ClearAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { return ((ClearAllowedLinksResponse)parent).EponPort; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value goes through the EponPort setter of the Clear class, which throws
            /// ArgumentNullException on null.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && typeof(ClearAllowedLinksRequest).IsAssignableFrom(parent.GetType())) { ((ClearAllowedLinksRequest)parent).EponPort = value; return; }
                if ((parent != null) && typeof(ClearAllowedLinksResponse).IsAssignableFrom(parent.GetType())) { ((ClearAllowedLinksResponse)parent).EponPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
