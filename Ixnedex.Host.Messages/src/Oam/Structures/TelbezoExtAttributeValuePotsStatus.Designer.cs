using Utilities;
using System.Xml.Serialization;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Field Descriptors

    internal class TelbezoExtAttributeValuePotsStatus_IadPortStatusFieldDescriptor : FieldDescriptor<TelbezoIadPortStatus, TelbezoExtAttributeValuePotsStatus>
    {
        public TelbezoExtAttributeValuePotsStatus_IadPortStatusFieldDescriptor()
            : base("IadPortStatus", "IAD Port Status", "TELBEZO IAD Port Status")
        { }

        public override TelbezoIadPortStatus GetValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.IadPortStatus; } 
        public override void SetValue(TelbezoExtAttributeValuePotsStatus parent, TelbezoIadPortStatus value)
        { parent.IadPortStatus = value; } 
        public override bool GetHasValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.HasIadPortStatus; } 
    }

    internal class TelbezoExtAttributeValuePotsStatus_IadPortServiceStateFieldDescriptor : FieldDescriptor<TelbezoIadPortServiceState, TelbezoExtAttributeValuePotsStatus>
    {
        public TelbezoExtAttributeValuePotsStatus_IadPortServiceStateFieldDescriptor()
            : base("IadPortServiceState", "IAD Port Service State", "TELBEZO IAD Port Service State")
        { }

        public override TelbezoIadPortServiceState GetValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.IadPortServiceState; } 
        public override void SetValue(TelbezoExtAttributeValuePotsStatus parent, TelbezoIadPortServiceState value)
        { parent.IadPortServiceState = value; } 
        public override bool GetHasValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.HasIadPortServiceState; } 
    }

    internal class TelbezoExtAttributeValuePotsStatus_IadPortCodecModeFieldDescriptor : FieldDescriptor<TelbezoIadPortCodecMode, TelbezoExtAttributeValuePotsStatus>
    {
        public TelbezoExtAttributeValuePotsStatus_IadPortCodecModeFieldDescriptor()
            : base("IadPortCodecMode", "IAD Port Codec Mode", "TELBEZO IAD Port Codec Mode")
        { }

        public override TelbezoIadPortCodecMode GetValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.IadPortCodecMode; } 
        public override void SetValue(TelbezoExtAttributeValuePotsStatus parent, TelbezoIadPortCodecMode value)
        { parent.IadPortCodecMode = value; } 
        public override bool GetHasValue(TelbezoExtAttributeValuePotsStatus parent)
        { return parent.HasIadPortCodecMode; } 
    }

    #endregion
}
