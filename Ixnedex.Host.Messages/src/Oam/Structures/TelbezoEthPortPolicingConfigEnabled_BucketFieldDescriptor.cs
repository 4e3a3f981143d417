/*
 * Gives the framework named get and set access to the Bucket value of an enabled policing
 * configuration.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    internal class TelbezoEthPortPolicingConfigEnabled_BucketFieldDescriptor : FieldDescriptor<UInt24, TelbezoEthPortPolicingConfigEnabled>
    {
        #region Constructors

        /// <summary>
        /// The field name and the display name are both Bucket, and the description is empty.
        /// </summary>
        public TelbezoEthPortPolicingConfigEnabled_BucketFieldDescriptor()
            : base("Bucket",
            "Bucket",
            "")
        {
        }

        #endregion

        #region Methods

        public override UInt24 GetValue(TelbezoEthPortPolicingConfigEnabled parent)
        {
            return parent.Bucket;
        }

        /// <summary>
        /// Writes through the property, so an unchanged value raises no change event.
        /// </summary>
        public override void SetValue(TelbezoEthPortPolicingConfigEnabled parent, UInt24 value)
        {
            parent.Bucket = value;
        }

        #endregion
    }
}
