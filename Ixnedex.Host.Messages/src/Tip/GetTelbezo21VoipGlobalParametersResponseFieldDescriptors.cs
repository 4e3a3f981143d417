/*
 * Describes each field of GetTelbezo21VoipGlobalParametersResponseBase to the framework, so
 * generic code can read and write those fields without knowing the response type. Each descriptor
 * passes a property name and two display labels to FieldDescriptor, and reads or writes that
 * property on a parent passed in. The enum descriptors also report a default value. The two
 * byte-list descriptors report fixed list bounds, and the numeric descriptors add nothing beyond
 * get and set.
 */
using System;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the PPPoE mode enum. Its default, Auto, is the same value
    /// Telbezo21VoipGlobalParametersUtil starts with.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor : FieldDescriptor<TelbezoPppoeMode, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        /// <summary>
        /// The first argument matches the property name exactly; the next two are the display
        /// strings.
        /// </summary>
        public GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor()
            : base("PppoeMode", "PPPoE Mode", "PPPoE Mode")
        {

        }
        public override bool HasDefaultValue { get { return true; } }
        /// <summary>
        /// Returned only because HasDefaultValue reports true.
        /// </summary>
        public override TelbezoPppoeMode DefaultValue { get { return TelbezoPppoeMode.Auto; } }

        public override TelbezoPppoeMode GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.PppoeMode;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, TelbezoPppoeMode value)
        {
            parent.PppoeMode = value;
        }
    }
    /// <summary>
    /// Descriptor for the PPPoE username, stored as a bounded byte list rather than a string.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor()
            : base("PppoeUsername", "PPPoE Username", "PPPoE Username")
        {

        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 32, so the list has a fixed length of 32 bytes. These
            // are the same bounds the utility class creates and requires in its setter.
            return new ListFieldInfo<byte>(32, 32);
        }

        /// <summary>
        /// Returns the parent's list object itself, not a copy, so callers that modify it change
        /// the parent.
        /// </summary>
        public override BoundedList<byte> GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.PppoeUsername;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, BoundedList<byte> value)
        {
            parent.PppoeUsername = value;
        }
    }
    /// <summary>
    /// Descriptor for the PPPoE password, with the same 32-byte fixed-list shape as the username.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor()
            : base("PppoePassword", "PPPoE Password", "PPPoE Password")
        {

        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Fixed at 32 entries, the same as the username list.
            return new ListFieldInfo<byte>(32, 32);
        }

        public override BoundedList<byte> GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.PppoePassword;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, BoundedList<byte> value)
        {
            parent.PppoePassword = value;
        }
    }
    /// <summary>
    /// Descriptor for the voice tagging mode enum.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor : FieldDescriptor<Telbezo21VoiceTaggingMode, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor()
            : base("TaggingMode", "Tagging Mode", "Tagging Mode")
        {

        }
        public override bool HasDefaultValue { get { return true; } }
        /// <summary>
        /// Tag is also the utility class's initial tagging mode.
        /// </summary>
        public override Telbezo21VoiceTaggingMode DefaultValue { get { return Telbezo21VoiceTaggingMode.Tag; } }

        public override Telbezo21VoiceTaggingMode GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.TaggingMode;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, Telbezo21VoiceTaggingMode value)
        {
            parent.TaggingMode = value;
        }
    }
    /// <summary>
    /// Descriptor for the customer VLAN as a 16-bit unsigned value. It does not override
    /// HasDefaultValue, so whatever the base class reports applies.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor()
            : base("VoiceCvlan", "Voice CVLAN", "Voice CVLAN")
        {

        }
        
        public override UInt16 GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.VoiceCvlan;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, UInt16 value)
        {
            // Assigns through the parent's property, so any validation or change notification is
            // the parent's.
            parent.VoiceCvlan = value;
        }
    }
    /// <summary>
    /// Descriptor for the service VLAN, with the same shape as the customer VLAN descriptor.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor()
            : base("VoiceSvlan", "Voice SVLAN", "Voice SVLAN")
        {

        }
        
        public override UInt16 GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.VoiceSvlan;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, UInt16 value)
        {
            parent.VoiceSvlan = value;
        }
    }
    /// <summary>
    /// Descriptor for the voice priority, held as a single byte with no default override.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor : FieldDescriptor<byte, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor()
            : base("VoicePri", "Voice Priority", "Voice Priority")
        {

        }
        
        public override byte GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.VoicePri;
        }
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, byte value)
        {
            // Stores the whole byte; no range is enforced here.
            parent.VoicePri = value;
        }
    }
}
