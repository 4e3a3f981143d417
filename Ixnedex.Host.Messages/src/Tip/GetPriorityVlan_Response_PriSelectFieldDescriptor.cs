/*
 * Lets the framework read and write the PriSelect value of a 0x7D response by name. There are no
 * request overloads, so this field exists only on the response side.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Field Descriptor for PriSelect
    /// </summary>
    internal class GetPriorityVlan_Response_PriSelectFieldDescriptor : FieldDescriptor<PriSelect, GetPriorityVlanResponseBase>
    {
        #region Constructors

        public GetPriorityVlan_Response_PriSelectFieldDescriptor()
            : base( "PriSelect", "Pri Select", "Priority select" )
        {
        }

        #endregion //Constructors

        #region Get/Set Field Functions

        public override PriSelect GetValue( GetPriorityVlanResponseBase parent )
        {
            return parent.PriSelect;
        }

        /// <summary>
        /// The value is stored exactly as given, with no validation in this descriptor.
        /// </summary>
        public override void SetValue( GetPriorityVlanResponseBase parent, PriSelect value )
        {
            parent.PriSelect = value;
        }

        #endregion
    }
}
