/*
 * Describes the OLT bridging-configuration get message to the message framework. The constructor
 * registers its request and response types with code 79, text labels and the classification
 * category. The two converter lists let a get request become a set response, and a get response
 * become a set request, both tagged 80. Thirteen field descriptors each read and write one
 * property of GetOltBridgingConfigurationResponseBase, so generic code can list and edit response
 * values without knowing the concrete type. GetAllFields and GetResponseFields return the same
 * list, in the order OltBridgingConfigurationUtil packs its settings.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly and is used through
    /// the MessageDescriptor base type.
    /// </summary>
    class GetOltBridgingConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Everything goes to the base constructor in one call: request type, response type, the
        /// code 79, a name, a display name, a description and the category. This descriptor keeps
        /// no state of its own.
        /// </summary>
        public GetOltBridgingConfigurationDescriptor()
            :base(typeof(GetOltBridgingConfigurationRequest),
                  typeof(GetOltBridgingConfigurationResponse),
                  79, "GetOltBridgingConfiguration", "Get OLT Bridging Configuration",
                  "Manage OLT global bridging configuration parameters", Categories.Classification)
        {
        }

        /// <summary>
        /// Builds a fresh one-element array on every read, so callers never share an instance. The
        /// single converter turns a GetOltBridgingConfigurationRequest into a
        /// SetOltBridgingConfigurationResponse through ToSetResponse, under the label and code 80
        /// given here.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]
            {
                new MessageConverter<GetOltBridgingConfigurationRequest, SetOltBridgingConfigurationResponse>(
                    "Set OLT Bridging Configuration Response", 80, ToSetResponse),
            };}
        }

        /// <summary>
        /// Mirrors RequestConverters on the response side: a fresh array on each read, holding one
        /// converter from GetOltBridgingConfigurationResponse to
        /// SetOltBridgingConfigurationRequest. This lets the values carried by a get response be
        /// reused as a set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]
            {
                new MessageConverter<GetOltBridgingConfigurationResponse, SetOltBridgingConfigurationRequest>(
                    "Set OLT Bridging Configuration Request", 80, ToSetRequest),
            };}
        }

        /// <summary>
        /// Passed as a method group to the converter above. The field mapping itself lives in the
        /// request's ToSetResponse, so this descriptor only routes the call.
        /// </summary>
        private static SetOltBridgingConfigurationResponse ToSetResponse(GetOltBridgingConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Counterpart of ToSetResponse. It hands the work to the response's ToSetRequest, so the
        /// mapping is kept out of this descriptor.
        /// </summary>
        private static SetOltBridgingConfigurationRequest ToSetRequest(GetOltBridgingConfigurationResponse source)
        {
            return source.ToSetRequest();
        }
        

        /// <summary>
        /// Creates new descriptor instances on every call. All thirteen target the response:
        /// AgeTimeMs, DownFramesResetAgeTime, NumSharedVlans, the four bridging flags, then
        /// Reserved0 to Reserved5.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor(),
            };
        }

        /// <summary>
        /// Holds the same entries in the same order as GetAllFields, because every field listed
        /// there belongs to the response. Adding or removing a field needs the same edit in both
        /// lists to keep them matching.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor(),
                new GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor(),
            };
        }
    }
    /// <summary>
    /// Exposes AgeTimeMs as an unsigned 32-bit value, so it ranges from 0 to 4,294,967,295 ms. As
    /// in every descriptor here, the first string passed to the base is the exact property name.
    /// </summary>
    class GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor : FieldDescriptor<UInt32, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor()
            : base("AgeTimeMs", "Age Time Ms", "How long before addresses age in ms")
        {
        }
        /// <summary>
        /// Reads the property directly; a null parent throws NullReferenceException.
        /// </summary>
        public override UInt32 GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.AgeTimeMs; }
        /// <summary>
        /// Writes straight to the property with no range check, so any validation or change
        /// notification comes only from the property itself.
        /// </summary>
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, UInt32 value)
        { parent.AgeTimeMs = value; }
    }
    /// <summary>
    /// Boolean descriptor for DownFramesResetAgeTime, built on the same get/set pattern as
    /// AgeTimeMs.
    /// </summary>
    class GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor()
            : base("DownFramesResetAgeTime", "Down Frames Reset Age Time", "Downstream frames reset the ageing timer")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.DownFramesResetAgeTime; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.DownFramesResetAgeTime = value; }
    }
    /// <summary>
    /// The only Byte field, so values run from 0 to 255. Wider numbers must be narrowed before they
    /// reach SetValue.
    /// </summary>
    class GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor : FieldDescriptor<Byte, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor()
            : base("NumSharedVlans", "Num Shared Vlans", "Number of shared/shared VLANs")
        {
        }
        public override Byte GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.NumSharedVlans; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Byte value)
        { parent.NumSharedVlans = value; }
    }
    /// <summary>
    /// AllowSimpleBridge and AllowTaggedOnSimpleBridge are separate descriptors, so each flag can
    /// be read or set without touching the other.
    /// </summary>
    class GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor()
            : base("AllowSimpleBridge", "Allow Simple Bridge", "Allow simple bridging")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.AllowSimpleBridge; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.AllowSimpleBridge = value; }
    }
    /// <summary>
    /// The display label writes the abbreviation in capitals, while the name keeps the property's
    /// casing, MacOverwrite.
    /// </summary>
    class GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor()
            : base("MacOverwrite", "MAC Overwrite", "Mac learning overwrite")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.MacOverwrite; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.MacOverwrite = value; }
    }
    /// <summary>
    /// Boolean descriptor for DiscardUnlearned, the third of the four bridging flags that follow
    /// NumSharedVlans.
    /// </summary>
    class GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor()
            : base("DiscardUnlearned", "Discard Unlearned", "Discard unlearned MAC")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.DiscardUnlearned; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.DiscardUnlearned = value; }
    }
    /// <summary>
    /// The last descriptor that is not reserved; the six that follow share its Boolean form.
    /// </summary>
    class GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor()
            : base("AllowTaggedOnSimpleBridge", "Allow Tagged On Simple Bridge", "Allow VLAN tagged frames on simple bridge")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.AllowTaggedOnSimpleBridge; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.AllowTaggedOnSimpleBridge = value; }
    }
    /// <summary>
    /// Reserved0 through Reserved5 differ only in the property they touch. SetValue stores whatever
    /// Boolean it is given; zero is mentioned only in the help text.
    /// </summary>
    class GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor()
            : base("Reserved0", "Reserved0", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved0; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved0 = value; }
    }
    class GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor()
            : base("Reserved1", "Reserved1", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved1; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved1 = value; }
    }
    class GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor()
            : base("Reserved2", "Reserved2", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved2; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved2 = value; }
    }
    class GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor()
            : base("Reserved3", "Reserved3", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved3; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved3 = value; }
    }
    class GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor()
            : base("Reserved4", "Reserved4", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved4; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved4 = value; }
    }
    /// <summary>
    /// The final entry in both field lists; a new field added after it belongs in GetAllFields and
    /// GetResponseFields alike.
    /// </summary>
    class GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor : FieldDescriptor<Boolean, GetOltBridgingConfigurationResponseBase>
    {
        public GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor()
            : base("Reserved5", "Reserved5", "Reserved set to zero")
        {
        }
        public override Boolean GetValue(GetOltBridgingConfigurationResponseBase parent)
        { return parent.Reserved5; }
        public override void SetValue(GetOltBridgingConfigurationResponseBase parent, Boolean value)
        { parent.Reserved5 = value; }
    }
}
