/*
 * Exposes the DestBmp field of GetOnuArpReplicationDestination response messages to the message
 * framework by name, display name and description, so generic code can read and write it without
 * knowing the concrete message type. Both accessors pass straight through to the parent's DestBmp
 * property.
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

    /// <summary>
    /// Unlike the OnuPort descriptor, this one takes a single parent type, the response base, so it
    /// binds only to responses.
    /// </summary>
    internal class GetOnuArpReplicationDestination_Response_DestBmpFieldDescriptor : FieldDescriptor<ushort, GetOnuArpReplicationDestinationResponseBase>
   	{
    	 public GetOnuArpReplicationDestination_Response_DestBmpFieldDescriptor() : base("DestBmp", "Dest Bmp", "Destination bitmap (user ports on port 0, links on port 1-N") 
    	 {
    	 }
       	
       	/// <summary>
       	/// Gets DestBmp value from GetOnuArpReplicationDestination
		/// </summary>
       	public override ushort GetValue(GetOnuArpReplicationDestinationResponseBase parent)
       	{         	
          	return parent.DestBmp;
       	}

       	/// <summary>
       	/// Sets DestBmp value on GetOnuArpReplicationDestination
		/// </summary>
       	public override void SetValue(GetOnuArpReplicationDestinationResponseBase parent, ushort value)
       	{         
          	parent.DestBmp = value;
       	}
   	}
}
