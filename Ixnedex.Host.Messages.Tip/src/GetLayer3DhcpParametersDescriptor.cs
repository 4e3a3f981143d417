/*
 * Describes message 166 to the message framework: which types make up its request and response,
 * how they convert to the Set message 167, and which fields a caller can read or edit. The
 * framework reads the descriptor's properties. The two converter lists pair a Get request with a
 * SetLayer3DhcpParametersResponse and a Get response with a SetLayer3DhcpParametersRequest, and
 * hand the copying to the messages' own To... methods. Nine nested field descriptors each read or
 * write one property, on either a GetLayer3DhcpParametersResponse or a
 * SetLayer3DhcpParametersRequest. Because of that, one set of descriptors serves both the reply
 * that was read and the request built from it. Any other parent type is rejected with an
 * exception.
 */
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;

namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Holds no state: every member returns a constant or a newly built object, so a single
    /// instance can be shared freely.
    /// </summary>
    internal sealed class GetLayer3DhcpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// RequestType and ResponseType name the Get pair for ID 166, while the converter lists
        /// below target the Set pair, so the two must not be swapped.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                return typeof(GetLayer3DhcpParametersRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(GetLayer3DhcpParametersResponse);
            }
        }

        /// <summary>
        /// 166 identifies the Get message. The converters below use 167, the ID that
        /// SetLayer3DhcpParametersRequest and SetLayer3DhcpParametersResponse report through
        /// IMessagePart.MessageID, so those numbers must stay in step with the Set classes.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return 166;
            }
        }

        /// <summary>
        /// ShortName is the compact form, without spaces, of the names the Get and Set classes
        /// share; LongName below spaces out the same words.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "GetLayer3DhcpParameters";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get Layer 3 DHCP Parameters";
            }
        }

        public override string Description
        {
            get
            {
                return "OLT L3/DHCP parameters";
            }
        }

        /// <summary>
        /// Places this message under Categories.Layer3, the same group used for the other Layer 3
        /// messages that reference it.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Layer3;
            }
        }

        /// <summary>
        /// Offers exactly one conversion for a Get request: into a SetLayer3DhcpParametersResponse
        /// tagged with ID 167. The array is rebuilt on every read, so a caller may keep or alter it
        /// without affecting later reads.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter's display name, target ID and delegate are fixed at construction;
                // the delegate points at the static ToSetResponse adapter below.
                IMessageConverter[] rtnVal = new IMessageConverter[]
                {
                
                    new MessageConverter<GetLayer3DhcpParametersRequest, SetLayer3DhcpParametersResponse>(
                        "To Set Layer 3 DHCP Parameters Response",
                        167,
                        new MessagePartConverter<GetLayer3DhcpParametersRequest, SetLayer3DhcpParametersResponse>(ToSetResponse))
                };
                return rtnVal;
            }
        }

        /// <summary>
        /// Static adapter with the signature MessagePartConverter expects; the copying itself
        /// belongs to GetLayer3DhcpParametersRequest.ToSetResponse, so changes to what is copied go
        /// there.
        /// </summary>
        private static SetLayer3DhcpParametersResponse ToSetResponse(GetLayer3DhcpParametersRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Converts a Get reply into a SetLayer3DhcpParametersRequest, which carries the same nine
        /// values (see its Pack) and reports ID 167.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] rtnVal = new IMessageConverter[]
                {
                
                    new MessageConverter<GetLayer3DhcpParametersResponse, SetLayer3DhcpParametersRequest>(
                        "To Set Layer 3 DHCP Parameters Request",
                        167,
                        new MessagePartConverter<GetLayer3DhcpParametersResponse, SetLayer3DhcpParametersRequest>(ToSetRequest))
                };
                return rtnVal;
            }
        }

        /// <summary>
        /// Delegates to GetLayer3DhcpParametersResponse.ToSetRequest. The opposite direction is
        /// SetLayer3DhcpParametersRequest.ToGetResponse, which copies the nine values and clones
        /// RelayAgentSa.
        /// </summary>
        private static SetLayer3DhcpParametersRequest ToSetRequest(GetLayer3DhcpParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns the same nine descriptors as GetResponseFields; no request-side field descriptor
        /// is listed. The order matches the order in which SetLayer3DhcpParametersRequest.Pack
        /// writes the same values: Mode first, Reserved last.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] rtnVal = new IFieldDescriptor[]
            {
        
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
            return rtnVal;
        }

        /// <summary>
        /// Builds fresh descriptor instances on each call. The descriptors hold no state, so
        /// instances from separate calls behave identically.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] rtnVal = new IFieldDescriptor[]
            {
        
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
            return rtnVal;       
        }

    #region Fields
        /// <summary>
        /// Nested descriptors are private, so outside code reaches them only through the
        /// IFieldDescriptor lists above. The enum value passes through unchecked;
        /// SetLayer3DhcpParametersRequest.Pack later writes it as a 16-bit number.
        /// </summary>
        private sealed class ModeResponseFieldDescriptor : FieldDescriptor<OltL3Mode>
        {
            public override string ShortName
            {
                get
                {
                    return "Mode";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Mode";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Layer 3 mode bits";
                }
            }
            
            /// <summary>
            /// Dispatches on the runtime type: GetLayer3DhcpParametersResponse is tested first,
            /// then SetLayer3DhcpParametersRequest, and IsAssignableFrom also accepts derived
            /// types. Example: a freshly constructed SetLayer3DhcpParametersRequest fails the first
            /// test and returns OltL3Mode.None from the second.
            /// </summary>
            public override OltL3Mode GetValue(object parent) 
            {
                // Null is reported with its own exception type, so a missing parent can be told
                // apart from one of the wrong type.
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).Mode;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).Mode;
                // Reached for every other parent, including a SetLayer3DhcpParametersResponse,
                // which has no properties at all.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the parent's own property setter and returns at once. Nothing is
            /// copied, so the caller's message object itself changes.
            /// </summary>
            public override void SetValue(object parent, OltL3Mode value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).Mode = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).Mode = value;
                    return;
                }
                // The same type rule as GetValue: a value can only be written where it could have
                // been read.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// Same two-parent dispatch for a 16-bit unsigned count: the representable range is 0 to
        /// 65535, and the descriptor adds no range check of its own.
        /// </summary>
        private sealed class MaxLearnedIpsResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "MaxLearnedIps";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Max Learned Ips";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Maxmimum number of learned IP addresses";
                }
            }
            
            /// <summary>
            /// Returns the ushort as the parent stores it, with no scaling.
            /// </summary>
            public override ushort GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).MaxLearnedIps;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).MaxLearnedIps;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the value directly. Any ushort is accepted, including 0, which is also what
            /// a new SetLayer3DhcpParametersRequest starts with.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).MaxLearnedIps = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).MaxLearnedIps = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// Carries the raw 16-bit value with no unit conversion. Any seconds meaning comes only
        /// from the Description text.
        /// </summary>
        private sealed class TimerIntervalResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "TimerInterval";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Timer Interval";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "DHCP timer interval (in seconds)";
                }
            }
            
            /// <summary>
            /// Reads the stored value for either parent type and throws for any other.
            /// </summary>
            public override ushort GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).TimerInterval;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).TimerInterval;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value reaches the wire unchanged as the third ushort in
            /// SetLayer3DhcpParametersRequest.Pack.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).TimerInterval = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).TimerInterval = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// A raw tick count, stored and packed as a ushort like TimerInterval. The descriptor never
        /// combines the two values.
        /// </summary>
        private sealed class RespTimerTicksResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "RespTimerTicks";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Resp Timer Ticks";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "DHCP response timer ticks (in DHCP timer intervals)";
                }
            }
            
            /// <summary>
            /// The value is returned as stored, so a caller comparing it with TimerInterval must do
            /// any arithmetic itself.
            /// </summary>
            public override ushort GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).RespTimerTicks;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).RespTimerTicks;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes only this field; TimerInterval on the same parent is left as it was.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).RespTimerTicks = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).RespTimerTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// Same dispatch for another 16-bit value. In the packed layout it sits just before the
        /// relay address.
        /// </summary>
        private sealed class ArpRetryTicksResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "ArpRetryTicks";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Arp Retry Ticks";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "ARP retry ticks (for static IP ARPs sent to client)";
                }
            }
            
            /// <summary>
            /// For a SetLayer3DhcpParametersRequest this reads its arpRetryTicks field through the
            /// property, which starts at 0.
            /// </summary>
            public override ushort GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).ArpRetryTicks;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).ArpRetryTicks;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment cannot fail for a ushort once the parent type matches.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).ArpRetryTicks = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).ArpRetryTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// The only field of reference type. For a SetLayer3DhcpParametersRequest, GetValue returns
        /// the very IpAddress the message holds rather than a copy, so editing that object edits
        /// the message.
        /// </summary>
        private sealed class RelayAgentSaResponseFieldDescriptor : FieldDescriptor<IpAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "RelayAgentSa";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Relay Agent Sa";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "DHCP relay agent source address";
                }
            }
            
            /// <summary>
            /// No clone is made on the way out; a caller who needs an independent address must call
            /// Clone on the result.
            /// </summary>
            public override IpAddress GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).RelayAgentSa;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).RelayAgentSa;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the given instance without cloning it, so the caller and the parent then
            /// share one object. On a SetLayer3DhcpParametersRequest, a null value reaches the
            /// RelayAgentSa setter, which throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, IpAddress value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).RelayAgentSa = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).RelayAgentSa = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// The only 32-bit scalar: it accounts for 4 of the 22 bytes that
        /// SetLayer3DhcpParametersRequest.GetByteLength reports.
        /// </summary>
        private sealed class MaxLeaseTimeResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get
                {
                    return "MaxLeaseTime";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Max Lease Time";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Maximum DHCP lease time";
                }
            }
            
            /// <summary>
            /// Returns the full uint; the range is 0 to 4294967295, with no narrowing.
            /// </summary>
            public override uint GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).MaxLeaseTime;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).MaxLeaseTime;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the whole 32-bit value; SetLayer3DhcpParametersRequest.Pack emits it as 4
            /// bytes.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).MaxLeaseTime = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).MaxLeaseTime = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// The enum passes through as-is. On the wire it is cast to ushort, so it takes 2 bytes
        /// like Mode.
        /// </summary>
        private sealed class ExtOptionsResponseFieldDescriptor : FieldDescriptor<OltL3ExtendedOptions>
        {
            public override string ShortName
            {
                get
                {
                    return "ExtOptions";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Ext Options";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Extended options";
                }
            }
            
            /// <summary>
            /// Returns the enum value without checking it against the named members, so any number
            /// the message holds comes back unchanged.
            /// </summary>
            public override OltL3ExtendedOptions GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).ExtOptions;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).ExtOptions;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// No validation of flags or members is done here; whatever is stored is what Pack
            /// later writes.
            /// </summary>
            public override void SetValue(object parent, OltL3ExtendedOptions value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).ExtOptions = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).ExtOptions = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

        /// <summary>
        /// Exposed like any other field, so a caller can read and overwrite it. The value travels
        /// through Pack, Equals, Clone and ToGetResponse unchanged.
        /// </summary>
        private sealed class ReservedResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "Reserved";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Reserved";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Reserved -- do not use";
                }
            }
            
            /// <summary>
            /// Returns the stored 16-bit value, 0 on a new SetLayer3DhcpParametersRequest.
            /// </summary>
            public override ushort GetValue(object parent) 
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetLayer3DhcpParametersResponse)(parent)).Reserved;
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetLayer3DhcpParametersRequest)(parent)).Reserved;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Nothing stops a caller from setting a nonzero value here, and it is then packed as
            /// the last 2 bytes of the request.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null)
                    throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetLayer3DhcpParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetLayer3DhcpParametersResponse)(parent)).Reserved = value;
                    return;
                }
                if(parent != null && typeof(SetLayer3DhcpParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetLayer3DhcpParametersRequest)(parent)).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
        }

    #endregion
    }

}
