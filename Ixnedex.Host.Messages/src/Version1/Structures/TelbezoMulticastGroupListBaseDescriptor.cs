namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    
    
    /// <summary>
    /// Automatically generated fields from xml.
    /// </summary>
    internal class TelbezoMulticastGroupListBase_LblTypeFieldDescriptor : 
        FieldDescriptor<TelbezoMulticastLabelType, TelbezoMulticastGroupListBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoMulticastGroupListBase_LblTypeFieldDescriptor"/> class.
        /// </summary>
        public TelbezoMulticastGroupListBase_LblTypeFieldDescriptor() : 
                base("LblType", "Lbl Type", "The type of this multicast labels")
        {
        }
        
        /// <summary>
        /// Access the value in the instance given
        /// </summary>
        /// <param name="parent">The message part instance to use</param>
        /// <returns>The target value in the message part</returns>
        public override TelbezoMulticastLabelType GetValue(TelbezoMulticastGroupListBase parent)
        {
            // LblType is the classifier that chooses which sub-structure a list unpacks as.
            return parent.LblType;
        }
        
        /// <summary>
        /// Change the value in the instance given
        /// </summary>
        /// <param name="parent">The message part instance to modify</param>
        /// <param name="value">The new value</param>
        public override void SetValue(TelbezoMulticastGroupListBase parent, TelbezoMulticastLabelType value)
        {
            parent.LblType = value;
        }
    }
    
    /// <summary>
    /// Automatically generated classified structure descriptor class from xml.
    /// </summary>
    /// <remarks>
    /// Describes the TelbezoMulticastGroupListBase structure.
    /// </remarks>
    internal class TelbezoMulticastGroupListBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastGroupListBase, TelbezoMulticastLabelType>
    {
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="TelbezoMulticastGroupListBaseDescriptor"/> class.
        /// </summary>
        public TelbezoMulticastGroupListBaseDescriptor() : 
                base("TelbezoMulticastGroupListBase", "Telbezo Multicast Group List Base", "Base class for holding lists of similar multicast labels", Categories.Telbezo, null, new TelbezoMulticastGroupListBase_LblTypeFieldDescriptor())
        {
        }
        
        /// <summary>
        /// LblType is the only field shared by every multicast group list variant.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                    new TelbezoMulticastGroupListBase_LblTypeFieldDescriptor()};
        }
        
        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures()
        {
            // The first entry has no label value and acts as the fallback type for labels not
            // mapped below.
            return new SubStructureDescriptor<TelbezoMulticastLabelType>[] {
                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListUnknown)),
                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDa), TelbezoMulticastLabelType.IdDa),
                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaVid), TelbezoMulticastLabelType.IdDaVid),
                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupListDaSa), TelbezoMulticastLabelType.IdDaSa)};
        }
    }
}
