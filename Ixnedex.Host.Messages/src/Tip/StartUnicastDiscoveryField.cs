/*
 * Describes message 535 to the message framework: its request and response types, display names,
 * category, options, and one field descriptor per property. Each FieldDescriptor subclass reads or
 * writes a single property on a StartUnicastDiscoveryRequest, and the OltEponPort descriptor does
 * so on a StartUnicastDiscoveryResponse as well. This lets generic code walk the fields of a
 * message without knowing its class. The descriptor's four methods group these accessors into all
 * fields, ID fields, request fields and response fields, building new instances on each call.
 */
#pragma warning disable 109
namespace Ixnedex.Host.Messages.Tip
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    
    internal partial class StartUnicastDiscoveryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The number 535 must equal the MessageID that StartUnicastDiscoveryRequest and
        /// StartUnicastDiscoveryResponse report through IMessagePart.
        /// </summary>
        public StartUnicastDiscoveryDescriptor() : 
                base(typeof(StartUnicastDiscoveryRequest), typeof(StartUnicastDiscoveryResponse), (ushort)535, "StartUnicastDiscovery", "Start Unicast Discovery", "Start Unicast Discovery Process", Categories.Developer)
        {
        }
        
        public override MessageOptions Options { get { return MessageOptions.InternalMessage; } }

        /// <summary>
        /// This partial method has no body here. If no other part of the class implements it, every
        /// call to it is removed and the arrays keep the order built below. An implementation may
        /// reorder the array in place before it is returned.
        /// </summary>
        partial void SortFields(IFieldDescriptor[] fields);
        
        /// <summary>
        /// Each get returns a new empty array, so no request converters are offered for this
        /// message, and ResponseConverters below does the same for responses.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            // Lists every field once: OltEponPort appears a single time even though it is both the
            // ID field and a request field. GetRequestFields builds the same five entries in the
            // same order.
            IFieldDescriptor[] toReturn = new IFieldDescriptor[5];
            toReturn[0] = new StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor();
            toReturn[1] = new StartUnicastDiscovery_Request_IterationCountFieldDescriptor();
            toReturn[2] = new StartUnicastDiscovery_Request_IterationDelayFieldDescriptor();
            toReturn[3] = new StartUnicastDiscovery_Request_DiscoveryWindowSizeFieldDescriptor();
            toReturn[4] = new StartUnicastDiscovery_Request_InitialDelayFieldDescriptor();
            this.SortFields(toReturn);
            return toReturn;
        }
        
        /// <summary>
        /// OltEponPort is the only ID field, and it is the value that SendResult requires to match
        /// between request and response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] toReturn = new IFieldDescriptor[1];
            toReturn[0] = new StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor();
            this.SortFields(toReturn);
            return toReturn;
        }
        
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] toReturn = new IFieldDescriptor[5];
            toReturn[0] = new StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor();
            toReturn[1] = new StartUnicastDiscovery_Request_IterationCountFieldDescriptor();
            toReturn[2] = new StartUnicastDiscovery_Request_IterationDelayFieldDescriptor();
            toReturn[3] = new StartUnicastDiscovery_Request_DiscoveryWindowSizeFieldDescriptor();
            toReturn[4] = new StartUnicastDiscovery_Request_InitialDelayFieldDescriptor();
            this.SortFields(toReturn);
            return toReturn;
        }
        
        /// <summary>
        /// The response carries only the port, so the port is its only field.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] toReturn = new IFieldDescriptor[1];
            toReturn[0] = new StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor();
            this.SortFields(toReturn);
            return toReturn;
        }
    }
    
    /// <summary>
    /// Uses the two-type FieldDescriptor base so the same field can be read and written on both the
    /// request and the response. Each pair of overloads goes to that class's OltEponPort property.
    /// </summary>
    internal class StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor : FieldDescriptor<PortLabel, StartUnicastDiscoveryRequest, StartUnicastDiscoveryResponse>
    {
        public StartUnicastDiscovery_IDField_OltEponPortFieldDescriptor() : 
                base("OltEponPort", "OLT EPON Port", "OLT EPON port")
        {
        }
        
        public override PortLabel GetValue(StartUnicastDiscoveryRequest parent)
        {
            return parent.OltEponPort;
        }
        
        public override void SetValue(StartUnicastDiscoveryRequest parent, PortLabel value)
        {
            // Assigns through the request's setter, which throws on null and raises
            // PropertyChanged on a change; the response overload below behaves the same way.
            parent.OltEponPort = value;
        }
        
        public override PortLabel GetValue(StartUnicastDiscoveryResponse parent)
        {
            return parent.OltEponPort;
        }
        
        public override void SetValue(StartUnicastDiscoveryResponse parent, PortLabel value)
        {
            parent.OltEponPort = value;
        }
    }
    
    /// <summary>
    /// This field exists on the request only. Like the other request-only descriptors below, it
    /// passes its property name, display name and description to the base and maps straight onto
    /// one request property.
    /// </summary>
    internal class StartUnicastDiscovery_Request_IterationCountFieldDescriptor : FieldDescriptor<byte, StartUnicastDiscoveryRequest>
    {
        public StartUnicastDiscovery_Request_IterationCountFieldDescriptor() : 
                base("IterationCount", "Iteration Count", "Number of iterations for the entire list of Link Macs")
        {
        }
        
        public override byte GetValue(StartUnicastDiscoveryRequest parent)
        {
            return parent.IterationCount;
        }
        
        public override void SetValue(StartUnicastDiscoveryRequest parent, byte value)
        {
            parent.IterationCount = value;
        }
    }
    
    internal class StartUnicastDiscovery_Request_IterationDelayFieldDescriptor : FieldDescriptor<ushort, StartUnicastDiscoveryRequest>
    {
        public StartUnicastDiscovery_Request_IterationDelayFieldDescriptor() : 
                base("IterationDelay", "Iteration Delay", "Delay between each iteration in ms")
        {
        }
        
        public override ushort GetValue(StartUnicastDiscoveryRequest parent)
        {
            return parent.IterationDelay;
        }
        
        public override void SetValue(StartUnicastDiscoveryRequest parent, ushort value)
        {
            parent.IterationDelay = value;
        }
    }
    
    internal class StartUnicastDiscovery_Request_DiscoveryWindowSizeFieldDescriptor : FieldDescriptor<uint, StartUnicastDiscoveryRequest>
    {
        public StartUnicastDiscovery_Request_DiscoveryWindowSizeFieldDescriptor() : 
                base("DiscoveryWindowSize", "Discovery Window Size", "Discovery window size in bytes")
        {
        }
        
        public override uint GetValue(StartUnicastDiscoveryRequest parent)
        {
            return parent.DiscoveryWindowSize;
        }
        
        public override void SetValue(StartUnicastDiscoveryRequest parent, uint value)
        {
            parent.DiscoveryWindowSize = value;
        }
    }
    
    internal class StartUnicastDiscovery_Request_InitialDelayFieldDescriptor : FieldDescriptor<ushort, StartUnicastDiscoveryRequest>
    {
        public StartUnicastDiscovery_Request_InitialDelayFieldDescriptor() : 
                base("InitialDelay", "Initial Delay", "Delay before starting unicast discovery in ms")
        {
        }
        
        public override ushort GetValue(StartUnicastDiscoveryRequest parent)
        {
            return parent.InitialDelay;
        }
        
        public override void SetValue(StartUnicastDiscoveryRequest parent, ushort value)
        {
            parent.InitialDelay = value;
        }
    }
}
#region ReSharper warnings
// ReSharper disable RedundantNameQualifier
#endregion
