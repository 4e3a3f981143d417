/*
 * Lets the framework read and write the Boolean TransmitNonTos flag of a 0x7D response by name.
 * There are no request overloads, so this flag exists only on the response side.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Field Descriptor for TransmitNonTos
    /// </summary>
    internal class GetPriorityVlan_Response_TransmitNonTosFieldDescriptor : FieldDescriptor<Boolean, GetPriorityVlanResponseBase>
    {
        #region Constructors

        public GetPriorityVlan_Response_TransmitNonTosFieldDescriptor()
            : base( "TransmitNonTos", "Transmit Non Tos", "Transmit non TOS frames" )
        {
        }

        #endregion //Constructors

        #region Get/Set Field Functions

        public override Boolean GetValue( GetPriorityVlanResponseBase parent )
        {
            return parent.TransmitNonTos;
        }

        /// <summary>
        /// Assigns the flag directly; this descriptor applies no conversion or check.
        /// </summary>
        public override void SetValue( GetPriorityVlanResponseBase parent, Boolean value )
        {
            parent.TransmitNonTos = value;
        }

        #endregion
    }
}
