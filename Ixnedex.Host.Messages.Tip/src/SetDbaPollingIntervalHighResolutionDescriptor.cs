/*
 * Describes message 355, which sets a port's DBA polling intervals at high resolution, to the
 * message framework. It names the request and response classes, names, category, field
 * descriptors, and converters to message 354, the matching get operation. Each field descriptor
 * reads or writes one property by testing the runtime type of the object it is handed, so one
 * descriptor serves every message type of the get/set pair that has that property. The request
 * side carries Port and the Rates list; the response carries only Port, the ID field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Communication;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{

    internal sealed class SetDbaPollingIntervalHighResolutionDescriptor : MessageDescriptor
    {
        
        #region MessageDescriptor
        
        public override Type RequestType
        {
            get
            {
                return typeof(SetDbaPollingIntervalHighResolutionRequest);
            }
        }
        
        public override Type ResponseType
        {
            get
            {
                return typeof(SetDbaPollingIntervalHighResolutionResponse);
            }
        }
        
        public override ushort MessageID
        {
            get
            {
                // 355 identifies this set message; the converters below give 354 for the get
                // message they produce.
                return 355;
            }
        }
        
        public override string ShortName
        {
            get
            {
                return "SetDbaPollingIntervalHighResolution";
            }
        }
        
        public override string LongName
        {
            get
            {
                return "Set DBA Polling Interval, High Resolution";
            }
        }
        
        public override string Description
        {
            get
            {
                return "Manage DBA polling rate (high-resolution us)";
            }
        }
        
        public override ICategory Category
        {
            get
            {
                return Categories.SlaControl;
            }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request converts to a get response through ToGetResponse on the request
                // class, showing the values being written in the form of a read result.
                return new IMessageConverter[] {
                        new MessageConverter<SetDbaPollingIntervalHighResolutionRequest, GetDbaPollingIntervalHighResolutionResponse>("To Get DBA Polling Interval, High Resolution Response", 354, new MessagePartConverter<SetDbaPollingIntervalHighResolutionRequest, GetDbaPollingIntervalHighResolutionResponse>(ToGetResponse))};
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response converts to a get request through ToGetRequest on the response
                // class, giving a read of the port just written.
                return new IMessageConverter[] {
                        new MessageConverter<SetDbaPollingIntervalHighResolutionResponse, GetDbaPollingIntervalHighResolutionRequest>("To Get DBA Polling Interval, High Resolution Request", 354, new MessagePartConverter<SetDbaPollingIntervalHighResolutionResponse, GetDbaPollingIntervalHighResolutionRequest>(ToGetRequest))};
            }
        }
        
        #endregion
        
        /// <summary>
        /// Adapts the instance conversion method to the MessagePartConverter delegate shape.
        /// </summary>
        private static GetDbaPollingIntervalHighResolutionResponse ToGetResponse(SetDbaPollingIntervalHighResolutionRequest source)
        {
            return source.ToGetResponse();
        }
        
        private static GetDbaPollingIntervalHighResolutionRequest ToGetRequest(SetDbaPollingIntervalHighResolutionResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Behaves like the VLAN stuffing Port descriptor but is bound to the four DBA polling
        /// high-resolution message types. Being private and nested, the same class name in both
        /// descriptors does not clash.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            
            public override string ShortName
            {
                get
                {
                    return "Port";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Port";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "OLT EPON port to control";
                }
            }
            
            /// <summary>
            /// A null parent throws ArgumentNullException. A parent that is not one of the four DBA
            /// message types throws ArgumentException. Otherwise that message's Port is returned.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDbaPollingIntervalHighResolutionRequest)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDbaPollingIntervalHighResolutionResponse)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDbaPollingIntervalHighResolutionRequest)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDbaPollingIntervalHighResolutionResponse)(parent)).Port;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Writes Port on whichever of the four types the parent is, returning after the first
            /// match so only one branch runs.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((GetDbaPollingIntervalHighResolutionRequest)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetDbaPollingIntervalHighResolutionResponse)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDbaPollingIntervalHighResolutionRequest)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDbaPollingIntervalHighResolutionResponse)(parent)).Port = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Rates exists on the messages that carry interval values, the Get response and the Set
        /// request, so a Get request or a Set response is rejected with ArgumentException.
        /// </summary>
        private class RatesResponseFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
        {
            
            public override string ShortName
            {
                get
                {
                    return "Rates";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Rates";
                }
            }
            
            public override string Description
            {
                get
                {
                    // By this scale, a stored 10 means 10 × 65.5 µs = 655 µs, and the largest
                    // ushort, 65535, means 65535 × 65.5 µs ≈ 4.29 s.
                    return "Polling rate for level [N] (one per level, x65.5us)";
                }
            }
            
            public override IListFieldInfo GetListInfo()
            {
                // Describes Rates as a list field through ListFieldInfo<ushort>, with 8 and 8 as
                // its first two arguments and null for the other two.
                return new ListFieldInfo<ushort>(8, 8, null, null);
            }
            
            /// <summary>
            /// Returns the message's Rates list as held; its elements are in the 65.5 µs units of
            /// the description, not microseconds.
            /// </summary>
            public override BoundedList<ushort> GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetDbaPollingIntervalHighResolutionResponse)(parent)).Rates;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetDbaPollingIntervalHighResolutionRequest)(parent)).Rates;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Same two-type dispatch as GetValue; the list is handed to the message's Rates setter
            /// unchanged.
            /// </summary>
            public override void SetValue(object parent, BoundedList<ushort> value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetDbaPollingIntervalHighResolutionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetDbaPollingIntervalHighResolutionResponse)(parent)).Rates = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetDbaPollingIntervalHighResolutionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetDbaPollingIntervalHighResolutionRequest)(parent)).Rates = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        #region Not data specific properties
        
        /// <summary>
        /// Port, then Rates: the two fields of the set request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor(),
                    new RatesResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// Port is the only ID field, the key a reply must share with its request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor()};
        }
        
        /// <summary>
        /// The set request carries both the port and the rates to write.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor(),
                    new RatesResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// The set response carries only Port, so the rates are not echoed back.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor()};
        }
        
        #endregion
    }
}
