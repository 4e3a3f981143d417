/*
 * Describes the descriptor base type to the message framework as a structure classified by its
 * Branch field, and maps each VarBranch value to a concrete descriptor class. The Branch field
 * descriptor is both the classifier passed to the base constructor and the only common field. Each
 * Get call builds new arrays and descriptors.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarDescriptorBaseDescriptor : Ixnedex.Host.MessageFramework.ClassifiedStructureDescriptor<VarDescriptorBase, VarBranch>
    {
        public VarDescriptorBaseDescriptor() : 
                base("VarDescriptorBase", "Var Descriptor Base", "", Categories.Misc, null, new Ixnedex.Host.Messages.Oam.Structures.VarDescriptorBase_BranchFieldDescriptor())
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetCommonFields()
        {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] commonFields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            // Branch is the one field every descriptor type shares.
            commonFields[0] = new Ixnedex.Host.Messages.Oam.Structures.VarDescriptorBase_BranchFieldDescriptor();
            return commonFields;
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>> GetSubStructures()
        {
            Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>[] subStructures = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>[7];
            // VarDescriptorUnknown is registered with no branch value. The other six entries each
            // name one VarBranch member.
            subStructures[0] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorUnknown));
            subStructures[1] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorEnd), VarBranch.End);
            subStructures[2] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorObject), VarBranch.Object);
            subStructures[3] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorPackage), VarBranch.Package);
            subStructures[4] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorNameBinding), VarBranch.NameBinding);
            subStructures[5] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorAttribute), VarBranch.Attribute);
            subStructures[6] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarDescriptorAction), VarBranch.Action);
            return subStructures;
        }
    }
}
