/*
 * Describes BeltaraObjectContextUserSidePon to the message framework with one field descriptor for
 * PonNumber, which reads and writes through the property and takes presence from HasPonNumber.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class BeltaraObjectContextUserSidePonDescriptor : StructureDescriptor<BeltaraObjectContextUserSidePon>
    {
        /// <summary>
        /// Unlike descriptors that pass a length field info, this one passes null as the last
        /// argument.
        /// </summary>
        public BeltaraObjectContextUserSidePonDescriptor()
            : base("BeltaraObjectContextUserSidePon", "Beltara Object Context User Side PON", "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  new BeltaraObjectContextUserSidePon_PonNumberFieldDescriptor(), };
        }

    }

    class BeltaraObjectContextUserSidePon_PonNumberFieldDescriptor : FieldDescriptor<byte, BeltaraObjectContextUserSidePon>
    {
        public BeltaraObjectContextUserSidePon_PonNumberFieldDescriptor()
            : base("PonNumber", "PON Number", "")
        {
        }
        public override byte GetValue( BeltaraObjectContextUserSidePon parent )
        {
            return parent.PonNumber;
        }
        public override void SetValue( BeltaraObjectContextUserSidePon parent, byte value )
        {
            // Setting goes through the PonNumber setter, so an equal value raises no change event.
            parent.PonNumber = value;
        }
        public override bool GetHasValue( BeltaraObjectContextUserSidePon parent )
        {
            // Presence comes from lengthCache through HasPonNumber, not from the stored number.
            return parent.HasPonNumber;
        }
    }
}
