/*
 * Describes multicast group TLVs as message layouts. Each operation class is tied to an
 * OamTelbezoMcastGroupOp value by its OamTelbezoGroupMulticastClassifier attribute. The group list
 * inside it is tied to a TelbezoMcastLabel through lblType, which is ClassifiedBy
 * OamTelbezoIgmpGroupClassifierAttribute and matches the label on each TelbezoIgmpGroup subclass.
 * The four operation classes share one body, a TelbezoIgmpGroupBase held in groups. The three
 * labelled group-list subclasses differ only in the entry type of their groups array. Classes
 * whose attribute has no value hold raw bytes instead of typed fields.
 */
using System;
using Utilities;

using AutoPacker;

namespace MiroRa
{
    /// <summary>
    /// Shared body of Clear, Get, Delete and Add. groups starts as a plain TelbezoIgmpGroupBase
    /// whose lblType is the enum's default value. To carry typed entries, replace it with one of
    /// the labelled subclasses, whose constructors set lblType.
    /// </summary>
    public class OamTelbezoMcastGroupTlvAddDelBase : OamTelbezoMcastGroupTlv
    {
        [MessageField()]
        public TelbezoIgmpGroupBase groups = new TelbezoIgmpGroupBase();

        public OamTelbezoMcastGroupTlvAddDelBase() 
        {            
        }
    }

    /// <summary>
    /// The four operation classes add no fields, so the attribute value is the only thing that
    /// tells them apart. Two classes tagged with the same value would give that value two candidate
    /// types.
    /// </summary>
    [OamTelbezoGroupMulticastClassifier(OamTelbezoMcastGroupOp.OamTelbezoMcastGroupClear)]
    public class OamTelbezoMulticastGroupClear : OamTelbezoMcastGroupTlvAddDelBase
    {
        public OamTelbezoMulticastGroupClear()
            :base()
        {
        }
    }
    
    [OamTelbezoGroupMulticastClassifier(OamTelbezoMcastGroupOp.OamTelbezoMcastGroupList)]
    public class OamTelbezoMulticastGroupGet : OamTelbezoMcastGroupTlvAddDelBase
    {
        public OamTelbezoMulticastGroupGet()
            :base()
        {
        }
    }
    
    [OamTelbezoGroupMulticastClassifier(OamTelbezoMcastGroupOp.OamTelbezoMcastGroupDel)]
    public class OamTelbezoMulticastGroupDelete:OamTelbezoMcastGroupTlvAddDelBase
    {
        public OamTelbezoMulticastGroupDelete()
            :base()
        {
        }
    }
    
    [OamTelbezoGroupMulticastClassifier(OamTelbezoMcastGroupOp.OamTelbezoMcastGroupAdd)]
    public class OamTelbezoMulticastGroupAdd:OamTelbezoMcastGroupTlvAddDelBase
    {
        public OamTelbezoMulticastGroupAdd()
            :base()
        {
        }
    }
    
