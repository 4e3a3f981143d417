/*
 * Describes message 535, which starts unicast discovery on one OLT EPON port, to the message
 * framework. It lists the request and response types, display names, options and field sets;
 * unlike the Set descriptor, it has no converters. The request carries the port plus four timing
 * and size parameters, while the response echoes only the port, which is also the sole ID field.
 * Every nested field descriptor accepts only the Start request or response and dispatches on the
 * runtime type to read or write one property.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Stateless; each member returns a constant or a fresh array, so repeated calls never share
    /// field descriptor instances.
    /// </summary>
    sealed internal class StartUnicastDiscoveryDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(StartUnicastDiscoveryRequest); } }
        public override Type ResponseType { get { return typeof(StartUnicastDiscoveryResponse); } }
        /// <summary>
        /// 535 matches the IMessagePart.MessageID returned by both StartUnicastDiscoveryRequest and
        /// StartUnicastDiscoveryResponse.
        /// </summary>
        public override ushort MessageID { get { return 535; } }
        public override string ShortName { get { return "StartUnicastDiscovery"; } }
        public override string LongName { get { return "Start Unicast Discovery"; } }
        public override string Description { get { return "Start Unicast Discovery Process"; } }
        public override ICategory Category { get { return Categories.Developer; } }
        /// <summary>
        /// Uses the same AllowUnsolicitedResponse option as the Set link MACs descriptor.
        /// </summary>
        public override MessageOptions Options { get { return MessageOptions.AllowUnsolicitedResponse; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Empty array: no request conversion to any other message is offered.
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Empty array: no response conversion is offered either.
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// The order here, port then count, delay, window size and initial delay, matches the order
        /// in which the request packs its fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
                new IterationCountRequestFieldDescriptor(),
                new IterationDelayRequestFieldDescriptor(),
                new DiscoveryWindowSizeRequestFieldDescriptor(),
                new InitialDelayRequestFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only the port label identifies an instance of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request field set is the same as the full field set.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
                new IterationCountRequestFieldDescriptor(),
                new IterationDelayRequestFieldDescriptor(),
                new DiscoveryWindowSizeRequestFieldDescriptor(),
                new InitialDelayRequestFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response carries only the echoed port label.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OltEponPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Reads and writes OltEponPort on a Start request or response; any other object type is
        /// rejected.
        /// </summary>
        private sealed class OltEponPortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override string ShortName { get { return "OltEponPort"; } }
            public override string LongName { get { return "OLT EPON Port"; } }
            public override string Description { get { return "OLT EPON port"; } }

            /// <summary>
            /// Null throws ArgumentNullException first, and then the request type is tested before
            /// the response type.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryRequest)parent).OltEponPort; }
                if ((parent != null) && (typeof(StartUnicastDiscoveryResponse).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryResponse)parent).OltEponPort; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the message's OltEponPort setter, which also throws when value is
            /// null.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryRequest)parent).OltEponPort = value; return; }
                if ((parent != null) && (typeof(StartUnicastDiscoveryResponse).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryResponse)parent).OltEponPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Request-only byte field, so an iteration count can range from 0 to 255; the response is
        /// not a valid parent for it.
        /// </summary>
        private sealed class IterationCountRequestFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "IterationCount"; } }
            public override string LongName { get { return "Iteration Count"; } }
            public override string Description { get { return "Number of iterations for the entire list of Link Macs"; } }

            /// <summary>
            /// Passing a StartUnicastDiscoveryResponse here throws ArgumentException, since only
            /// the request type is accepted.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryRequest)parent).IterationCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the byte straight to the request property with no range check.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryRequest)parent).IterationCount = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Request-only 16-bit field, so a delay can range from 0 to 65535.
        /// </summary>
        private sealed class IterationDelayRequestFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "IterationDelay"; } }
            public override string LongName { get { return "Iteration Delay"; } }
            public override string Description { get { return "Delay between each iteration in ms"; } }

            /// <summary>
            /// Uses the same single-type dispatch as the other request-only descriptors: the
            /// request is accepted, and any other object throws ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryRequest)parent).IterationDelay; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryRequest)parent).IterationDelay = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Request-only 32-bit field, so a window size can range from 0 to 4294967295.
        /// </summary>
        private sealed class DiscoveryWindowSizeRequestFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "DiscoveryWindowSize"; } }
            public override string LongName { get { return "Discovery Window Size"; } }
            public override string Description { get { return "Discovery window size in bytes"; } }

            /// <summary>
            /// Returns the request property unchanged; the framework sees the raw UInt32.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryRequest)parent).DiscoveryWindowSize; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryRequest)parent).DiscoveryWindowSize = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Request-only 16-bit field, so an initial delay can range from 0 to 65535.
        /// </summary>
        private sealed class InitialDelayRequestFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "InitialDelay"; } }
            public override string LongName { get { return "Initial Delay"; } }
            public override string Description { get { return "Delay before starting unicast discovery in ms"; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { return ((StartUnicastDiscoveryRequest)parent).InitialDelay; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value as given; no minimum or maximum is enforced here or in the request
            /// setter.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if ((parent != null) && (typeof(StartUnicastDiscoveryRequest).IsAssignableFrom(parent.GetType()))) { ((StartUnicastDiscoveryRequest)parent).InitialDelay = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
