using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes the Config member of TelbezoExtAttributeValueEthPortPolicing to the field editor;
    /// presence is taken from HasConfig rather than from a null check.
    /// </summary>
    internal class TelbezoExtAttributeValueEthPortPolicing_ConfigFieldDescriptor : FieldDescriptor<TelbezoEthPortPolicingConfigBase,
        TelbezoExtAttributeValueEthPortPolicing>
    {
        public TelbezoExtAttributeValueEthPortPolicing_ConfigFieldDescriptor() :
            base("Config", "Config", "") { }

        public override TelbezoEthPortPolicingConfigBase GetValue(TelbezoExtAttributeValueEthPortPolicing parent)
        {
            return parent.Config;
        }

        public override void SetValue(TelbezoExtAttributeValueEthPortPolicing parent, TelbezoEthPortPolicingConfigBase value)
        {
            parent.Config = value;
        }

        /// <summary>
        /// Editors use this to decide whether Config is shown as present, so it mirrors the
        /// parent's own HasConfig rule.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueEthPortPolicing parent)
        {
            return parent.HasConfig;
        }
    }
}
