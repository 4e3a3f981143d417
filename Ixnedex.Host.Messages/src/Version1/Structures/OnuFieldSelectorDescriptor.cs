using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuFieldSelector structure descriptor
    /// </summary>
    class OnuFieldSelectorDescriptor : StructureDescriptor<OnuFieldSelector>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuFieldSelectorDescriptor()
            : base("OnuFieldSelector", "ONU Field Selector", "Single ONU field selector", Categories.OnuManagement, null)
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
            // These five descriptors must stay in step with the properties; only RefCount's
            // descriptor appears in this file.
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                #region GetFields components
                new OnuFieldSelector_RefCountFieldDescriptor(),
                new OnuFieldSelector_LayerSelectFieldDescriptor(),
                new OnuFieldSelector_DwordOffsetFieldDescriptor(),
                new OnuFieldSelector_LsbFieldDescriptor(),
                new OnuFieldSelector_BitWidthFieldDescriptor()
                #endregion
            };

            return fields;
        }
        #endregion

    }

    #region Fields
    #region Field RefCount
    /// <summary>
    /// Field descriptor RefCount for the OnuFieldSelector structure.
    /// </summary>
    class OnuFieldSelector_RefCountFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuFieldSelector_RefCountFieldDescriptor()
            : base("RefCount", "Ref Count", "Reference count")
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
        public override byte GetValue(OnuFieldSelector parent)
        {
            // Reads the property directly; the parent must not be null.
            return parent.RefCount;
        }
        #endregion

        #region SetValue(...)
        /// <summary>
        /// Sets the value of the field in the specified parent instance.
        /// </summary>
        /// <param name="parent">The parent message instance.</param>
        /// <param name="value">The value to be set into the parent.</param>
        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            // Goes through the setter, so a PropertyChanged event fires only when the value
            // differs.
            parent.RefCount = value;
        }
        #endregion
    }
    #endregion

    #endregion
}
