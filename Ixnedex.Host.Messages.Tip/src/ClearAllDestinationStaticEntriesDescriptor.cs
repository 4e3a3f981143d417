/*
 * Describes the clear-static-entries message to the message framework: its request and response
 * types, message ID, names, category and fields. One nested descriptor reads and writes DestID on
 * either the request or the response object, so a single field definition serves both sides. The
 * field lists give DestID as the only ID, request and response field. This matches the single ID
 * comparison in the request's SendResult. No converters are supplied in either direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class ClearAllDestinationStaticEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Typed accessor for DestID. It dispatches on the runtime type of the parent because the
        /// same field exists on two separate classes.
        /// </summary>
        private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description
            {
                get { return "Target destination ID"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. An object that is neither the request
            /// nor the response throws ArgumentException, so callers must pass one of those two
            /// types.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is ClearAllDestinationStaticEntriesRequest)
                {
                    ClearAllDestinationStaticEntriesRequest p = (ClearAllDestinationStaticEntriesRequest)parent;
                    return p.DestID;
                }
                if (parent is ClearAllDestinationStaticEntriesResponse)
                {
                    ClearAllDestinationStaticEntriesResponse p = (ClearAllDestinationStaticEntriesResponse)parent;
                    return p.DestID;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue and assigns through the DestID property of
            /// whichever type matches.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is ClearAllDestinationStaticEntriesRequest)
                {
                    ClearAllDestinationStaticEntriesRequest p = (ClearAllDestinationStaticEntriesRequest)parent;
                    p.DestID = value;
                    return;
                }
                if (parent is ClearAllDestinationStaticEntriesResponse)
                {
                    ClearAllDestinationStaticEntriesResponse p = (ClearAllDestinationStaticEntriesResponse)parent;
                    p.DestID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get { return typeof(ClearAllDestinationStaticEntriesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(ClearAllDestinationStaticEntriesResponse); }
        }

        /// <summary>
        /// The request and response classes return the same number from IMessagePart.MessageID, and
        /// all three must agree.
        /// </summary>
        public override UInt16 MessageID { get { return 471; } }
        public override string ShortName { get { return "ClearAllDestinationStaticEntries"; } }
        public override string LongName { get { return "Clear All Destination Static Entries"; } }
        public override string Description { get { return "Clear all static entries for a destination"; } }
        public override ICategory Category { get { return Categories.Classification; } }

        /// <summary>
        /// Returns an empty array rather than null, so the list can be enumerated without a null
        /// check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

        /// <summary>
        /// Each call builds new field descriptor instances. They hold no state, so separate
        /// instances behave alike.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// DestID is the field expected to come back unchanged in the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }
    }
}
