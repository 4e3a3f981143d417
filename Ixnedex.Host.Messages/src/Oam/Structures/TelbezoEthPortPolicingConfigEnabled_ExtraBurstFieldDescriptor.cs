/*
 * Gives the framework named get and set access to the ExtraBurst value of an enabled policing
 * configuration.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal class TelbezoEthPortPolicingConfigEnabled_ExtraBurstFieldDescriptor : FieldDescriptor<UInt24, TelbezoEthPortPolicingConfigEnabled>
    {
        #region Constructors

        /// <summary>
        /// The display name splits the field name into two words.
        /// </summary>
        public TelbezoEthPortPolicingConfigEnabled_ExtraBurstFieldDescriptor()
            : base("ExtraBurst",
            "Extra Burst",
            "")
        {
        }

        #endregion

        #region Methods

        public override UInt24 GetValue(TelbezoEthPortPolicingConfigEnabled parent)
        {
            return parent.ExtraBurst;
        }

        /// <summary>
        /// Goes through the ExtraBurst setter, so the parent raises its change event only when the
        /// value really changes.
        /// </summary>
        public override void SetValue(TelbezoEthPortPolicingConfigEnabled parent, UInt24 value)
        {
            parent.ExtraBurst = value;
        }

        #endregion
    }
}
