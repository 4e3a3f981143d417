/*
 * Describes the OltIgmpOneVlanFrameCopy structure to the message framework. The structure
 * descriptor lists eight field descriptors. Each field descriptor reads and writes one property of
 * a given parent instance, which gives the framework generic access to the structure's fields by
 * name, display name and description.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The base call passes the structure's name, display name, description and Igmp category, with
    /// null as the last argument.
    /// </summary>
    internal class OltIgmpOneVlanFrameCopyDescriptor : StructureDescriptor<OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopyDescriptor()
            : base("OltIgmpOneVlanFrameCopy", "OLT IGMP One Vlan Frame Copy", "IGMP frame copy information (per VLAN)", Categories.Igmp, null)
        {
        }

        /// <summary>
        /// Returns a new array on each call, with the fields in the same order in which
        /// OltIgmpOneVlanFrameCopy packs and unpacks them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                   {
                         new OltIgmpOneVlanFrameCopy_GenReportFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_GenLeaveFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_GenQueryFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_RecvReportFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_RecvLeaveFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_RecvQueryFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_RecvOtherFieldDescriptor()
                       , new OltIgmpOneVlanFrameCopy_PerVlanModeFieldDescriptor()
                   };
        }
    }

    /// <summary>
    /// Each field descriptor below follows this pattern: the base call gives the field name,
    /// display name and description, and GetValue and SetValue forward to the matching property on
    /// the parent.
    /// </summary>
    internal class OltIgmpOneVlanFrameCopy_GenReportFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_GenReportFieldDescriptor()
            : base ("GenReport", "Gen Report", "Report frames generated")
        {
        }

        /// <summary>
        /// Returns the parent's own sub-structure object as held in its field.
        /// </summary>
        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.GenReport;
        }

        /// <summary>
        /// Goes through the property setter, so a null value throws ArgumentNullException and a
        /// value equal to the current one raises no PropertyChanged.
        /// </summary>
        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.GenReport = value;
        }
    }

    internal class OltIgmpOneVlanFrameCopy_GenLeaveFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_GenLeaveFieldDescriptor()
            : base ("GenLeave", "Gen Leave", "Leave frames generated")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.GenLeave;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.GenLeave = value;
        }
    }

    internal class OltIgmpOneVlanFrameCopy_GenQueryFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_GenQueryFieldDescriptor()
            : base ("GenQuery", "Gen Query", "Query frames generated")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.GenQuery;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.GenQuery = value;
        }
    }

    /// <summary>
    /// The Recv descriptors mirror the Gen ones and differ only in the property and text they name.
    /// </summary>
    internal class OltIgmpOneVlanFrameCopy_RecvReportFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_RecvReportFieldDescriptor()
            : base ("RecvReport", "Recv Report", "Report frames received")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.RecvReport;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.RecvReport = value;
        }
    }

    internal class OltIgmpOneVlanFrameCopy_RecvLeaveFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_RecvLeaveFieldDescriptor()
            : base ("RecvLeave", "Recv Leave", "Leave frames received")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.RecvLeave;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.RecvLeave = value;
        }
    }

    internal class OltIgmpOneVlanFrameCopy_RecvQueryFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_RecvQueryFieldDescriptor()
            : base ("RecvQuery", "Recv Query", "Query frames received")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.RecvQuery;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.RecvQuery = value;
        }
    }

    internal class OltIgmpOneVlanFrameCopy_RecvOtherFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_RecvOtherFieldDescriptor()
            : base ("RecvOther", "Recv Other", "Other frames received")
        {
        }

        public override OltIgmpFwdConPerDir GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.RecvOther;
        }

        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpFwdConPerDir value)
        {
            parent.RecvOther = value;
        }
    }

    /// <summary>
    /// Unlike the other seven fields, this one is typed by the OltIgmpPerVlanOpt enum rather than
    /// by a sub-structure.
    /// </summary>
    internal class OltIgmpOneVlanFrameCopy_PerVlanModeFieldDescriptor : FieldDescriptor<OltIgmpPerVlanOpt,OltIgmpOneVlanFrameCopy>
    {
        public OltIgmpOneVlanFrameCopy_PerVlanModeFieldDescriptor()
            : base ("PerVlanMode", "Per Vlan Mode", "Options for this VLAN")
        {
        }

        public override OltIgmpPerVlanOpt GetValue(OltIgmpOneVlanFrameCopy parent)
        {
            return parent.PerVlanMode;
        }

        /// <summary>
        /// The parent's setter has no null check because the value is an enum, so only an unchanged
        /// value is skipped.
        /// </summary>
        public override void SetValue(OltIgmpOneVlanFrameCopy parent, OltIgmpPerVlanOpt value)
        {
            parent.PerVlanMode = value;
        }
    }
}
