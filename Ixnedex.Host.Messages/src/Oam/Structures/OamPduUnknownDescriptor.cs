/*
 * Registers OamPduUnknown with the message framework under Misc, with no length-field helper and
 * one editable field, its raw Unknown byte list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class OamPduUnknownDescriptor : StructureDescriptor<OamPduUnknown>
    {
        public OamPduUnknownDescriptor()
            : base("OamPduUnknown",
                    "OAM PDU Unknown",
                    "",
                    Categories.Misc,
                    null)
        {
        }

        #region Overrides of MessageDescriptor<OamPduUnknown>

        /// <summary>
        /// Gets the fields of the message type.
        /// </summary>
        /// <returns>
        /// A collection of field descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Unknown is listed; the addresses, type, subtype, flags and code come from
            // OamPduBase and get no descriptor here.
            return new IFieldDescriptor[] { 
                new OamPduUnknown_UnknownFieldDescriptor(), 
            };
        }

        #endregion
    }
}
