/*
 * Exposes the Vlans list of GetOnuIgmpVlanProvisioning responses to the message framework, with
 * get and set passing straight through to the parent's Vlans property.
 */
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

    internal class GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor : FieldDescriptor<BoundedList<OnuOneIgmpVlan>, GetOnuIgmpVlanProvisioningResponseBase>
   	{
    	 public GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor() : base("Vlans", "Vlans", "Per IGMP VLAN information") 
    	 {
    	 }

		 /// <summary>
		 /// Ties the list to its element type OnuOneIgmpVlan and to the VlansCount descriptor, so
		 /// framework code can find the count field that belongs to this list; the other three
		 /// arguments are null. Each call builds a new ListFieldInfo and a new count descriptor.
		 /// </summary>
		 public override IListFieldInfo GetListInfo()
		 {
			return new ListFieldInfo<OnuOneIgmpVlan>(null, null, new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(), null);
		 }
       	
       	/// <summary>
       	/// Gets Vlans value from OnuIgmpVlanProvisioning_Response
		/// </summary>
       	public override BoundedList<OnuOneIgmpVlan> GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
       	{         	
          	return parent.Vlans;
       	}

       	/// <summary>
       	/// Sets Vlans value on OnuIgmpVlanProvisioning_Response
		/// </summary>
       	public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, BoundedList<OnuOneIgmpVlan> value)
       	{         
          	parent.Vlans = value;
       	}
   	}
}
