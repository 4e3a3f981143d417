/*
 * Describes message 590 to the message framework: its request and response types, display names
 * and category, converters to the matching set message 591, and field descriptors that read and
 * write each property. Each converter or field property call builds new arrays and new descriptor
 * instances. TargetPort and ID are key fields held by both request and response, so their
 * descriptors serve both base classes. Threshold and ClearingThreshold exist only on the response.
 * The converters call ToSetResponse and ToSetRequest on the message classes, which clone
 * TargetPort and copy the other values.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetTelbezo21AlarmThreshold Class
    class GetTelbezo21AlarmThresholdDescriptor : MessageDescriptor
    {
        
        /// <summary>
        /// The ID 590 given here matches the IMessagePart.MessageID that both
        /// GetTelbezo21AlarmThresholdRequest and GetTelbezo21AlarmThresholdResponse return, so the
        /// three must change together.
        /// </summary>
        public GetTelbezo21AlarmThresholdDescriptor()
            : base(typeof(GetTelbezo21AlarmThresholdRequest), typeof(GetTelbezo21AlarmThresholdResponse), (ushort)590, "GetTelbezo21AlarmThreshold",  "Get TELBEZO 2.1 Alarm Threshold", "Get TELBEZO 2.1 Alarm Threshold", Categories.Telbezo)        { }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Builds a set response (591) from a get request; the request has no thresholds, so
            // only a cloned TargetPort and the ID are copied.
            get { return new IMessageConverter[]
                    {
                        new MessageConverter<GetTelbezo21AlarmThresholdRequest, SetTelbezo21AlarmThresholdResponse>("Set TELBEZO 2.1 Alarm Threshold Response",(ushort)591, ToSetResponse)
};
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Builds a set request from a read-back response with the same port, ID and both
            // thresholds, so a value read from the OLT can be written back unchanged.
            get { return new IMessageConverter[]
                    {
                        new MessageConverter<GetTelbezo21AlarmThresholdResponse, SetTelbezo21AlarmThresholdRequest>("Set TELBEZO 2.1 Alarm Threshold Request",(ushort)591, ToSetRequest)
};
            }
        }
        /// <summary>
        /// These adapters are passed as method groups to the converters above.
        /// </summary>
        private static SetTelbezo21AlarmThresholdResponse ToSetResponse(GetTelbezo21AlarmThresholdRequest source) { return source.ToSetResponse(); }
        private static SetTelbezo21AlarmThresholdRequest ToSetRequest(GetTelbezo21AlarmThresholdResponse source) { return source.ToSetRequest(); }
        

        /// <summary>
        /// Matches GetResponseFields, because the response holds every field: the two key fields
        /// first, then the two thresholds.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor(),
new GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor(),
new GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor() };
        }
        /// <summary>
        /// SendResult compares these two key fields between request and response and throws
        /// IDFieldMismatchException when either differs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor() };
        }
        /// <summary>
        /// Equals GetIDFields, because the request carries nothing but the key fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {new GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor(),
new GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor(),
new GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor(),
new GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor() };
        }
    }
    #endregion GetTelbezo21AlarmThreshold Class
    #region GetTelbezo21AlarmThreshold:ID field Base Classes
    /// <summary>
    /// Implements accessors for both the request base and the response base, so one descriptor
    /// reads or writes TargetPort on either side.
    /// </summary>
    class GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezo21AlarmThresholdRequestBase, GetTelbezo21AlarmThresholdResponseBase>
    {
        public GetTelbezo21AlarmThreshold_IDField_TargetPortFieldDescriptor() : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label"){ }
        /// <summary>
        /// Setting goes through the TargetPort property, which throws ArgumentNullException on null
        /// and raises PropertyChanged only when a different reference is stored.
        /// </summary>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21AlarmThresholdRequestBase parent){ return parent.TargetPort; }public override void SetValue(GetTelbezo21AlarmThresholdRequestBase parent, TelbezoOnuPortLabelBase value){ parent.TargetPort = value; }
public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21AlarmThresholdResponseBase parent){ return parent.TargetPort; }public override void SetValue(GetTelbezo21AlarmThresholdResponseBase parent, TelbezoOnuPortLabelBase value){ parent.TargetPort = value; }
}
    class GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor : FieldDescriptor<TelbezoOnuAlarmID, GetTelbezo21AlarmThresholdRequestBase, GetTelbezo21AlarmThresholdResponseBase>
    {
        public GetTelbezo21AlarmThreshold_IDField_IDFieldDescriptor() : base("ID", "Alarm ID", "Alarm ID"){ }
        /// <summary>
        /// The ID setter raises PropertyChanged only when the new value differs; on the wire ID is
        /// packed as two bytes.
        /// </summary>
        public override TelbezoOnuAlarmID GetValue(GetTelbezo21AlarmThresholdRequestBase parent){ return parent.ID; }public override void SetValue(GetTelbezo21AlarmThresholdRequestBase parent, TelbezoOnuAlarmID value){ parent.ID = value; }
public override TelbezoOnuAlarmID GetValue(GetTelbezo21AlarmThresholdResponseBase parent){ return parent.ID; }public override void SetValue(GetTelbezo21AlarmThresholdResponseBase parent, TelbezoOnuAlarmID value){ parent.ID = value; }
}
    #endregion GetTelbezo21AlarmThreshold:ID field Base Classes
    #region GetTelbezo21AlarmThreshold:Response field Base Classes
    /// <summary>
    /// Has a single parent type because only the response base has Threshold; it is packed as four
    /// unsigned bytes after the ID.
    /// </summary>
    class GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor : FieldDescriptor<uint, GetTelbezo21AlarmThresholdResponseBase>
    {
        public GetTelbezo21AlarmThreshold_Response_ThresholdFieldDescriptor() : base("Threshold", "Threshold", "Alarm Threshold"){ }
        public override uint GetValue(GetTelbezo21AlarmThresholdResponseBase parent){ return parent.Threshold; }public override void SetValue(GetTelbezo21AlarmThresholdResponseBase parent, uint value){ parent.Threshold = value; }
}
    class GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor : FieldDescriptor<uint, GetTelbezo21AlarmThresholdResponseBase>
    {
        public GetTelbezo21AlarmThreshold_Response_ClearingThresholdFieldDescriptor() : base("ClearingThreshold", "Clearing Threshold", "Clearing Alarm Threshold"){ }
        /// <summary>
        /// ClearingThreshold is packed as the last four bytes, so a response is the port label's
        /// length plus ten bytes in all.
        /// </summary>
        public override uint GetValue(GetTelbezo21AlarmThresholdResponseBase parent){ return parent.ClearingThreshold; }public override void SetValue(GetTelbezo21AlarmThresholdResponseBase parent, uint value){ parent.ClearingThreshold = value; }
}
    #endregion GetTelbezo21AlarmThreshold:Response field Base Classes
}
