/*
 * Exposes SetPortRequest.ExtraPacketFiltering as an optional Boolean field, pairing its value with
 * the request's HasExtraPacketFiltering presence flag.
 */
using System;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPort_Request_ExtraPacketFilteringFieldDescriptor : FieldDescriptor<Boolean, SetPortRequest>
    {		
	public SetPort_Request_ExtraPacketFilteringFieldDescriptor()
            : base("ExtraPacketFiltering", "Extra Packet Filtering", "Extra Packet Filtering")
    	{
        }

	/// <summary>
	/// Marked Optional, the only such option among these SetPort field descriptors, so presence is
	/// tracked separately through GetHasValue and SetHasValue.
	/// </summary>
	public override FieldOptions Options { get { return FieldOptions.Optional; } }
	
        public override Boolean GetValue(SetPortRequest parent)
        {
	    return parent.ExtraPacketFiltering;
        }

        public override void SetValue(SetPortRequest parent, Boolean value)
        {
	    parent.ExtraPacketFiltering = value;
        }

        /// <summary>
        /// Presence maps directly to HasExtraPacketFiltering, which SetPortUtil.TrySet copies from
        /// its own flag.
        /// </summary>
        public override Boolean GetHasValue(SetPortRequest parent)
        {
            return parent.HasExtraPacketFiltering;
        }

        public override void SetHasValue(SetPortRequest parent, Boolean hasValue)
        {
            parent.HasExtraPacketFiltering = hasValue;
        }
    }
}
