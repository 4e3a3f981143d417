/*
 * Describes InfoTlvRemote to the message framework with its internal name, a display name, an
 * empty description and the Misc category. GetFields lists the single Info field, building a fresh
 * array on every call.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class InfoTlvRemoteDescriptor : StructureDescriptor<InfoTlvRemote>
    {
        public InfoTlvRemoteDescriptor()
            : base("InfoTlvRemote",
                   "Info TLV Remote",
                   "",
                   Categories.Misc)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new InfoTlvRemote_InfoFieldDescriptor(),
            
            };
        }
    }
}
