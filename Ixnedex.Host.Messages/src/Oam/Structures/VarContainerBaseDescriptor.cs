/*
 * Describes the container base type to the message framework as a structure classified by its
 * Branch field. It also maps each VarBranch value to the concrete container class that represents
 * it. The same Branch field descriptor is passed to the base constructor as the classifier and
 * returned as the only common field. Both Get methods build new arrays and descriptors on each
 * call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerBaseDescriptor : ClassifiedStructureDescriptor<VarContainerBase, VarBranch>
    {
        /// <summary>
        /// The null argument and the Branch descriptor go to the classified base. The Branch
        /// descriptor is the field whose value picks the concrete type.
        /// </summary>
        public VarContainerBaseDescriptor() : 
                base("VarContainerBase", "Var Container Base", "", Categories.Misc, null, new VarContainerBase_BranchFieldDescriptor())
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetCommonFields()
        {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] commonFields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            // Branch is the only field shared by every container type.
            commonFields[0] = new VarContainerBase_BranchFieldDescriptor();
            return commonFields;
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>> GetSubStructures()
        {
            Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>[] subStructures = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>[7];
            // VarContainerUnknown is registered without a branch value, unlike the other six
            // entries, which each name one VarBranch member.
            subStructures[0] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerUnknown));
            subStructures[1] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerEnd), VarBranch.End);
            subStructures[2] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerObject), VarBranch.Object);
            subStructures[3] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerPackage), VarBranch.Package);
            subStructures[4] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerNameBinding), VarBranch.NameBinding);
            subStructures[5] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerAttribute), VarBranch.Attribute);
            subStructures[6] = new Ixnedex.Host.MessageFramework.SubStructureDescriptor<VarBranch>(typeof(Ixnedex.Host.Messages.Oam.Structures.VarContainerAction), VarBranch.Action);
            return subStructures;
        }
    }
}
