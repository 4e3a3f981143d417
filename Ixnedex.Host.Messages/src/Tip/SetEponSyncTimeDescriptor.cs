/*
 * Describes the set-EPON-sync-time message to the message framework. It ties
 * SetEponSyncTimeRequest and SetEponSyncTimeResponse to message ID 544, supplies converters that
 * turn each into the matching Get message, and lists the message's fields. The Set request derives
 * from the Get response base and the Set response from the Get request base, so the field lists
 * reuse the Get message's field descriptors.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip
{
    
    
    /// <summary>
    /// Used by reflection to discover information about the set_eponsynctime message.
    /// </summary>
    /// <remarks><para>A higher level of abstraction rather than trying to deal with types and properties directly.</para></remarks>
    internal class SetEponSyncTimeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 544 is the MessageID that both SetEponSyncTimeRequest and SetEponSyncTimeResponse report
        /// through IMessagePart.
        /// </summary>
        public SetEponSyncTimeDescriptor() : 
                base(typeof(SetEponSyncTimeRequest), typeof(SetEponSyncTimeResponse), (UInt16)544, "SetEponSyncTime", "Set EPON Sync Time", "Manage snyc time on OLT EPON ports (used in MPCP gates/registers)", Categories.NetworkParams)
        {
        }
        
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // One converter maps a Set request onto a Get response, tagged with 543 for the
                // Get message. Each read of this property builds a new array and converter.
                return new IMessageConverter[] {
                        new MessageConverter<SetEponSyncTimeRequest, GetEponSyncTimeResponse>("Get EPON Sync Time Response", 543, new MessagePartConverter<SetEponSyncTimeRequest, GetEponSyncTimeResponse>(ToGetResponse))};
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This mirrors the request converter. A Set response, which carries only Target,
                // becomes a Get request for the same port.
                return new IMessageConverter[] {
                        new MessageConverter<SetEponSyncTimeResponse, GetEponSyncTimeRequest>("Get EPON Sync Time Request", 543, new MessagePartConverter<SetEponSyncTimeResponse, GetEponSyncTimeRequest>(ToGetRequest))};
            }
        }
        
        private static GetEponSyncTimeResponse ToGetResponse(SetEponSyncTimeRequest source)
        {
            // The request clones Target and copies SyncTime, so the converted response does not
            // hold the request's own label object.
            return source.ToGetResponse();
        }
        
        private static GetEponSyncTimeRequest ToGetRequest(SetEponSyncTimeResponse source)
        {
            return source.ToGetRequest();
        }
        
        /// <summary>
        /// Returns fields from the request and the response but does not duplicate ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Target is listed once even though it is both the ID field and a request field.
            // SyncTime comes only from the request side.
            return new IFieldDescriptor[] {
                    new GetEponSyncTime_IDField_TargetFieldDescriptor(),
                    new GetEponSyncTime_Response_SyncTimeFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new GetEponSyncTime_IDField_TargetFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new GetEponSyncTime_IDField_TargetFieldDescriptor(),
                    new GetEponSyncTime_Response_SyncTimeFieldDescriptor()};
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only Target is listed because the Set response carries no SyncTime. This matches its
            // Clone and ToGetRequest, which copy Target alone.
            return new IFieldDescriptor[] {
                    new GetEponSyncTime_IDField_TargetFieldDescriptor()};
        }
    }
}
