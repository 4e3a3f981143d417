using System;
using System.Collections.Generic;
using System.IO;
#if !SILVERLIGHT
#endif
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Structure TelbezoOnuPortVlanUnknown
    /// <summary>
    /// Represents "TELBEZO_OnuPortVlanUnknown"
    /// </summary>
    /// <see cref="Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortVlanUnknownDescriptor"/>
    public class TelbezoOnuPortVlanUnknown : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanUnknown>
    {
        /// <summary>
        /// Initializes a new instance of the "TelbezoOnuPortVlanUnknown" structure.
        /// </summary>
        public TelbezoOnuPortVlanUnknown() : base()
        {
            this.Mode = TelbezoOnuPortVlanMode.Transparent;
        }

        #region Equatable

        public bool Equals(TelbezoOnuPortVlanUnknown other)
        {
            if ((Object)other == null) return false;
            return base.Equals(other) &&
                true;
        }

        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            if (other != null && typeof(TelbezoOnuPortVlanUnknown).IsAssignableFrom(other.GetType())) return Equals((TelbezoOnuPortVlanUnknown)other);
            return false;
        }

        #endregion

        #region IPackable

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        public TelbezoOnuPortVlanUnknown CloneSpecific()
        {
            TelbezoOnuPortVlanUnknown clone = new TelbezoOnuPortVlanUnknown();
            clone.Mode = this.Mode;
            return clone;
        }

        #region Variable-sized interface
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // nothing specific to unpack
        }
        #endregion

        public override Object Clone() { return CloneSpecific(); }
    }
    #endregion

    #region Descriptor for TelbezoOnuPortVlanUnknown
    /// <summary>
    /// Describes the metadata for "TelbezoOnuPortVlanUnknown".
    /// </summary>
    /// <see cref="Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortVlanUnknown"/>
    internal class TelbezoOnuPortVlanUnknownDescriptor : StructureDescriptor<TelbezoOnuPortVlanUnknown>
    {
        public TelbezoOnuPortVlanUnknownDescriptor() : base("TelbezoOnuPortVlanUnknown", "Telbezo ONU Port Vlan Unknown", "Parameters for unknown port VLAN modes", Categories.Telbezo, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] { }; }
    }
    #endregion
}
