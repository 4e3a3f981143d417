/*
 * Describes message 203, which reads the ingress policing settings of an ONU switch port, to the
 * generic message framework: it names the request and response types, gives display names and a
 * category, and exposes per-field accessors. Each nested field descriptor reads or writes one
 * property on whatever message object it is given, choosing by the object's runtime type, so one
 * descriptor serves both the Get pair and the Set pair (message 204). The converters let a Get
 * request become a Set response and a Get response become a Set request, so settings that were
 * read can be sent back as a write.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuPortIngressPolicingDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOnuPortIngressPolicingRequest); }
        }
        
        public override Type ResponseType
        {
            get { return typeof(GetOnuPortIngressPolicingResponse); }
        }
        
        /// <summary>
        /// Get uses 203, while both converters below target 204, the ID that the Set classes
        /// report.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 203; }
        }
        
        public override string ShortName
        {
            get { return "GetOnuPortIngressPolicing"; }
        }
        
        public override string LongName
        {
            get { return "Get ONU Port Ingress Policing"; }
        }
        
        public override string Description
        {
            get { return "Manage ONU (switch) port ingress policing"; }
        }
        
        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }
        
        /// <summary>
        /// One converter, from the Get request to the Set response; OnuPort is the field both of
        /// them carry, and it is the only ID field listed by GetIDFields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuPortIngressPolicingRequest, SetOnuPortIngressPolicingResponse>("To Set ONU Port Ingress Policing Response", 204, ToSetResponse),
                };
            }
        }
        
        /// <summary>
        /// Turns a read result into a write: the Get response carries OnuPort, RateUnits and Rates,
        /// the same fields SetOnuPortIngressPolicingRequest holds.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuPortIngressPolicingResponse, SetOnuPortIngressPolicingRequest>("To Set ONU Port Ingress Policing Request", 204, ToSetRequest),
                };
            }
        }
        
        /// <summary>
        /// Static adapter so the converter can take a method group; the copying itself happens in
        /// the request's ToSetResponse, and ToSetRequest below works the same way.
        /// </summary>
        private static SetOnuPortIngressPolicingResponse ToSetResponse(GetOnuPortIngressPolicingRequest source)
        {
            return source.ToSetResponse();
        }
        
        private static SetOnuPortIngressPolicingRequest ToSetRequest(GetOnuPortIngressPolicingResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// OnuPort is the one field carried by all four message types, so this descriptor accepts
        /// any of them; it is also the sole ID field and the sole request field.
        /// </summary>
        private sealed class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "OnuPort"; }
            }

            public override string LongName
            {
                get { return "ONU Port"; }
            }

            public override string Description
            {
                get { return "ONU port to manage"; }
            }

            public override PortLabel GetValue(object parent)
            {
                // The null check comes first because an is-test on null is false, so a null parent
                // would otherwise fall through to the wrong-type ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                // Dispatches on runtime type: each branch casts and reads the same-named property,
                // and an object of any other type reaches the throw below.
                if (parent is GetOnuPortIngressPolicingRequest)
                    return ((GetOnuPortIngressPolicingRequest)parent).OnuPort;
                else if (parent is GetOnuPortIngressPolicingResponse)
                    return ((GetOnuPortIngressPolicingResponse)parent).OnuPort;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    return ((SetOnuPortIngressPolicingRequest)parent).OnuPort;
                else if (parent is SetOnuPortIngressPolicingResponse)
                    return ((SetOnuPortIngressPolicingResponse)parent).OnuPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Mirrors GetValue; the OnuPort setters on the Set classes reject null, so a null
                // value throws there rather than here.
                if (parent is GetOnuPortIngressPolicingRequest)
                    ((GetOnuPortIngressPolicingRequest)parent).OnuPort = value;
                else if (parent is GetOnuPortIngressPolicingResponse)
                    ((GetOnuPortIngressPolicingResponse)parent).OnuPort = value;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    ((SetOnuPortIngressPolicingRequest)parent).OnuPort = value;
                else if (parent is SetOnuPortIngressPolicingResponse)
                    ((SetOnuPortIngressPolicingResponse)parent).OnuPort = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Applies only to the Get response and the Set request, the two messages that carry rate
        /// settings; passing a Get request or a Set response throws ArgumentException.
        /// </summary>
        private sealed class RateUnitsResponseFieldDescriptor : FieldDescriptor<OnuRateUnits>
        {
            public override string ShortName
            {
                get { return "RateUnits"; }
            }

            public override string LongName
            {
                get { return "Rate Units"; }
            }

            public override string Description
            {
                get { return "Rate units"; }
            }

            public override OnuRateUnits GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuPortIngressPolicingResponse)
                    return ((GetOnuPortIngressPolicingResponse)parent).RateUnits;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    return ((SetOnuPortIngressPolicingRequest)parent).RateUnits;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuRateUnits value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuPortIngressPolicingResponse)
                    ((GetOnuPortIngressPolicingResponse)parent).RateUnits = value;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    ((SetOnuPortIngressPolicingRequest)parent).RateUnits = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// The count is derived from the Rates list rather than stored, so this descriptor has no
        /// SetValue; it exposes the count byte that the Set request packs ahead of the rate
        /// entries.
        /// </summary>
        private sealed class RatesCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RatesCount"; }
            }

            public override string LongName
            {
                get { return "Rates Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Rates"; }
            }

            /// <summary>
            /// False because RatesCount has no setter; changing the count means adding or removing
            /// entries in Rates.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuPortIngressPolicingResponse)
                    return ((GetOnuPortIngressPolicingResponse)parent).RatesCount;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    return ((SetOnuPortIngressPolicingRequest)parent).RatesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        private sealed class RatesResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuIngressRateLevel>>
        {
            public override string ShortName
            {
                get { return "Rates"; }
            }

            public override string LongName
            {
                get { return "Rates"; }
            }

            public override string Description
            {
                get { return "Rate levels"; }
            }

            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuIngressRateLevel>(null, null, new RatesResponseFieldDescriptor(), null); }

            public override BoundedList<OnuIngressRateLevel> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuPortIngressPolicingResponse)
                    return ((GetOnuPortIngressPolicingResponse)parent).Rates;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    return ((SetOnuPortIngressPolicingRequest)parent).Rates;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the whole list; the Set request's Rates setter throws ArgumentException
            /// unless the new list has the same MinimumEntries and MaximumEntries as the current
            /// one.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuIngressRateLevel> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuPortIngressPolicingResponse)
                    ((GetOnuPortIngressPolicingResponse)parent).Rates = value;
                else if (parent is SetOnuPortIngressPolicingRequest)
                    ((SetOnuPortIngressPolicingRequest)parent).Rates = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances, listed as OnuPort, RateUnits, RatesCount,
        /// Rates, the same order in which the Set request packs its fields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new RateUnitsResponseFieldDescriptor(),
                new RatesCountResponseFieldDescriptor(),
                new RatesResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// OnuPort picks the port the message targets; SendResult in the Set request checks that
        /// the reply echoes the same value.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// The Get request needs only the port to read; the rate fields appear only in the
        /// response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Same list as GetAllFields, since the response holds every field of this message.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new RateUnitsResponseFieldDescriptor(),
                new RatesCountResponseFieldDescriptor(),
                new RatesResponseFieldDescriptor(),
            };
        }
    }
}
