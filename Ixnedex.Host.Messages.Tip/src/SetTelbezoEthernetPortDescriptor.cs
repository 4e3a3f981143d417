/*
 * Describes message 299 to the message framework; per its Description, the message sets the status
 * of one ONU Ethernet port. The request carries TargetPort plus four Boolean settings: flow
 * control, auto-negotiation enable, restart auto-negotiation and PHY enable. The response carries
 * only TargetPort, which is also the sole ID field. The field lists are iterators that create new
 * descriptor objects on every enumeration. Each nested field descriptor gets or sets one property
 * after checking the parent's runtime type. TargetPortIDFieldDescriptor accepts either message
 * class, and the four Boolean descriptors accept the request alone.
 */
using System;
using System.Collections.Generic;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
//Auto Generate Message Descriptor for SetTelbezoEthernetPort
    internal sealed class SetTelbezoEthernetPortDescriptor : MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// The GetValue and SetValue methods below cast to these two types, so they must stay in
        /// step with RequestType and ResponseType.
        /// </summary>
        public override Type RequestType { get { return typeof(SetTelbezoEthernetPortRequest); } }
        public override Type ResponseType { get { return typeof(SetTelbezoEthernetPortResponse); } }
        /// <summary>
        /// Message 299 pairs this descriptor with SetTelbezoEthernetPortRequest and
        /// SetTelbezoEthernetPortResponse. The neighbouring messages here use 300 and 301.
        /// </summary>
        public override UInt16 MessageID { get { return 299; } }
        public override String ShortName { get { return "SetTelbezoEthernetPort"; } }
        public override String LongName { get { return "TELBEZO Set Ethernet Port"; } }
        public override String Description { get { return "Sets the status of an ONU ethernet port"; } }
        /// <summary>
        /// Shares Categories.Telbezo with the GetTelbezoOnuFastLeaveAbility descriptor.
        /// </summary>
        public override MessageFramework.ICategory Category { get { return Categories.Telbezo; } }
        /// <summary>
        /// No converters are given in either direction, and each read allocates a new empty array.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters { get { return new MessageFramework.IMessageConverter[]{}; } }
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters { get { return new MessageFramework.IMessageConverter[]{}; } }
        /// <summary>
        /// The response adds no field beyond TargetPort, so this union has the same descriptors in
        /// the same order as GetRequestFields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            yield return new TargetPortIDFieldDescriptor();
            yield return new FlowControlEnableRequestFieldDescriptor();
            yield return new AutoNegoEnableRequestFieldDescriptor();
            yield return new RestartAutoNegoRequestFieldDescriptor();
            yield return new PhyEnableRequestFieldDescriptor();
        }

        /// <summary>
        /// As with message 300, the only ID field is the one present on both request and response.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            yield return new TargetPortIDFieldDescriptor();
        }

        /// <summary>
        /// Order is TargetPort, then FlowControlEnable, AutoNegoEnable, RestartAutoNego and
        /// PhyEnable; keep it the same as in GetAllFields.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetPortIDFieldDescriptor();
            yield return new FlowControlEnableRequestFieldDescriptor();
            yield return new AutoNegoEnableRequestFieldDescriptor();
            yield return new RestartAutoNegoRequestFieldDescriptor();
            yield return new PhyEnableRequestFieldDescriptor();
        }

        /// <summary>
        /// The response reports back only the target port; none of the four settings are echoed.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetPortIDFieldDescriptor();
        }

        public SetTelbezoEthernetPortDescriptor()
        {
        }
        
        // Auto Generated for TargetPortID
        class TargetPortIDFieldDescriptor : MessageFramework.FieldDescriptor<Structures.TelbezoOnuPortLabel>
        {
            /// <summary>
            /// ShortName matches the TargetPort property that GetValue and SetValue access.
            /// </summary>
            public override String ShortName { get { return "TargetPort"; } }
            public override String LongName { get { return "Target Port"; } }
            public override String Description { get { return "Target ONU port"; } }
            /// <summary>
            /// Checks the request type first, then the response type. Example: a
            /// SetTelbezoEthernetPortResponse parent returns its TargetPort, while a parent of any
            /// other type throws ArgumentException.
            /// </summary>
            public override Structures.TelbezoOnuPortLabel GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortRequest)parent).TargetPort;
                }

                if (parent != null && typeof(SetTelbezoEthernetPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortResponse)parent).TargetPort;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes TargetPort on whichever of the two message classes the parent is. A null
            /// parent throws before any type check.
            /// </summary>
            public override void SetValue(Object parent, Structures.TelbezoOnuPortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortRequest)parent).TargetPort = value;
                    return;
                }

                if (parent != null && typeof(SetTelbezoEthernetPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortResponse)parent).TargetPort = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Auto Generated for RequestFlowControlEnable
        class FlowControlEnableRequestFieldDescriptor : MessageFramework.FieldDescriptor<bool>
        {
            /// <summary>
            /// ShortName matches the FlowControlEnable property on the request.
            /// </summary>
            public override String ShortName { get { return "FlowControlEnable"; } }
            public override String LongName { get { return "Flow Control Enable"; } }
            public override String Description { get { return "Flow control enable"; } }
            /// <summary>
            /// Request only: a response parent throws ArgumentException because the response has no
            /// flow control field.
            /// </summary>
            public override bool GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortRequest)parent).FlowControlEnable;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the flag on a request parent. A response parent, like any other type, throws
            /// ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortRequest)parent).FlowControlEnable = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Auto Generated for RequestAutoNegoEnable
        class AutoNegoEnableRequestFieldDescriptor : MessageFramework.FieldDescriptor<bool>
        {
            public override String ShortName { get { return "AutoNegoEnable"; } }
            public override String LongName { get { return "Auto Nego Enable"; } }
            public override String Description { get { return "Auto-negotiation enable"; } }
            /// <summary>
            /// Follows the flow control pattern: reads AutoNegoEnable from a request parent and
            /// rejects every other type, the response included.
            /// </summary>
            public override bool GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortRequest)parent).AutoNegoEnable;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes AutoNegoEnable on a request parent only; a null parent throws
            /// ArgumentNullException first.
            /// </summary>
            public override void SetValue(Object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortRequest)parent).AutoNegoEnable = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Auto Generated for RequestRestartAutoNego
        class RestartAutoNegoRequestFieldDescriptor : MessageFramework.FieldDescriptor<bool>
        {
            /// <summary>
            /// RestartAutoNego is a separate flag from AutoNegoEnable; each has its own descriptor
            /// and property on the request.
            /// </summary>
            public override String ShortName { get { return "RestartAutoNego"; } }
            public override String LongName { get { return "Restart Auto Nego"; } }
            public override String Description { get { return "Restart auto-negotiation"; } }
            /// <summary>
            /// Reads RestartAutoNego from a request parent. A response parent throws
            /// ArgumentException because the response carries only TargetPort.
            /// </summary>
            public override bool GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortRequest)parent).RestartAutoNego;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RestartAutoNego on a request parent only; every other type throws.
            /// </summary>
            public override void SetValue(Object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortRequest)parent).RestartAutoNego = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Auto Generated for RequestPhyEnable
        class PhyEnableRequestFieldDescriptor : MessageFramework.FieldDescriptor<bool>
        {
            /// <summary>
            /// PhyEnable is the last request field in both GetAllFields and GetRequestFields.
            /// </summary>
            public override String ShortName { get { return "PhyEnable"; } }
            public override String LongName { get { return "Phy Enable"; } }
            public override String Description { get { return "PHY enable"; } }
            /// <summary>
            /// Reads PhyEnable from a request parent. Null throws ArgumentNullException, and any
            /// non-request type throws ArgumentException.
            /// </summary>
            public override bool GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoEthernetPortRequest)parent).PhyEnable;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes PhyEnable on a request parent only. Like the other Boolean descriptors, it
            /// never touches the response.
            /// </summary>
            public override void SetValue(Object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(SetTelbezoEthernetPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoEthernetPortRequest)parent).PhyEnable = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
