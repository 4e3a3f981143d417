/*
 * Describes the enabled policing configuration to the message framework, listing its three 24-bit
 * fields.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal class TelbezoEthPortPolicingConfigEnabledDescriptor : StructureDescriptor<TelbezoEthPortPolicingConfigEnabled>
    {
        #region Constructors

        /// <summary>
        /// Passes null length field info and an empty description, and places the structure under
        /// Categories.Misc.
        /// </summary>
        public TelbezoEthPortPolicingConfigEnabledDescriptor()
            : base("TelbezoEthPortPolicingConfigEnabled",
                "TELBEZO Eth Port Policing Config Enabled",
                "",
                Categories.Misc,
                null)
        {
        }

        #endregion

        #region Methods

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the order Pack writes them: Cir, Bucket, ExtraBurst.
            return new IFieldDescriptor[]
            {
                new TelbezoEthPortPolicingConfigEnabled_CirFieldDescriptor(),
                new TelbezoEthPortPolicingConfigEnabled_BucketFieldDescriptor(),
                new TelbezoEthPortPolicingConfigEnabled_ExtraBurstFieldDescriptor(),
            };
        }

        #endregion
    }
}
