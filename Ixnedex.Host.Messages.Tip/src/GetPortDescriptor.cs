/*
 * Describes the GetPort message pair to the message framework: its request and response classes,
 * message ID 0x15, display names, category, and empty converter lists for both sides. The four
 * field lists are lazy iterators that create new private field-descriptor objects each time they
 * are enumerated. Port is the only ID field and the only request field, while the response list
 * adds eleven status fields after it. Each nested descriptor reads or writes one property on a
 * parent object after checking the parent's runtime type. A null parent throws
 * ArgumentNullException, and a parent of any other type throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member overrides MessageDescriptor and returns either a constant or a freshly built
    /// sequence. An instance therefore holds no state, and any two instances behave the same.
    /// </summary>
    internal sealed class GetPortDescriptor :
        Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetPortRequest); } }
        public override Type ResponseType { get { return typeof(GetPortResponse); } }
        /// <summary>
        /// GetPort is identified by this ID, which differs from the 0x16 that SetPortRequest and
        /// SetPortResponse report through IMessagePart.
        /// </summary>
        public override ushort MessageID { get { return 0x15; } }
        public override string ShortName { get { return "GetPort"; } }
        public override string LongName { get { return "Get Port"; } }
        public override string Description { get { return "Manage OLT/ONU port parameters"; } }
        public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.PortManagement; } }
        /// <summary>
        /// Both converter lists are empty sequences, so no conversion step is offered for either
        /// the request or the response.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters { get { return System.Linq.Enumerable.Empty<Ixnedex.Host.MessageFramework.IMessageConverter>(); } }
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters { get { return System.Linq.Enumerable.Empty<Ixnedex.Host.MessageFramework.IMessageConverter>(); } }

        /// <summary>
        /// Yields the same twelve descriptors in the same order as GetResponseFields, so a change
        /// to one list has to be repeated in the other. Because this is an iterator, nothing is
        /// created until enumeration, and each enumeration builds new descriptor instances.
        /// Descriptors from two calls are therefore never the same objects.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new PortIDFieldDescriptor();
            yield return new SpeedResponseFieldDescriptor();
            yield return new DuplexResponseFieldDescriptor();
            yield return new FlowControlResponseFieldDescriptor();
            yield return new AutonegotiateResponseFieldDescriptor();
            yield return new LengthErrorDiscardResponseFieldDescriptor();
            yield return new EnabledResponseFieldDescriptor();
            yield return new LinkedResponseFieldDescriptor();
            yield return new MdiModeResponseFieldDescriptor();
            yield return new FecUpResponseFieldDescriptor();
            yield return new FecDownResponseFieldDescriptor();
            yield return new RamanMitigationResponseFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The port is the sole identifying field. SetPortRequest.SendResult applies the same idea
        /// to its own message by requiring the reply's Port to equal the request's.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            yield return new PortIDFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// A GetPort request carries only the port, so this list holds just the Port descriptor.
        /// Filling a request through these descriptors sets nothing else.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            yield return new PortIDFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The list starts with Port and ends with RamanMitigation. Every entry after Port works
        /// only on a GetPortResponse parent.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new PortIDFieldDescriptor();
            yield return new SpeedResponseFieldDescriptor();
            yield return new DuplexResponseFieldDescriptor();
            yield return new FlowControlResponseFieldDescriptor();
            yield return new AutonegotiateResponseFieldDescriptor();
            yield return new LengthErrorDiscardResponseFieldDescriptor();
            yield return new EnabledResponseFieldDescriptor();
            yield return new LinkedResponseFieldDescriptor();
            yield return new MdiModeResponseFieldDescriptor();
            yield return new FecUpResponseFieldDescriptor();
            yield return new FecDownResponseFieldDescriptor();
            yield return new RamanMitigationResponseFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// Port is the one field shared by request and response, so unlike every other descriptor
        /// here it accepts either a GetPortRequest or a GetPortResponse as parent.
        /// </summary>
        private class PortIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override string ShortName { get { return "Port"; } }
            public override string LongName { get { return "Port"; } }
            public override string Description { get { return "OLT/ONU port to manage"; } }

            /// <summary>
            /// Tests the request type first, then the response type. IsAssignableFrom also accepts
            /// subclasses of either. For example, a GetPortRequest parent returns its Port, while a
            /// string parent fails both tests and reaches the final throw.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                // A null parent is rejected here with ArgumentNullException before any type test
                // runs. Callers can tell this apart from the ArgumentException raised for a wrong
                // type.
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortRequest).IsAssignableFrom(parent.GetType())) { return ((GetPortRequest)parent).Port; }
                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Port; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type tests in the same order as GetValue. Each matching branch returns
            /// at once, so at most one parent property is written and the final throw is reached
            /// only for parents of neither type.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortRequest).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortRequest)parent).Port = value; 
                    return;
                }
                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Port = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// This is a response-only field: only GetPortResponse is tested, so even a GetPortRequest
        /// parent ends in ArgumentException.
        /// </summary>
        private class SpeedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortSpeed>
        {
            public override string ShortName { get { return "Speed"; } }
            public override string LongName { get { return "Speed"; } }
            public override string Description { get { return "Port speed"; } }

            /// <summary>
            /// Returns the PortSpeed held by the response unchanged, with no range check.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortSpeed GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Speed; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores whatever PortSpeed value is given, including values outside the named
            /// members, without validating it.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortSpeed value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Speed = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// For this bool field, false is an ordinary result, so a return value cannot signal a
        /// wrong parent. That case throws instead.
        /// </summary>
        private class DuplexResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "Duplex"; } }
            public override string LongName { get { return "Duplex"; } }
            public override string Description { get { return "Is the port full-duplex?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Duplex; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes the flag straight into the response. Nothing ties it to the other flags, so
            /// combinations such as Duplex with Autonegotiate are not checked here.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Duplex = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Follows the same pattern as the other bool response fields: one type test against
        /// GetPortResponse, then a direct read or write of FlowControl.
        /// </summary>
        private class FlowControlResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "FlowControl"; } }
            public override string LongName { get { return "Flow Control"; } }
            public override string Description { get { return "Is flow control enabled?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).FlowControl; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).FlowControl = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads and writes GetPortResponse.Autonegotiate. Any other parent type, the GetPort
        /// request included, throws ArgumentException.
        /// </summary>
        private class AutonegotiateResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "Autonegotiate"; } }
            public override string LongName { get { return "Autonegotiate"; } }
            public override string Description { get { return "Is auto-negotiation enabled?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Autonegotiate; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Autonegotiate = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's LengthErrorDiscard flag under the short name "LengthErrorDiscard"
        /// and the long name "Length Error Discard".
        /// </summary>
        private class LengthErrorDiscardResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "LengthErrorDiscard"; } }
            public override string LongName { get { return "Length Error Discard"; } }
            public override string Description { get { return "Does the port discard frames with length errors?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).LengthErrorDiscard; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).LengthErrorDiscard = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Enabled and Linked appear in the GetPort response, but SetPortRequest has no properties
        /// for them. These two values can be read here but are never sent in a SetPort request.
        /// </summary>
        private class EnabledResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "Enabled"; } }
            public override string LongName { get { return "Enabled"; } }
            public override string Description { get { return "Is the port enabled?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Enabled; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writing this flag changes only the response object held in memory. The descriptor
            /// itself sends nothing.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Enabled = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Like Enabled, this status has no counterpart in SetPortRequest. It is handled only on a
        /// GetPortResponse parent.
        /// </summary>
        private class LinkedResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName { get { return "Linked"; } }
            public override string LongName { get { return "Linked"; } }
            public override string Description { get { return "Is the link up?"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).Linked; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).Linked = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The MdiMode value passes through as is. SetPortRequest packs the same type as a single
        /// byte.
        /// </summary>
        private class MdiModeResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.MdiMode>
        {
            public override string ShortName { get { return "MdiMode"; } }
            public override string LongName { get { return "Mdi Mode"; } }
            public override string Description { get { return "MDI mode"; } }

            public override Ixnedex.Host.Messages.Tip.Structures.MdiMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).MdiMode; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.MdiMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).MdiMode = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Upstream and downstream FEC use two descriptors over the same FecMode type. The property
        /// accessed is what keeps the two directions apart, since the value type cannot.
        /// </summary>
        private class FecUpResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.FecMode>
        {
            public override string ShortName { get { return "FecUp"; } }
            public override string LongName { get { return "Fec Up"; } }
            public override string Description { get { return "Upstream FEC mode"; } }

            public override Ixnedex.Host.Messages.Tip.Structures.FecMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).FecUp; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.FecMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).FecUp = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// This is the downstream counterpart of the FecUp descriptor, reading and writing
        /// GetPortResponse.FecDown.
        /// </summary>
        private class FecDownResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.FecMode>
        {
            public override string ShortName { get { return "FecDown"; } }
            public override string LongName { get { return "Fec Down"; } }
            public override string Description { get { return "Downstream FEC mode"; } }

            public override Ixnedex.Host.Messages.Tip.Structures.FecMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).FecDown; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.FecMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).FecDown = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// This is the last field in both field lists and maps to GetPortResponse.RamanMitigation.
        /// </summary>
        private class RamanMitigationResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode>
        {
            public override string ShortName { get { return "RamanMitigation"; } }
            public override string LongName { get { return "Raman Mitigation"; } }
            public override string Description { get { return "Raman Mitigation mode"; } }

            public override Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) { return ((GetPortResponse)parent).RamanMitigation; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Accepts only a GetPortResponse parent. The value is assigned without checking it
            /// against the RamanMitigationMode members.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.RamanMitigationMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if((parent != null) && typeof(GetPortResponse).IsAssignableFrom(parent.GetType())) 
                {
                    ((GetPortResponse)parent).RamanMitigation = value; 
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
