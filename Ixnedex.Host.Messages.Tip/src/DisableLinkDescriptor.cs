/*
 * Describes the link-disable message to the message framework, giving its request and response
 * types, identifier, display names, category and the one field both messages carry. The nested
 * field descriptor reads and writes the Target address on either a request or a response, choosing
 * by runtime type. This lets generic code edit or compare the ID field without knowing the
 * concrete class. Every field list returns that same single field, and no converters to other
 * message kinds are offered.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class DisableLinkDescriptor : MessageDescriptor
    {
        /// <summary>
        /// One descriptor serves both message classes. GetValue and SetValue test the parent's type
        /// in turn and throw ArgumentException for anything else, including the requests and
        /// responses of other messages.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {

            public override string ShortName
            {
                get
                {
                    return "Target";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Target";
                }
            }

            public override string Description
            {
                get
                {
                    return "Logical link to manage";
                }
            }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is DisableLinkRequest) return ((DisableLinkRequest) parent).Target;
                if (parent is DisableLinkResponse) return ((DisableLinkResponse) parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Assigning through the Target property means a null value raises
                // ArgumentNullException from the message class, not from this method.
                if (parent is DisableLinkRequest) { ((DisableLinkRequest) parent).Target = value; return; }
                if (parent is DisableLinkResponse) { ((DisableLinkResponse) parent).Target = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get
            {
                return typeof(DisableLinkRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(DisableLinkResponse);
            }
        }

        /// <summary>
        /// Matches the MessageID that DisableLinkRequest and DisableLinkResponse report, 386, which
        /// ties this descriptor to those two classes.
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                return 386;
            }
        }

        public override string ShortName
        {
            get
            {
                return "DisableLink";
            }
        }

        public override string LongName
        {
            get
            {
                return "Disable Link";
            }
        }

        public override string Description
        {
            get
            {
                return "Disable Link";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.LinkState;
            }
        }

        /// <summary>
        /// The iterator yields nothing, so callers get an empty sequence rather than null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield break;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield break;
            }
        }


        /// <summary>
        /// Each enumeration creates a new field descriptor. The descriptor keeps no state, so these
        /// instances can be used interchangeably.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }

        /// <summary>
        /// Target is also the ID field; it is the value SendResult compares between request and
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return (new TargetIDFieldDescriptor());
        }
    }
}
