/*
 * Registers message 625 for the TELBEZO 2.1 SIP digit map set, with no conversions to other
 * messages, and describes its fields for the framework. TargetOnu is the identifying field and can
 * be read and written on both request and response. The count and the map exist only on the
 * request. The count descriptor is read-only because the request derives it from the map length,
 * and the map descriptor's list info refers to that count field. Each descriptor simply forwards
 * to the matching property, so the property setters' null and bounds checks still apply.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip {
    internal class SetTelbezo21SipDigitMapDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
    
        /// <summary>
        /// ID 625 must equal the MessageID that both the request and the response return.
        /// </summary>
        public SetTelbezo21SipDigitMapDescriptor() : base(typeof(SetTelbezo21SipDigitMapRequest), typeof(SetTelbezo21SipDigitMapResponse), ((ushort)(625)), "SetTelbezo21SipDigitMap", "Set TELBEZO 2.1 SIP Digit Map", "Set TELBEZO 2.1 SIP Digit Map", Categories.Telbezo) {
        }

        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
            get {
                // An empty array each time: this message has no conversion to other messages.
                return new Ixnedex.Host.MessageFramework.IMessageConverter[0];
            }
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
            get {
                return new Ixnedex.Host.MessageFramework.IMessageConverter[0];
            }
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
            // The order TargetOnu, count, map follows the order in which the request packs them.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[3];
            retObj[0] = new SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor();
            retObj[1] = new SetTelbezo21SipDigitMap_Request_SipDigitalMapCountFieldDescriptor();
            retObj[2] = new SetTelbezo21SipDigitMap_Request_SipDigitalMapFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            retObj[0] = new SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[3];
            retObj[0] = new SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor();
            retObj[1] = new SetTelbezo21SipDigitMap_Request_SipDigitalMapCountFieldDescriptor();
            retObj[2] = new SetTelbezo21SipDigitMap_Request_SipDigitalMapFieldDescriptor();
            return retObj;
        }
        
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] retObj = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            // The response carries only TargetOnu, matching what the response packs.
            retObj[0] = new SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor();
            return retObj;
        }
    }
    
    /// <summary>
    /// Takes both request and response type parameters because both messages carry TargetOnu.
    /// </summary>
    internal class SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress, SetTelbezo21SipDigitMapRequest, SetTelbezo21SipDigitMapResponse> {
        
        public SetTelbezo21SipDigitMap_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address") {
        }
        
        public override Utilities.MacAddress GetValue(SetTelbezo21SipDigitMapRequest parent) {
            return parent.TargetOnu;
        }
        
        public override void SetValue(SetTelbezo21SipDigitMapRequest parent, Utilities.MacAddress value) {
            // Goes through the TargetOnu setter, so null throws ArgumentNullException and
            // assigning the same reference does nothing.
            parent.TargetOnu = value;
        }
        
        public override Utilities.MacAddress GetValue(SetTelbezo21SipDigitMapResponse parent) {
            return parent.TargetOnu;
        }
        
        public override void SetValue(SetTelbezo21SipDigitMapResponse parent, Utilities.MacAddress value) {
            parent.TargetOnu = value;
        }
    }
    
    /// <summary>
    /// Request-only: the response has no count.
    /// </summary>
    internal class SetTelbezo21SipDigitMap_Request_SipDigitalMapCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort, SetTelbezo21SipDigitMapRequest> {
        
        public SetTelbezo21SipDigitMap_Request_SipDigitalMapCountFieldDescriptor() : base("SipDigitalMapCount", "SIP Digital Map Count", "Number of elements in SIP Digital Map") {
        }
        
        /// <summary>
        /// SipDigitalMapCount has only a getter computed from the map length, so the count changes
        /// only by changing the map.
        /// </summary>
        public override bool CanSetValue {
            get {
                return false;
            }
        }
        
        public override ushort GetValue(SetTelbezo21SipDigitMapRequest parent) {
            return parent.SipDigitalMapCount;
        }
    }
    
    internal class SetTelbezo21SipDigitMap_Request_SipDigitalMapFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, SetTelbezo21SipDigitMapRequest> {
        
        public SetTelbezo21SipDigitMap_Request_SipDigitalMapFieldDescriptor() : base("SipDigitalMap", "SIP Digital Map", "SIP Protocol Digital Map, ASCII code type") {
        }
        
        public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() {
            // Both entry bounds are null, matching the unbounded list the request creates. A new
            // count descriptor is passed so the list is tied to the SipDigitalMapCount field.
            return new Ixnedex.Host.MessageFramework.ListFieldInfo<byte>(default(int?), default(int?), new SetTelbezo21SipDigitMap_Request_SipDigitalMapCountFieldDescriptor(), null);
        }
        
        public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(SetTelbezo21SipDigitMapRequest parent) {
            return parent.SipDigitalMap;
        }
        
        public override void SetValue(SetTelbezo21SipDigitMapRequest parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value) {
            // The request's setter rejects null and any list whose bounds differ from the current
            // one.
            parent.SipDigitalMap = value;
        }
    }
}
