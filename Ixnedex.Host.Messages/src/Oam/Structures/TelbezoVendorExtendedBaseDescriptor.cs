#region File Name Header
//
// TelbezoVendorExtendedBaseDescriptor.cs
//
#endregion

#region Using Directives
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Descriptor
    /// <summary>
    /// Descriptor for the TELBEZO Vendor Extended Base class/message
    /// </summary>
    internal class TelbezoVendorExtendedBaseDescriptor : ClassifiedStructureDescriptor<TelbezoVendorExtendedBase, TelbezoOpCode>
    {
        #region Fields
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoVendorExtendedBaseDescriptor() : base("TelbezoVendorExtendedBase", "TELBEZO Vendor Extended Base", "", Categories.Misc, null, new TelbezoVendorExtendedBase_OpFieldDescriptor()) { }
        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // Op is the only common field and also the classifier handed to the base constructor.
            return new IFieldDescriptor[]
            {
                new TelbezoVendorExtendedBase_OpFieldDescriptor()
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<SubStructureDescriptor<TelbezoOpCode>> GetSubStructures()
        {
            // Maps each op code to the type that unpacks it. The entry with no code is used for
            // codes not listed. The codes are not in ascending order, so a new entry can go
            // anywhere in the list but must not reuse a code.
            return new SubStructureDescriptor<TelbezoOpCode>[]
            {
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedUnknown)),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedGetRequest), (TelbezoOpCode)0x01),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedGetResponse), (TelbezoOpCode)0x02),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedSetRequest), (TelbezoOpCode)0x03),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedSetResponse), (TelbezoOpCode)0x04),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedSoftwareDownload), (TelbezoOpCode)0x06),
                
                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedOnuAuthentication), (TelbezoOpCode)0x05),

                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedChurning), (TelbezoOpCode)0x09),

                new SubStructureDescriptor<TelbezoOpCode>(typeof(TelbezoVendorExtendedDba), (TelbezoOpCode)0x0A)
            };
        }
    }
    #endregion

    #region OP
    /// <summary>
    /// Field Descriptor for Op field of TelbezoVendorExtendedBase class.
    /// </summary>
    internal class TelbezoVendorExtendedBase_OpFieldDescriptor : FieldDescriptor<TelbezoOpCode, TelbezoVendorExtendedBase>
    {
        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVendorExtendedBase_OpFieldDescriptor() : base("Op", "Op", "") { }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the Op field from the TelbezoVendorExtendedBase class.
        /// </summary>
        /// <param name="parent">The class being extracted from.</param>
        /// <returns>The property value.</returns>
        public override TelbezoOpCode GetValue(TelbezoVendorExtendedBase parent) { return parent.Op; }

        /// <summary>
        /// Sets the Op field in the TelbezoVendorExtendedBase class.
        /// </summary>
        /// <param name="parent">The class being set.</param>
        /// <param name="value">The property value to apply.</param>
        public override void SetValue(TelbezoVendorExtendedBase parent, TelbezoOpCode value) { parent.Op = value; }
        #endregion operators
    }
    #endregion
}
