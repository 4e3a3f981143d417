/*
 * Field accessors that let generic tooling read and write the Type and Precedence of an
 * OamExtensionSetPrecedenceRecord by name, each mapping straight onto the record's property.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OamExtensionSetPrecedenceRecord_TypeFieldDescriptor : FieldDescriptor<OamExtensionSetType, OamExtensionSetPrecedenceRecord>
    {
        public OamExtensionSetPrecedenceRecord_TypeFieldDescriptor() : base("Type", "Type", "Type of the OAM extension set") { }

        public override OamExtensionSetType GetValue(OamExtensionSetPrecedenceRecord parent) { return parent.Type; }
        public override void SetValue(OamExtensionSetPrecedenceRecord parent, OamExtensionSetType value) { parent.Type = value; }
    }
    internal class OamExtensionSetPrecedenceRecord_PrecedenceFieldDescriptor : FieldDescriptor<byte, OamExtensionSetPrecedenceRecord>
    {
        /// <summary>
        /// Per the description, 0 turns the set off, 1 is the highest precedence and 255 the
        /// lowest. Every byte value is accepted here.
        /// </summary>
        public OamExtensionSetPrecedenceRecord_PrecedenceFieldDescriptor() : base("Precedence", "Precedence", "The precedence for this OAM extension set (0 = off/1 = highest/255 = lowest)") { }

        public override byte GetValue(OamExtensionSetPrecedenceRecord parent) { return parent.Precedence; }
        public override void SetValue(OamExtensionSetPrecedenceRecord parent, byte value) { parent.Precedence = value; }
    }
}
