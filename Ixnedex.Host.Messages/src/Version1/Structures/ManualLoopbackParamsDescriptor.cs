/*
 * Describes the ManualLoopbackParams structure to the message framework as two editable fields.
 * GetFields returns Loc and then Dir, which is the same order in which ManualLoopbackParams packs
 * and unpacks its two bytes. Each field descriptor holds no state of its own; it only reads or
 * writes the matching property on the parent instance it is given.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the ManualLoopbackParams structure</summary>
    internal class ManualLoopbackParamsDescriptor : StructureDescriptor<ManualLoopbackParams>
    {
        #region Construction

        /// <summary>Creates an instance of ManualLoopbackParamsDescriptor</summary>
        public ManualLoopbackParamsDescriptor() :
            base(
                "ManualLoopbackParams",
                "Manual Loopback Params",
                "Parameters for manual loopback",
                Categories.Loopback,
                null)
        {
        }

        #endregion

        #region Methods

        /// <summary>Gets the fields in this structure</summary>
        /// <returns>An IEnumerable of IFieldDescriptors with the same type
        /// as the type described by this descriptor.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on every call, so callers never share descriptor instances. The
            // declared size of 2 must equal the number of initializers, or the code will not
            // compile.
            return new IFieldDescriptor[2]
            {
                new ManualLoopbackParams_LocFieldDescriptor(),
                new ManualLoopbackParams_DirFieldDescriptor()
            };
        }

        #endregion
    }

    internal class ManualLoopbackParams_LocFieldDescriptor : FieldDescriptor<LoopbackLocation, ManualLoopbackParams>
    {
        public ManualLoopbackParams_LocFieldDescriptor() :
            base("Loc", "Loc", "Loopback location")
        {
        }
        
        public override LoopbackLocation GetValue(ManualLoopbackParams parent)
        {
            return parent.Loc;
        }

        public override void SetValue(ManualLoopbackParams parent, LoopbackLocation value)
        {
            // This assigns through the Loc property rather than the field, so PropertyChanged
            // fires only when the new value differs from the current one.
            parent.Loc = value;
        }
    }

    internal class ManualLoopbackParams_DirFieldDescriptor : FieldDescriptor<LoopbackDirection, ManualLoopbackParams>
    {
        public ManualLoopbackParams_DirFieldDescriptor() :
            base("Dir", "Dir", "Loopback direction")
        {
        }
        
        public override LoopbackDirection GetValue(ManualLoopbackParams parent)
        {
            return parent.Dir;
        }

        public override void SetValue(ManualLoopbackParams parent, LoopbackDirection value)
        {
            // As with Loc, assigning a value equal to the current Dir raises no change
            // notification.
            parent.Dir = value;
        }
    }
}
