/*
 * Exposes the Link MAC address to the framework's generic field handling for message 0x7D. Unlike
 * the response-only descriptors, it has a getter and a setter for both the request base and the
 * response base, because Link is the ID field present on both sides.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Field Descriptor for Link
    /// </summary>
    internal class GetPriorityVlan_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, GetPriorityVlanRequestBase, GetPriorityVlanResponseBase>
    {
        #region Constructors

        public GetPriorityVlan_IDField_LinkFieldDescriptor()
            : base( "Link", "Link", "Link" )
        {
        }

        #endregion //Constructors

        #region Get/Set Field Functions

        /// <summary>
        /// Each overload reads or writes the property directly, with no copy and no null check.
        /// </summary>
        public override MacAddress GetValue( GetPriorityVlanRequestBase parent )
        {
            return parent.Link;
        }

        public override void SetValue( GetPriorityVlanRequestBase parent, MacAddress value )
        {
            parent.Link = value;
        }

        public override MacAddress GetValue( GetPriorityVlanResponseBase parent )
        {
            return parent.Link;
        }

        public override void SetValue( GetPriorityVlanResponseBase parent, MacAddress value )
        {
            parent.Link = value;
        }

        #endregion
    }
}
