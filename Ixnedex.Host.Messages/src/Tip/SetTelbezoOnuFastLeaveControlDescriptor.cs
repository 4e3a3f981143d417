/*
 * Describes message 426 to the message framework. It pairs SetTelbezoOnuFastLeaveControlRequest
 * with its response, gives the message its names and the Telbezo category, and lists its fields
 * through two field descriptors. TargetOnu is the only ID field and travels in both directions.
 * FastLeaveActivated travels only in the request, so the response carries just the ONU address
 * that the request's SendResult compares against the one it sent. Unlike the Set policing and VLAN
 * descriptors, this one offers no converters to a Get message.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezoOnuFastLeaveControlDescriptor : MessageDescriptor
    {
        public SetTelbezoOnuFastLeaveControlDescriptor()
            : base(
                typeof(SetTelbezoOnuFastLeaveControlRequest), 
                typeof(SetTelbezoOnuFastLeaveControlResponse), 
                426, 
                "SetTelbezoOnuFastLeaveControl", 
                "TELBEZO Set ONU Fast Leave Control", 
                "Set TELBEZO ONU fast leave control", 
                Categories.Telbezo)
        {
            
        }

        /// <summary>
        /// An empty array is returned here and in ResponseConverters rather than null, so callers
        /// can enumerate the converters without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }


/// <summary>
/// Each Get*Fields call builds new descriptor instances. The four lists differ only in whether
/// FastLeaveActivated is included: the full and request lists have it, while the ID and response
/// lists hold TargetOnu alone.
/// </summary>
public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor(), new SetTelbezoOnuFastLeaveControl_Request_FastLeaveActivatedFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor(), new SetTelbezoOnuFastLeaveControl_Request_FastLeaveActivatedFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor() };}
    }
	/// <summary>
	/// Reads and writes TargetOnu on either message type. A null value passed to SetValue is
	/// rejected with ArgumentNullException by the property setter, and a value equal to the current
	/// one under == is ignored without a change notification.
	/// </summary>
	internal class SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, SetTelbezoOnuFastLeaveControlRequest, SetTelbezoOnuFastLeaveControlResponse>
    {
        public SetTelbezoOnuFastLeaveControl_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address")
        {
        }
        public override MacAddress GetValue(SetTelbezoOnuFastLeaveControlRequest parent) { return parent.TargetOnu; }
        public override void SetValue(SetTelbezoOnuFastLeaveControlRequest parent, MacAddress value) { parent.TargetOnu = value; }
        public override MacAddress GetValue(SetTelbezoOnuFastLeaveControlResponse parent) { return parent.TargetOnu; }
        public override void SetValue(SetTelbezoOnuFastLeaveControlResponse parent, MacAddress value) { parent.TargetOnu = value; }
    }
	/// <summary>
	/// This descriptor is bound to the request type only, which matches GetResponseFields leaving
	/// it out. The request packs its value as a single byte.
	/// </summary>
	internal class SetTelbezoOnuFastLeaveControl_Request_FastLeaveActivatedFieldDescriptor : FieldDescriptor<TelbezoOnuFastLeaveState, SetTelbezoOnuFastLeaveControlRequest>
    {
        public SetTelbezoOnuFastLeaveControl_Request_FastLeaveActivatedFieldDescriptor()
            : base("FastLeaveActivated", "Fast Leave Activated", "Whether or not fast leave is allowed")
        {
        }
        public override TelbezoOnuFastLeaveState GetValue(SetTelbezoOnuFastLeaveControlRequest parent) { return parent.FastLeaveActivated; }
        public override void SetValue(SetTelbezoOnuFastLeaveControlRequest parent, TelbezoOnuFastLeaveState value) { parent.FastLeaveActivated = value; }
    }
}
