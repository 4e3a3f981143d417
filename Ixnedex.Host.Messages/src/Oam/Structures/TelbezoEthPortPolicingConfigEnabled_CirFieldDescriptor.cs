/*
 * Gives the framework named get and set access to the Cir value of an enabled policing
 * configuration.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal class TelbezoEthPortPolicingConfigEnabled_CirFieldDescriptor : FieldDescriptor<UInt24, TelbezoEthPortPolicingConfigEnabled>
    {
        #region Constructors

        /// <summary>
        /// The display name differs from the field name only in letter case.
        /// </summary>
        public TelbezoEthPortPolicingConfigEnabled_CirFieldDescriptor()
            : base("Cir",
            "CIR",
            "")
        {
        }

        #endregion

        #region Methods

        public override UInt24 GetValue(TelbezoEthPortPolicingConfigEnabled parent)
        {
            return parent.Cir;
        }

        /// <summary>
        /// Assigning through the property skips the change event when the value is unchanged.
        /// </summary>
        public override void SetValue(TelbezoEthPortPolicingConfigEnabled parent, UInt24 value)
        {
            parent.Cir = value;
        }

        #endregion
    }
}
