/*
 * Lets the framework read and write the Byte UpCos of a 0x7D response by name. There are no
 * request overloads, so this field exists only on the response side.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Field Descriptor for UpCos
    /// </summary>
    internal class GetPriorityVlan_Response_UpCosFieldDescriptor : FieldDescriptor<Byte, GetPriorityVlanResponseBase>
    {
        #region Constructors

        public GetPriorityVlan_Response_UpCosFieldDescriptor()
            : base( "UpCos", "Up Cos", "Upstream COS" )
        {
        }

        #endregion //Constructors

        #region Get/Set Field Functions

        public override Byte GetValue( GetPriorityVlanResponseBase parent )
        {
            return parent.UpCos;
        }

        /// <summary>
        /// Writes straight to the property with no range check, so any Byte from 0 to 255 is
        /// accepted here.
        /// </summary>
        public override void SetValue( GetPriorityVlanResponseBase parent, Byte value )
        {
            parent.UpCos = value;
        }

        #endregion
    }
}
