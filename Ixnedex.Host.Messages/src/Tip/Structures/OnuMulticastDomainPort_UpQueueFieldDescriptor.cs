/*
 * Exposes the UpQueue byte of OnuMulticastDomainPort to the field framework, reading and writing
 * it through that type's UpQueue property.
 */
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OnuMulticastDomainPort_UpQueueFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
    {
	 public OnuMulticastDomainPort_UpQueueFieldDescriptor() : base("UpQueue", "Up Queue", "Relative queue for upstream classification (unimplemented)")
	 {
	 }


	 public override byte GetValue(OnuMulticastDomainPort parent)
	 {
	     return parent.UpQueue;
	 }

	 public override void SetValue(OnuMulticastDomainPort parent, byte value)
	 {
	     parent.UpQueue = value;
	 }


    }
}
