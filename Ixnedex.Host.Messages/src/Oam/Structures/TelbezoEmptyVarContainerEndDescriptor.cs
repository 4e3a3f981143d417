/*
 * Describes TelbezoEmptyVarContainerEnd to the message framework, listing its single Unknown byte
 * list as an editable field. The field descriptor reads and writes that list through the parent's
 * Unknown property, so the property's null and bounds checks apply to edits made through it.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Structure Descriptor
    /// Structure Descriptor for TelbezoEmptyVarContainerEnd
    internal class TelbezoEmptyVarContainerEndDescriptor : StructureDescriptor<TelbezoEmptyVarContainerEnd>
    {
        #region Constructors
        /// <summary>
        /// A null length-field info is passed because End carries no width field.
        /// </summary>
        public TelbezoEmptyVarContainerEndDescriptor()
            : base("TelbezoEmptyVarContainerEnd", "TELBEZO Empty Var Container End", "", Categories.Misc, null){}
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Unknown is the only field, since End holds nothing else after its branch code.
            return new IFieldDescriptor[]
                {
                    new TelbezoEmptyVarContainerEnd_UnknownFieldDescriptor(),
                };
        }
    }
    #endregion

    #region FIELD DESCRIPTORS
    /// Field Descriptor for Unknown
    internal class TelbezoEmptyVarContainerEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoEmptyVarContainerEnd>
    {
        #region Constructors
        public TelbezoEmptyVarContainerEnd_UnknownFieldDescriptor()
            : base("Unknown", "Unknown"){}
        #endregion
        #region Public Methods
        public override IListFieldInfo GetListInfo()
        {
            // ListFieldInfo is built with all four arguments null.
            return new ListFieldInfo<byte>(null, null, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoEmptyVarContainerEnd parent) 
        {
            return parent.Unknown;
        }
        public override void SetValue(TelbezoEmptyVarContainerEnd parent, BoundedList<byte> value) 
        {
            // Assigning through the property throws when value is null or its MinimumEntries or
            // MaximumEntries differ from the current list; the same reference is ignored without
            // raising PropertyChanged.
            parent.Unknown = value;
        }
        #endregion
    }
    #endregion
}
