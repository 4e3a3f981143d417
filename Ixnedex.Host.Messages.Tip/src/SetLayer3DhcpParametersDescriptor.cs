/*
 * Describes the Set Layer 3 DHCP Parameters message to the message framework: the request and
 * response classes that carry it, its message ID, its display names and category, how its fields
 * are read and written, and how it converts to the related Get messages. Nine private field
 * descriptors each expose one typed value, and each can read or write it on either a
 * GetLayer3DhcpParametersResponse or a SetLayer3DhcpParametersRequest, since those two share these
 * fields. GetAllFields and GetRequestFields hand out the same nine descriptors in the same order.
 * The converter properties pair the Set request with the Get response and the Set response with
 * the Get request, each through a static method that delegates to the source message.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no fields; every member either returns a constant or builds new objects on each call.
    /// </summary>
    sealed class SetLayer3DhcpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Names the class the framework treats as this message's request; the field descriptors
        /// below cast parent to this same type, so the two must stay in step.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                return typeof(SetLayer3DhcpParametersRequest);
            }
        }

        /// <summary>
        /// Names the response class; the field descriptors below do not test for this type, and in
        /// this file it is used only as the source type of the response converter.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return typeof(SetLayer3DhcpParametersResponse);
            }
        }
        /// <summary>
        /// Message ID 167 identifies this message; the converters below pass 166 instead, so that
        /// value is not this message's own ID.
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                return 167;
            }
        }

        /// <summary>
        /// Compact identifier without spaces, matching the request and response type names minus
        /// their suffixes; LongName below is the spaced form for display.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "SetLayer3DhcpParameters";
            }
        }

        #region Layer3 DHCP Paramters
        public override String LongName
        {
            get
            { return "Set Layer 3 DHCP Parameters"; }
        }

        /// <summary>
        /// Message-level summary only; the nested descriptors carry the per-field text, including
        /// the units of the timer values.
        /// </summary>
        public override String Description
        {
            get
            { return "OLT L3/DHCP parameters"; }
        }

        /// <summary>
        /// Places this message under the Layer3 entry of Categories, alongside any other message
        /// that returns the same category.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Ixnedex.Host.Messages.Tip.Categories.Layer3;
            }
        }

        /// <summary>
        /// Exposes the OltL3Mode value. All nine nested descriptors follow this same pattern, so
        /// any change to the accepted message types has to be made in every one of them, in both
        /// GetValue and SetValue.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<OltL3Mode>
        { 
            public override string ShortName
            {
                get
                {
                    return "Mode";
                }
            }
            public override String LongName
            { get { return "Mode"; } }

            public override String Description
            { get { return "Layer 3 mode bits"; } }

            /// <summary>
            /// Reads Mode from whichever of the two supported message types parent is; the Get
            /// response is tested first, so an object that passed both tests would be read as a Get
            /// response.
            /// </summary>
            public override OltL3Mode GetValue(Object parent)
            {
                // Null is rejected up front with ArgumentNullException, so a missing parent is
                // reported differently from a parent of the wrong type, which reaches the
                // ArgumentException at the end.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // IsAssignableFrom on the runtime type of parent accepts the class itself and any
                // class derived from it, the same objects an is-test would accept.
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).Mode;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).Mode;
                }
                // Reached for any object that is neither of the two tested types, including a
                // SetLayer3DhcpParametersResponse unless that class derives from one of them.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Mode into parent in place; nothing is returned, so a failure is reported only
            /// through the exceptions thrown here.
            /// </summary>
            public override void SetValue(Object parent, OltL3Mode value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // Each branch returns right after its assignment, so a matching object is written
                // once and the final throw runs only when neither type matched.
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).Mode = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).Mode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes MaxLearnedIps as a UInt16, so any value from 0 to 65535 can be set; no further
        /// range check is made here.
        /// </summary>
        private class MaxLearnedIpsResponseFieldDescriptor : FieldDescriptor<UInt16>
        { 
            public override string ShortName
            {
                get
                {
                    return "MaxLearnedIps";
                }
            }
            public override String LongName
            { get { return "Max Learned Ips"; } }

            public override String Description
            { get { return "Maxmimum number of learned IP addresses"; } }

            /// <summary>
            /// Same lookup order as Mode: the Get response is tested first, then the Set request,
            /// and any other type throws.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).MaxLearnedIps;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).MaxLearnedIps;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).MaxLearnedIps = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).MaxLearnedIps = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes TimerInterval, which its description gives in seconds; as a UInt16 it spans 0 to
        /// 65535, passed through unchanged in both directions.
        /// </summary>
        private class TimerIntervalResponseFieldDescriptor : FieldDescriptor<UInt16>
        { 
            public override string ShortName
            {
                get
                {
                    return "TimerInterval";
                }
            }
            public override String LongName
            { get { return "Timer Interval"; } }

            public override String Description
            { get { return "DHCP timer interval (in seconds)"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).TimerInterval;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).TimerInterval;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).TimerInterval = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).TimerInterval = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes RespTimerTicks, which its description counts in DHCP timer intervals rather than
        /// seconds; going by the two descriptions, 3 ticks with a TimerInterval of 10 would be 30
        /// seconds, but no such conversion is done here.
        /// </summary>
        private class RespTimerTicksResponseFieldDescriptor : FieldDescriptor<UInt16>
        { 
            public override string ShortName
            {
                get
                {
                    return "RespTimerTicks";
                }
            }
            public override String LongName
            { get { return "Resp Timer Ticks"; } }

            public override String Description
            { get { return "DHCP response timer ticks (in DHCP timer intervals)"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).RespTimerTicks;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).RespTimerTicks;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).RespTimerTicks = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).RespTimerTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes ArpRetryTicks as a UInt16; like the other tick field, it is read and written as
        /// a raw count with no conversion to time units.
        /// </summary>
        private class ArpRetryTicksResponseFieldDescriptor : FieldDescriptor<UInt16>
        { 
            public override string ShortName
            {
                get
                {
                    return "ArpRetryTicks";
                }
            }
            public override String LongName
            { get { return "Arp Retry Ticks"; } }

            public override String Description
            { get { return "ARP retry ticks (for static IP ARPs sent to client)"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).ArpRetryTicks;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).ArpRetryTicks;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).ArpRetryTicks = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).ArpRetryTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes RelayAgentSa, the only field here typed IpAddress; the value is handed over as
        /// given in both GetValue and SetValue.
        /// </summary>
        private class RelayAgentSaResponseFieldDescriptor : FieldDescriptor<IpAddress>
        { 
            public override string ShortName
            {
                get
                {
                    return "RelayAgentSa";
                }
            }
            public override String LongName
            { get { return "Relay Agent Sa"; } }

            public override String Description
            { get { return "DHCP relay agent source address"; } }

            /// <summary>
            /// Uses the same type tests and order as the other GetValue methods, so the two message
            /// types stay interchangeable for this field.
            /// </summary>
            public override IpAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).RelayAgentSa;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).RelayAgentSa;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, IpAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).RelayAgentSa = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).RelayAgentSa = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes MaxLeaseTime, the only UInt32 among the nine fields; every other numeric field
        /// here is UInt16, so a tool editing it must allow values above 65535.
        /// </summary>
        private class MaxLeaseTimeResponseFieldDescriptor : FieldDescriptor<UInt32>
        { 
            public override string ShortName
            {
                get
                {
                    return "MaxLeaseTime";
                }
            }
            public override String LongName
            { get { return "Max Lease Time"; } }

            public override String Description
            { get { return "Maximum DHCP lease time"; } }

            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).MaxLeaseTime;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).MaxLeaseTime;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).MaxLeaseTime = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).MaxLeaseTime = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes ExtOptions, typed OltL3ExtendedOptions, a separate type from the OltL3Mode used
        /// by the Mode field.
        /// </summary>
        private class ExtOptionsResponseFieldDescriptor : FieldDescriptor<OltL3ExtendedOptions>
        { 
            public override string ShortName
            {
                get
                {
                    return "ExtOptions";
                }
            }
            public override String LongName
            { get { return "Ext Options"; } }

            public override String Description
            { get { return "Extended options"; } }

            public override OltL3ExtendedOptions GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).ExtOptions;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).ExtOptions;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, OltL3ExtendedOptions value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).ExtOptions = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).ExtOptions = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes Reserved like any other field, so tools that walk the field lists will show and
        /// can write it; its description is the only thing here that marks it as not for use.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
        { 
            public override string ShortName
            {
                get
                {
                    return "Reserved";
                }
            }
            public override String LongName
            { get { return "Reserved"; } }

            public override String Description
            { get { return "Reserved -- do not use"; } }

            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetLayer3DhcpParametersResponse)parent).Reserved;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetLayer3DhcpParametersRequest)parent).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)parent).Reserved = value;
                    return;
                }
                if (parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion
        /// <summary>
        /// Builds a new one-element converter array on every read; its converter turns a
        /// SetLayer3DhcpParametersRequest into a GetLayer3DhcpParametersResponse through
        /// ToGetResponse, under the given display text.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The 166 passed here is the same value used by the response converter below and
                // differs from this descriptor's MessageID of 167.
                return new IMessageConverter[] { new MessageConverter<SetLayer3DhcpParametersRequest, GetLayer3DhcpParametersResponse>("To Get Layer 3 DHCP Parameters Response", 166, new MessagePartConverter<SetLayer3DhcpParametersRequest, GetLayer3DhcpParametersResponse>(ToGetResponse)) };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters in the other direction: a SetLayer3DhcpParametersResponse
        /// becomes a GetLayer3DhcpParametersRequest through ToGetRequest, again in a freshly built
        /// array.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetLayer3DhcpParametersResponse, GetLayer3DhcpParametersRequest>("To Get Layer 3 DHCP Parameters Request", 166, new MessagePartConverter<SetLayer3DhcpParametersResponse, GetLayer3DhcpParametersRequest>(ToGetRequest)) };
            }
        }

        /// <summary>
        /// Adapts the request's own ToGetResponse method to the MessagePartConverter delegate, so
        /// the field mapping lives in the message class rather than in this descriptor.
        /// </summary>
        private static GetLayer3DhcpParametersResponse ToGetResponse(SetLayer3DhcpParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Adapts the response's own ToGetRequest method to the delegate in the same way, keeping
        /// the conversion logic with the message class.
        /// </summary>
        private static GetLayer3DhcpParametersRequest ToGetRequest(SetLayer3DhcpParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Returns new descriptor instances on every call; the order of this array is the order
        /// callers see the fields in, so adding or moving an entry changes that layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new ModeResponseFieldDescriptor(),
new MaxLearnedIpsResponseFieldDescriptor(),
new TimerIntervalResponseFieldDescriptor(),
new RespTimerTicksResponseFieldDescriptor(),
new ArpRetryTicksResponseFieldDescriptor(),
new RelayAgentSaResponseFieldDescriptor(),
new MaxLeaseTimeResponseFieldDescriptor(),
new ExtOptionsResponseFieldDescriptor(),
new ReservedResponseFieldDescriptor()
			};
        }

        /// <summary>
        /// Builds its own separate array, so a field added to GetAllFields must be added here too,
        /// in the same position, or the request view will differ from the full list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // This message uses the same fields for both response and request, so forward request to response fields.
            return new IFieldDescriptor[] { 
                new ModeResponseFieldDescriptor(),
new MaxLearnedIpsResponseFieldDescriptor(),
new TimerIntervalResponseFieldDescriptor(),
new RespTimerTicksResponseFieldDescriptor(),
new ArpRetryTicksResponseFieldDescriptor(),
new RelayAgentSaResponseFieldDescriptor(),
new MaxLeaseTimeResponseFieldDescriptor(),
new ExtOptionsResponseFieldDescriptor(),
new ReservedResponseFieldDescriptor()
			};
        }
    }

}
