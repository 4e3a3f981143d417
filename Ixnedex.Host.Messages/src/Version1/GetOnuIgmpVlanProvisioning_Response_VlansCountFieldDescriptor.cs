/*
 * Describes the VlansCount field of GetOnuIgmpVlanProvisioning responses to the message framework
 * as a read-only value, so generic code can read the count but never assign it.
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

    internal class GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor : FieldDescriptor<byte, GetOnuIgmpVlanProvisioningResponseBase>
   	{
    	 public GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor() : base("VlansCount", "Vlans Count", "Number of elements in Vlans") 
    	 {
    	 }

       	/// <summary>
       	/// Returning false marks the field read-only, and no SetValue override is given, so the
       	/// count can only be read through GetValue.
       	/// </summary>
       	public override bool CanSetValue
       	{
          	get 
          	{
              	return false;
          	}
       	}  

       	/// <summary>
       	/// Gets Vlans Count value from OnuIgmpVlanProvisioning_Response
		/// </summary>
       	public override byte GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
       	{         	
          	return parent.VlansCount;
       	}
   	}
}
