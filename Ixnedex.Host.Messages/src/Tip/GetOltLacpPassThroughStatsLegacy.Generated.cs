/*
 * Describes the legacy OLT LACP pass-through statistics message with ID 0x00F8, filed under the
 * Orphan category with no converters. Three field descriptors map names and descriptions onto
 * properties. Target exists on both request and response and is the ID field, ResetOnRead is
 * request-only, and Param carries the response's statistics body. The descriptor's lists say which
 * fields belong to each side, and Target is repeated in the ID, request and response lists.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltLacpPassThroughStatsLegacyDescriptor : MessageDescriptor
    {
        public GetOltLacpPassThroughStatsLegacyDescriptor() : base(typeof(GetOltLacpPassThroughStatsLegacyRequest), typeof(GetOltLacpPassThroughStatsLegacyResponse), 0x00F8, "GetOltLacpPassThroughStatsLegacy", "Get OLT LACP Pass-Through Stats (Legacy)", "OLT port LACP pass-through statistics", Categories.Orphan) { }


        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
        /// <summary>
        /// Each call builds new descriptor instances. The full list names each of the three fields
        /// once.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[]{
            new GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
            new GetOltLacpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor(),
            new GetOltLacpPassThroughStatsLegacy_Response_ParamFieldDescriptor()
        };}
        /// <summary>
        /// Target is the only entry here. The request and response lists each add one side-specific
        /// field to it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[]{
            new GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor()
        };}
        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[]{
            new GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
            new GetOltLacpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor()
        };}
        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[]{
            new GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor(),
            new GetOltLacpPassThroughStatsLegacy_Response_ParamFieldDescriptor()
        };}
    }


    /// <summary>
    /// A single descriptor type serves both message classes, through paired GetValue and SetValue
    /// overloads for the request and the response.
    /// </summary>
    internal class GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltLacpPassThroughStatsLegacyRequest, GetOltLacpPassThroughStatsLegacyResponse>
    {
        public GetOltLacpPassThroughStatsLegacy_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT port") { }

        public override PortLabel GetValue(GetOltLacpPassThroughStatsLegacyRequest parent) { return parent.Target; }
        public override void SetValue(GetOltLacpPassThroughStatsLegacyRequest parent, PortLabel value) { parent.Target = value; }
        public override PortLabel GetValue(GetOltLacpPassThroughStatsLegacyResponse parent) { return parent.Target; }
        public override void SetValue(GetOltLacpPassThroughStatsLegacyResponse parent, PortLabel value) { parent.Target = value; }
    }

    /// <summary>
    /// This descriptor is bound only to the request type, so it has no response accessors.
    /// </summary>
    internal class GetOltLacpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor : FieldDescriptor<System.Boolean, GetOltLacpPassThroughStatsLegacyRequest>
    {
        public GetOltLacpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor() : base("ResetOnRead", "Reset On Read", "Set to reset stats after read") { }

        public override System.Boolean GetValue(GetOltLacpPassThroughStatsLegacyRequest parent) { return parent.ResetOnRead; }
        public override void SetValue(GetOltLacpPassThroughStatsLegacyRequest parent, System.Boolean value) { parent.ResetOnRead = value; }
    }

    /// <summary>
    /// This descriptor is bound only to the response type. It gets and sets the whole
    /// PassThroughStatsParams object rather than its individual members.
    /// </summary>
    internal class GetOltLacpPassThroughStatsLegacy_Response_ParamFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams, GetOltLacpPassThroughStatsLegacyResponse>
    {
        public GetOltLacpPassThroughStatsLegacy_Response_ParamFieldDescriptor() : base("Param", "Param", "LACP statistics body") { }

        public override Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams GetValue(GetOltLacpPassThroughStatsLegacyResponse parent) { return parent.Param; }
        public override void SetValue(GetOltLacpPassThroughStatsLegacyResponse parent, Ixnedex.Host.Messages.Tip.Structures.PassThroughStatsParams value) { parent.Param = value; }
    }
}
