using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptions for the values of <see cref="VarLeafObject"/>.
    /// </summary>
    internal class VarLeafObjectDescriptor
        : EnumDescriptor<VarLeafObject, ushort>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="VarLeafObjectDescriptor"/>.
        /// </summary>
        public VarLeafObjectDescriptor()
            : base(
                "VarLeafObject",
                "Var Leaf Object",
                "",
                Categories.Misc,false)
        { }

        /// <summary>
        /// Retrieves the string name for the underlying integer value.
        /// </summary>
        /// <returns>The collection of definitions for this enumeration.</returns>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // These codes are read from the wire as a ushort. A value that is not listed has no
            // name here.
            return new EnumEntryDescriptor<ushort>[]{ 
                new EnumEntryDescriptor<ushort>("MacEntity", "MAC Entity","",(ushort)1),
                new EnumEntryDescriptor<ushort>("PhyEntity", "PHY Entity","",(ushort)2),
                new EnumEntryDescriptor<ushort>("MacCtrl", "MAC Ctrl","",(ushort)8),
            };
        }
    }
}
