/*
 * Describes the TelbezoMulticastGroupBase structure to the message framework as a classified
 * structure, where the LblType field is the classifier that picks which concrete multicast group
 * type a label is. The outer descriptor lists the fields every variant shares and maps each label
 * type value to its subtype. The three field descriptors read and write Length, LblType and
 * UserVlan on a parent instance.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoMulticastGroupBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastGroupBase,TelbezoMulticastLabelType>
    {
        /// <summary>
        /// The final argument hands the base the LblType descriptor as the classifier field; it is
        /// a separate instance from the one GetCommonFields returns.
        /// </summary>
        public TelbezoMulticastGroupBaseDescriptor()
            : base("TelbezoMulticastGroupBase", "Telbezo Multicast Group Base", "Base class for unpacking multicast labels", Categories.Telbezo, null, new TelbezoMulticastGroupBase_LblTypeFieldDescriptor())
        {
        }

        /// <summary>
        /// Returns the fields shared by every subtype, in the order Length, LblType, UserVlan; each
        /// call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            IFieldDescriptor[] returnMe = new IFieldDescriptor[]{
                new TelbezoMulticastGroupBase_LengthFieldDescriptor(),
                new TelbezoMulticastGroupBase_LblTypeFieldDescriptor(),
                new TelbezoMulticastGroupBase_UserVlanFieldDescriptor(),
            };
            return returnMe;
        }

        /// <summary>
        /// Maps label type values to concrete types, for example IdDaSa to
        /// TelbezoMulticastGroupDaSa. TelbezoMulticastGroupUnknown is the only entry registered
        /// without a label type value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures()
        {
            SubStructureDescriptor<TelbezoMulticastLabelType>[] returnMe = new SubStructureDescriptor<TelbezoMulticastLabelType>[]{
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupUnknown)),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupDa), TelbezoMulticastLabelType.IdDa),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupDaVid), TelbezoMulticastLabelType.IdDaVid),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupDaSa), TelbezoMulticastLabelType.IdDaSa),
                new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(Ixnedex.Host.Messages.Tip.Structures.TelbezoMulticastGroupDaipVid), TelbezoMulticastLabelType.IdDaipVid),
            };
            return returnMe;
        }
    }

    /// <summary>
    /// Length is a byte, so the value it carries ranges from 0 to 255.
    /// </summary>
    internal class TelbezoMulticastGroupBase_LengthFieldDescriptor : FieldDescriptor<byte, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_LengthFieldDescriptor()
            : base("Length", "Length", "Length of the data to come")
        {
        }

        public override byte GetValue(TelbezoMulticastGroupBase parent)
        {
            return parent.Length;
        }

        public override void SetValue(TelbezoMulticastGroupBase parent, byte value)
        {
            parent.Length = value;
        }
    }

    /// <summary>
    /// Reads and writes the classifier field whose values GetSubStructures maps to subtypes.
    /// </summary>
    internal class TelbezoMulticastGroupBase_LblTypeFieldDescriptor : FieldDescriptor<TelbezoMulticastLabelType, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_LblTypeFieldDescriptor()
            : base("LblType", "Lbl Type", "The type of this multicast label")
        {
        }

        public override TelbezoMulticastLabelType GetValue(TelbezoMulticastGroupBase parent)
        {
            return parent.LblType;
        }

        public override void SetValue(TelbezoMulticastGroupBase parent, TelbezoMulticastLabelType value)
        {
            parent.LblType = value;
        }
    }

    /// <summary>
    /// UserVlan is held as a ushort, 0 to 65535, with no range check in this descriptor.
    /// </summary>
    internal class TelbezoMulticastGroupBase_UserVlanFieldDescriptor : FieldDescriptor<ushort, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_UserVlanFieldDescriptor()
            : base("UserVlan", "User Vlan", "The user ID (VID)")
        {
        }

        public override ushort GetValue(TelbezoMulticastGroupBase parent)
        {
            return parent.UserVlan;
        }

        public override void SetValue(TelbezoMulticastGroupBase parent, ushort value)
        {
            parent.UserVlan = value;
        }
    }
}
