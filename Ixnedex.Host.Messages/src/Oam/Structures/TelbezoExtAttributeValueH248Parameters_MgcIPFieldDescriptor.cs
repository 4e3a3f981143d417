using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor for TelbezoExtAttributeValueH248Parameters's MgcIP field.
    /// </summary>
    class TelbezoExtAttributeValueH248Parameters_MgcIPFieldDescriptor : FieldDescriptor<IpAddress, TelbezoExtAttributeValueH248Parameters>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248Parameters_MgcIPFieldDescriptor()
            : base("MgcIP", "MGC IP Address", "Activate softswitch platform IP address")
        { }

        #endregion

        #region IMessageFieldDescriptor_Specific<IpAddress,TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Gets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to GetValue from</param>
        public override IpAddress GetValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            // Returns the parent's live IpAddress object rather than a copy.
            return parent.MgcIP;
        }

        /// <summary>
        /// Sets the value for this field within the specified parent
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        /// <param name="value">Value to assign to field</param>
        public override void SetValue(TelbezoExtAttributeValueH248Parameters parent, IpAddress value)
        {
            // A null value makes the parent's setter throw ArgumentNullException.
            parent.MgcIP = value;
        }

        /// <summary>
        /// Returns whether or not a valid value exists
        /// </summary>
        /// <param name="parent">Parent object to SetValue into</param>
        public override bool GetHasValue(TelbezoExtAttributeValueH248Parameters parent)
        {
            return parent.HasMgcIP;
        }

        #endregion
    }

    #endregion
}
