using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuMinMaxPri structure descriptor
    /// </summary>
    class OnuMinMaxPriDescriptor : StructureDescriptor<OnuMinMaxPri>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuMinMaxPriDescriptor()
            : base("OnuMinMaxPri", "ONU Min Max Pri", "Minimum and maxmimum priority levels", Categories.PortManagement, null)
        {
        }
        #endregion
        
        #region GetFields member
        /// <summary>
        /// Gets a collection of all the fields and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here sets the order in which tools show the fields; it follows the pack
            // order.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetFields components
                new OnuMinMaxPri_MinPriFieldDescriptor(),
                new OnuMinMaxPri_MaxPriFieldDescriptor()
                #endregion
            };

            return fields;
        }
        #endregion

    }

    #region Fields
    #region Field MinPri
    /// <summary>
    /// Field descriptor MinPri for the OnuMinMaxPri structure.
    /// </summary>
    class OnuMinMaxPri_MinPriFieldDescriptor : FieldDescriptor<byte, OnuMinMaxPri>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuMinMaxPri_MinPriFieldDescriptor()
            : base("MinPri", "Min Pri", "Minimum priority")
        {
        }
        #endregion

        #region GetValue(...)
        /// <summary>
        /// Gets the value of the field from the specified parent instance.
        /// </summary>
        /// <param name="parent">The parent message instance.</param>
        /// <returns>
        /// The value of the field.
        /// </returns>
        public override byte GetValue(OnuMinMaxPri parent)
        {
            // Reads the field directly; the parent must not be null.
            return parent.MinPri;
        }
        #endregion

        #region SetValue(...)
        /// <summary>
        /// Sets the value of the field in the specified parent instance.
        /// </summary>
        /// <param name="parent">The parent message instance.</param>
        /// <param name="value">The value to be set into the parent.</param>
        public override void SetValue(OnuMinMaxPri parent, byte value)
        {
            // Goes through the property setter, so a change notification is raised only when the
            // value actually changes.
            parent.MinPri = value;
        }
        #endregion
    }
    #endregion

    #region Field MaxPri
    /// <summary>
    /// Field descriptor MaxPri for the OnuMinMaxPri structure.
    /// </summary>
    class OnuMinMaxPri_MaxPriFieldDescriptor : FieldDescriptor<byte, OnuMinMaxPri>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuMinMaxPri_MaxPriFieldDescriptor()
            : base("MaxPri", "Max Pri", "Maximum priority")
        {
        }
        #endregion

        #region GetValue(...)
        /// <summary>
        /// Gets the value of the field from the specified parent instance.
        /// </summary>
        /// <param name="parent">The parent message instance.</param>
        /// <returns>
        /// The value of the field.
        /// </returns>
        public override byte GetValue(OnuMinMaxPri parent)
        {
            return parent.MaxPri;
        }
        #endregion

        #region SetValue(...)
        /// <summary>
        /// Sets the value of the field in the specified parent instance.
        /// </summary>
        /// <param name="parent">The parent message instance.</param>
        /// <param name="value">The value to be set into the parent.</param>
        public override void SetValue(OnuMinMaxPri parent, byte value)
        {
            parent.MaxPri = value;
        }
        #endregion
    }
    #endregion

    #endregion
}
