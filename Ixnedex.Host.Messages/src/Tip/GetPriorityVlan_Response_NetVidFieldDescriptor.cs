/*
 * Lets the framework read and write the UInt16 NetVid of a 0x7D response by name. There are no
 * request overloads, so this field exists only on the response side.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Field Descriptor for NetVid
    /// </summary>
    internal class GetPriorityVlan_Response_NetVidFieldDescriptor : FieldDescriptor<UInt16, GetPriorityVlanResponseBase>
    {
        #region Constructors

        public GetPriorityVlan_Response_NetVidFieldDescriptor()
            : base( "NetVid", "Net Vid", "Network VLAN ID" )
        {
        }

        #endregion //Constructors

        #region Get/Set Field Functions

        public override UInt16 GetValue( GetPriorityVlanResponseBase parent )
        {
            return parent.NetVid;
        }

        /// <summary>
        /// Stores the value unchecked, so any UInt16 from 0 to 65535 is accepted here.
        /// </summary>
        public override void SetValue( GetPriorityVlanResponseBase parent, UInt16 value )
        {
            parent.NetVid = value;
        }

        #endregion
    }
}
