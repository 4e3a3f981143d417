using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
#if NEVER_DEFINED_DUPLICATE
    /// <summary>
    /// Helper class defining the scope of an extended OAM variable
    /// </summary>
    public class VarBranch
    {
        /// <summary>
        /// Branch End
        /// </summary>
        public const byte End = 0;
        /// <summary>
        /// Branch Object
        /// </summary>
        public const byte Object = 3;
        /// <summary>
        /// Branch Package
        /// </summary>
        public const byte Package = 4;
        /// <summary>
        /// Branch Name Binding
        /// </summary>
        public const byte NameBinding = 6;
        /// <summary>
        /// Branch Attribute
        /// </summary>
        public const byte Attribute = 7;
        /// <summary>
        /// Branch Action
        /// </summary>
        public const byte Action = 9;
    }
#endif

    /// <summary>
    /// Exposes the VarBranch byte constants to tooling as a named enum. The values are not
    /// contiguous (0, 3, 4, 6, 7, 9).
    /// </summary>
    class VarBranchDescriptor : EnumDescriptor<VarBranch, byte>
    {
        public VarBranchDescriptor()
            : base("VarBranch", "Var Branch", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The order and values here must track the constants in VarBranch; a value that is
            // added there does not appear here by itself.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("End", "End", "", (byte)VarBranch.End),
                new EnumEntryDescriptor<byte>("Object", "Object", "", (byte)VarBranch.Object),
                new EnumEntryDescriptor<byte>("Package", "Package", "", (byte)VarBranch.Package),
                new EnumEntryDescriptor<byte>("NameBinding", "Name Binding", "", (byte)VarBranch.NameBinding),
                new EnumEntryDescriptor<byte>("Attribute", "Attribute", "", (byte)VarBranch.Attribute),
                new EnumEntryDescriptor<byte>("Action", "Action", "", (byte)VarBranch.Action),
            };
        }
    }
}
