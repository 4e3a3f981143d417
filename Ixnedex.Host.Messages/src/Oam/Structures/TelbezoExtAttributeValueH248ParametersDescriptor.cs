/*
 * Describes the H.248 parameter structure to the message framework. A nested length-field info
 * points at the Width field and returns the structure's unparsed bytes, and GetFields lists the
 * field descriptors. The list puts Width first, then the eleven fields in the order that Pack
 * writes them and UnpackClassifiedFields reads them.
 */
using System;
using System.Collections.Generic;


using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class Declaration

    /// <summary>
    /// Descriptor class for TelbezoExtAttributeValueH248Parameters message
    /// </summary>
    class TelbezoExtAttributeValueH248ParametersDescriptor : StructureDescriptor<TelbezoExtAttributeValueH248Parameters>
    {
        #region LengthFieldInfo

        /// <summary>
        /// Represents information about the length field for the specified structure
        /// </summary>
        class TelbezoExtAttributeValueH248ParametersLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            /// <summary>
            /// A new Width descriptor is built on each access. That descriptor's CanSetValue is
            /// false, because Width is derived from the fields.
            /// </summary>
            public IFieldDescriptor Field
            {
                get { return new TelbezoExtAttributeValueH248Parameters_WidthFieldDescriptor(); }
            }

            /// <summary>
            /// Returns 0; Width already covers every byte after the width byte, known fields and
            /// unparsed bytes alike.
            /// </summary>
            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.IncludesWidthFieldFlag; }
            }

            /// <summary>
            /// The cast throws InvalidCastException if parent is another type. The list returned is
            /// the one stored by the last unpack, or the initial empty read-only list.
            /// </summary>
            public IList<byte> GetUnparsedBytes (object parent) 
                { return ((TelbezoExtAttributeValueH248Parameters)parent).GetUnparsedBytes(); }

            #endregion
        }

        #endregion



        #region Constructors

        /// <summary>
        /// Parameterless Constructor
        /// </summary>
        public TelbezoExtAttributeValueH248ParametersDescriptor()
            : base("TelbezoExtAttributeValueH248Parameters", "TELBEZO Ext Attribute Value H.248 Parameters","", 
            Categories.Misc,
            new TelbezoExtAttributeValueH248ParametersLengthFieldInfo())
        { }

        #endregion

        #region IStructureDescriptor_Specific<TelbezoExtAttributeValueH248Parameters> Members

        /// <summary>
        /// Returns the fields of the structure
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // This order must stay in step with Pack and UnpackClassifiedFields, since nothing on
            // the wire tags the fields. Each call creates a new array and new descriptors.
            return new IFieldDescriptor[] {
                        new TelbezoExtAttributeValueH248Parameters_WidthFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_MGPortNumberFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_MgcIPFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_MgcComPortFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_BackupMgcIPFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_BackupMgcComPortFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_UseActiveMgcFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_RegModeFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_MidFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_HeartbeatModeFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_HeartbeatCycleFieldDescriptor()
                        , new TelbezoExtAttributeValueH248Parameters_HeartbeatCountFieldDescriptor()
                        };
        }

        #endregion
    }

    #endregion
}