    /// <summary>
    /// Derives from OamTelbezoMcastGroupTlv directly, not from the add/delete base, so it has no
    /// groups field. Its whole body is the counted byte array.
    /// </summary>
    [OamTelbezoGroupMulticastClassifier]
    public class OamTelbezoMcastGroupUnknown:OamTelbezoMcastGroupTlv
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]        
        public byte[] unknown = new byte[0];

        public OamTelbezoMcastGroupUnknown()
            :base()
        {
        }
    }
  
    /// <summary>
    /// AttributeUsage limits both classifier attributes to classes, and with AllowMultiple left at
    /// its default of false a class carries at most one of each. The value-taking constructor hands
    /// the label to ObjectClassifierAttribute. The empty one passes nothing and gives the
    /// value-less form seen on the Unknown classes.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class OamTelbezoIgmpGroupClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoIgmpGroupClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamTelbezoIgmpGroupClassifierAttribute()
        {
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class OamTelbezoGroupMulticastClassifierAttribute : ObjectClassifierAttribute
    {
        public OamTelbezoGroupMulticastClassifierAttribute(object classifier)
            : base(classifier)
        {
        }

        public OamTelbezoGroupMulticastClassifierAttribute()
        {
        }
    }



    /// <summary>
    /// The three entry types derive from PackedClass and have no MessageField markers, unlike the
    /// AutoPackable types here. None of their constructors sets userVid, so it stays 0 unless
    /// assigned.
    /// </summary>
    public class TelbezoDaSa : PackedClass
    {
        public ushort userVid = 0;
        public MacAddress da = MacAddress.Default;
        public MacAddress sa = MacAddress.Default;

        public TelbezoDaSa()
            : this(MacAddress.Default, MacAddress.Default)
        {
        }

        /// <summary>
        /// Parameters come source first, the reverse of the field order: new TelbezoDaSa(x, y)
        /// stores y in da and x in sa.
        /// </summary>
        public TelbezoDaSa(MacAddress sa, MacAddress da)
        {
            this.da = da;
            this.sa = sa;
        }
    }

    public class TelbezoDaVlan : PackedClass
    {
        public ushort userVid = 0;
        public ushort vlan = 0;
        public MacAddress da = MacAddress.Default;

        public TelbezoDaVlan()
            : this(0, MacAddress.Default)
        {
        }

        /// <summary>
        /// Only vlan and da are taken; userVid stays 0.
        /// </summary>
        public TelbezoDaVlan(ushort vlan, MacAddress da)
        {
            this.da = da;
            this.vlan = vlan;
        }
    }

    public class TelbezoDa : PackedClass
    {
        public ushort userVid = 0;
        public ushort mcastVlan = 0;
        public MacAddress da = MacAddress.Default;

        public TelbezoDa()
            : this(MacAddress.Default)
        {
        }

        /// <summary>
        /// Only the address is taken; mcastVlan and userVid stay 0.
        /// </summary>
        public TelbezoDa(MacAddress da)
        {
            this.da = da;
        }        
    }

    public class TelbezoIgmpGroupBase : AutoPackable, IUsesClassifier
    {
        [MessageField()]
        [ClassifiedBy(typeof(OamTelbezoIgmpGroupClassifierAttribute))]        
        public TelbezoMcastLabel lblType;

        /// <summary>
        /// No constructor here sets groupCount, so it stays 0 unless the caller assigns it. Nothing
        /// shown ties it to the length of a subclass's groups array.
        /// </summary>
        [MessageField()]
        public byte groupCount;

        public TelbezoIgmpGroupBase()
        {
        }

        public TelbezoIgmpGroupBase(TelbezoMcastLabel lblType)
        {
            this.lblType = lblType;
        }        
    }

    /// <summary>
    /// Each labelled subclass passes to base() the same TelbezoMcastLabel it is tagged with, so
    /// lblType in a newly built object agrees with its class. Keep the two in step when adding a
    /// label.
    /// </summary>
    [OamTelbezoIgmpGroupClassifier(TelbezoMcastLabel.McastDaMacSaMac)]
    public class TelbezoIgmpGroupByDaSa : TelbezoIgmpGroupBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public TelbezoDaSa[] groups = new TelbezoDaSa[0];

        public TelbezoIgmpGroupByDaSa()
            :base(TelbezoMcastLabel.McastDaMacSaMac)
        {
        }
    }

    [OamTelbezoIgmpGroupClassifier(TelbezoMcastLabel.McastDaMacVid)]
    public class TelbezoIgmpGroupByDaVlan : TelbezoIgmpGroupBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public TelbezoDaVlan[] groups = new TelbezoDaVlan[0];
        
        public TelbezoIgmpGroupByDaVlan()
            :base( TelbezoMcastLabel.McastDaMacVid)
        {
        }
    }

    [OamTelbezoIgmpGroupClassifier(TelbezoMcastLabel.McastDaMacOnly)]
    public class TelbezoIgmpGroupByDa : TelbezoIgmpGroupBase        
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public TelbezoDa[] groups = new TelbezoDa[0];        

        public TelbezoIgmpGroupByDa()
            :base( TelbezoMcastLabel.McastDaMacOnly)
        {
        }
    }


    /// <summary>
    /// Tagged with no label and calling the parameterless base constructor, so lblType stays at the
    /// enum default unless set. The body is raw bytes.
    /// </summary>
    [OamTelbezoIgmpGroupClassifier]    
    public class TelbezoIgmpGroupUnknown : TelbezoIgmpGroupBase
    {
        [MessageField(PackAttributes.CountedArray | PackAttributes.CountFieldPrior)]
        public byte[] val = new byte[0];

        public TelbezoIgmpGroupUnknown()
        {
        }
    }

}
