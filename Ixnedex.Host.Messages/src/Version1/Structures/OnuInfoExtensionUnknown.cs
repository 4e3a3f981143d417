/*
 * Stands for an ONU information extension that carries no fields of its own beyond the
 * OnuInfoExtension base. Packing and equality defer to the base, the specific byte length is zero,
 * and unpacking reads nothing extra, so only base data crosses the wire. The descriptor
 * accordingly lists no fields.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;


    public class OnuInfoExtensionUnknown : OnuInfoExtension, IEquatable<OnuInfoExtensionUnknown>
    {
        public OnuInfoExtensionUnknown()
        {
            // Extensions is inherited from the base and is set to 0 here.
            Extensions = 0;
        }

        

        #region ICustomType Members

        public bool Equals(OnuInfoExtensionUnknown other)
        {
            if (null == other)
                return false;
            if (!base.Equals(other))
                return false;
            return true;
        }

        /// <summary>
        /// Another extension that is neither this class nor derived from it compares unequal before
        /// the cast is attempted. A match falls through to the typed Equals, which defers to the
        /// base comparison.
        /// </summary>
        public override bool Equals(OnuInfoExtension other)
        {
            return (other != null && typeof(OnuInfoExtensionUnknown).IsAssignableFrom(other.GetType()) && Equals((OnuInfoExtensionUnknown)other));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// The clone is a member-wise copy, so base fields are carried over.
        /// </summary>
        public OnuInfoExtensionUnknown CloneSpecific()
        {
            // The copy is shallow, so reference-typed fields are shared between the original and
            // the clone.
            var clone = (OnuInfoExtensionUnknown)MemberwiseClone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// Left empty because this type adds no bytes after the base fields, matching the zero
        /// returned by GetSpecificByteLength.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        #endregion

        #region ICloneable Members

        override public object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }

    internal class OnuInfoExtensionUnknownDescriptor : StructureDescriptor<OnuInfoExtensionUnknown>
    {
        public OnuInfoExtensionUnknownDescriptor() : base("OnuInfoExtensionUnknown", "ONU Info Extension Unknown", "Parameters for unknown ONU information vendor-specific extensions", Categories.OnuManagement, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
