namespace Ixnedex.Host.Messages.Version1
{
    using int8 = System.SByte;
    using uint8 = System.Byte;
    using uint16 = System.UInt16;
    using uint32 = System.UInt32;
    using uint64 = System.UInt64;
    using int16 = System.Int16;
    using int32 = System.Int32;
    using int64 = System.Int64;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    /// <summary>
    /// One descriptor serves both the request and the response, because OnuPort is the ID shared by
    /// both.
    /// </summary>
    internal class GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuArpReplicationDestinationRequestBase, GetOnuArpReplicationDestinationResponseBase>
    {

	    public GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor() : base("OnuPort", "ONU Port", "Target ONU port") 
	    {
	    }
    		
        /// <summary>
        /// Gets OnuPort value from the GetOnuArpReplicationDestination request
        /// </summary>
        public override PortLabel GetValue(GetOnuArpReplicationDestinationRequestBase parent)
        {         	
           	return parent.OnuPort;
        }

		
	   	/// <summary>
       	/// Sets OnuPort value on the GetOnuArpReplicationDestination request
       	/// </summary>
       	public override void SetValue(GetOnuArpReplicationDestinationRequestBase parent, PortLabel value)
       	{         
           	parent.OnuPort = value;
       	}

		
        /// <summary>
		/// Gets OnuPort value from the GetOnuArpReplicationDestination response
        /// </summary>
        public override PortLabel GetValue(GetOnuArpReplicationDestinationResponseBase parent)
        {         	
           	return parent.OnuPort;
        }

       	/// <summary>
       	/// Sets OnuPort value on the GetOnuArpReplicationDestination response
       	/// </summary>
       	public override void SetValue(GetOnuArpReplicationDestinationResponseBase parent, PortLabel value)
       	{         
           	parent.OnuPort = value;
       	}

    }
}
