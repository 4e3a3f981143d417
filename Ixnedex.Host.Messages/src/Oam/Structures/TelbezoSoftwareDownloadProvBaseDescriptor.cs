#region File Name Header
//
// TelbezoSoftwareDownloadProvBaseDescriptor.cs
//
#endregion

#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Message Structure: "TelbezoSoftwareDownloadProvBase"
    #region Class

    #endregion

    #region Descriptor
    /// <summary>
    /// Descriptor for the TELBEZO Software Download Prov Base class/message
    /// </summary>
    internal class TelbezoSoftwareDownloadProvBaseDescriptor : ClassifiedStructureDescriptor<TelbezoSoftwareDownloadProvBase, TelbezoSoftwareDownloadDataType>
    {
        #region Fields
        /// <summary>
        /// Describes the Length field for the framework. The value 3 is added to Length, and
        /// unparsed bytes are taken from the instance.
        /// </summary>
        private class TelbezoSoftwareDownloadProvBaseLengthFieldInfo : ILengthFieldInfo
        {
            /// <inheritdoc/>
            public IFieldDescriptor Field { get { return new TelbezoSoftwareDownloadProvBase_LengthFieldDescriptor(); } }

            /// <inheritdoc/>
            public int Add { get { return 3; } }

            /// <inheritdoc/>
            public LengthFieldOptions Options { get { return default(LengthFieldOptions); } }

            /// <inheritdoc/>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Assumes the parent is always a TelbezoSoftwareDownloadProvBase; any other type makes
                // the cast throw.
                return ((TelbezoSoftwareDownloadProvBase)parent).GetUnparsedBytes();
            }
        }

        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoSoftwareDownloadProvBaseDescriptor() : base("TelbezoSoftwareDownloadProvBase", "TELBEZO Software Download Prov Base", "", Categories.Misc, new TelbezoSoftwareDownloadProvBaseLengthFieldInfo(), new TelbezoSoftwareDownloadProvBase_DataTypeFieldDescriptor()) { }
        #endregion

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            // On the wire: data type, then length, then TID. Length is listed but has no setter,
            // so tools cannot edit it.
            return new IFieldDescriptor[]
            {
                new TelbezoSoftwareDownloadProvBase_DataTypeFieldDescriptor(),
                new TelbezoSoftwareDownloadProvBase_LengthFieldDescriptor(),
                new TelbezoSoftwareDownloadProvBase_TidFieldDescriptor()
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<SubStructureDescriptor<TelbezoSoftwareDownloadDataType>> GetSubStructures()
        {
            // Only data type 0x01 has a specific layout; every other code goes to the Unknown
            // type.
            return new SubStructureDescriptor<TelbezoSoftwareDownloadDataType>[]
            {
                new SubStructureDescriptor<TelbezoSoftwareDownloadDataType>(typeof(TelbezoSoftwareDownloadProvUnknown)),
                
                new SubStructureDescriptor<TelbezoSoftwareDownloadDataType>(typeof(TelbezoSoftwareDownloadProvTftp), (TelbezoSoftwareDownloadDataType)0x01)
            };
        }
    }
    #endregion

    #region DATA_TYPE
    /// <summary>
    /// Field Descriptor for DataType field of TelbezoSoftwareDownloadProvBase class.
    /// </summary>
    internal class TelbezoSoftwareDownloadProvBase_DataTypeFieldDescriptor : FieldDescriptor<TelbezoSoftwareDownloadDataType, TelbezoSoftwareDownloadProvBase>
    {
        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoSoftwareDownloadProvBase_DataTypeFieldDescriptor() : base("DataType", "Data Type", "") { }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the DataType field from the TelbezoSoftwareDownloadProvBase class.
        /// </summary>
        /// <param name="parent">The class being extracted from.</param>
        /// <returns>The property value.</returns>
        public override TelbezoSoftwareDownloadDataType GetValue(TelbezoSoftwareDownloadProvBase parent) { return parent.DataType; }

        /// <summary>
        /// Sets the DataType field in the TelbezoSoftwareDownloadProvBase class.
        /// </summary>
        /// <param name="parent">The class being set.</param>
        /// <param name="value">The property value to apply.</param>
        public override void SetValue(TelbezoSoftwareDownloadProvBase parent, TelbezoSoftwareDownloadDataType value) { parent.DataType = value; }
        #endregion operators
    }
    #endregion
    #region LENGTH
    /// <summary>
    /// Field Descriptor for Length field of TelbezoSoftwareDownloadProvBase class.
    /// </summary>
    internal class TelbezoSoftwareDownloadProvBase_LengthFieldDescriptor : FieldDescriptor<UInt16, TelbezoSoftwareDownloadProvBase>
    {
        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoSoftwareDownloadProvBase_LengthFieldDescriptor() : base("Length", "Length", "") { }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the Length field from the TelbezoSoftwareDownloadProvBase class.
        /// </summary>
        /// <param name="parent">The class being extracted from.</param>
        /// <returns>The property value.</returns>
        public override UInt16 GetValue(TelbezoSoftwareDownloadProvBase parent) { return parent.Length; }
        #endregion operators

        /// <inheritdoc/>
        public override bool CanSetValue { get { return false; } }
    }
    #endregion
    #region TID
    /// <summary>
    /// Field Descriptor for Tid field of TelbezoSoftwareDownloadProvBase class.
    /// </summary>
    internal class TelbezoSoftwareDownloadProvBase_TidFieldDescriptor : FieldDescriptor<UInt16, TelbezoSoftwareDownloadProvBase>
    {
        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoSoftwareDownloadProvBase_TidFieldDescriptor() : base("Tid", "TID", "") { }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the Tid field from the TelbezoSoftwareDownloadProvBase class.
        /// </summary>
        /// <param name="parent">The class being extracted from.</param>
        /// <returns>The property value.</returns>
        public override UInt16 GetValue(TelbezoSoftwareDownloadProvBase parent) { return parent.Tid; }

        /// <summary>
        /// Sets the Tid field in the TelbezoSoftwareDownloadProvBase class.
        /// </summary>
        /// <param name="parent">The class being set.</param>
        /// <param name="value">The property value to apply.</param>
        public override void SetValue(TelbezoSoftwareDownloadProvBase parent, UInt16 value) { parent.Tid = value; }
        #endregion operators
    }
    #endregion
    #endregion
}
