/*
 * Models the OnuIgmpVlan attribute value: an ActionForUnmanGrp byte, a count byte, then a list of
 * TekOnuIgmpVlan entries, packed in that order after the base part. The count is not stored.
 * VlansCount derives it from the list, and on unpack the wire count only decides how many entries
 * to read. All three fields use the same widthCache test, so they are present or absent as a
 * group. Three descriptor classes expose the fields to the framework, with the count read-only and
 * passed to the list's metadata.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekAttributeValueOnuIgmpVlan : TekAttributeValueBase, IEquatable<TekAttributeValueOnuIgmpVlan>
    {
        /// <summary>
        /// Starts at 0 and changes only through the ActionForUnmanGrp setter, which raises
        /// PropertyChanged on a real change.
        /// </summary>
        private byte actionForUnmanGrp;
        /// <summary>
        /// Backing list; a replacement must keep its MinimumEntries and MaximumEntries.
        /// </summary>
        private BoundedList<TekOnuIgmpVlan> vlans;

        public TekAttributeValueOnuIgmpVlan()
        {
            actionForUnmanGrp = 0;
            vlans = new BoundedList<TekOnuIgmpVlan>();
            Leaf = TekLeafAttribute.OnuIgmpVlan;
        }

        public TekAttributeValueOnuIgmpVlan(byte actionForUnmanGrp, IEnumerable<TekOnuIgmpVlan> vlans)
            : this()
        {
            // Assigned through the property, so a non-zero argument raises PropertyChanged during
            // construction.
            ActionForUnmanGrp = actionForUnmanGrp;
            Vlans.AddRange(vlans);
        }

        public TekAttributeValueOnuIgmpVlan(byte actionForUnmanGrp, params TekOnuIgmpVlan[] vlans)
            : this()
        {
            ActionForUnmanGrp = actionForUnmanGrp;
            Vlans.AddRange(vlans);
        }

        public byte ActionForUnmanGrp
        {
            get { return actionForUnmanGrp; }
            set
            {
                // An unchanged value returns early with no event. UnpackClassifiedFields also
                // assigns through this setter, so unpacking can raise the event.
                if (value == ActionForUnmanGrp) return;
                actionForUnmanGrp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActionForUnmanGrp"));
            }
        }

        public bool HasActionForUnmanGrp
        {
            // False once the inherited widthCache reaches 128. HasVlansCount and HasVlans share
            // this test, so all three fields appear together or not at all.
            get { if (widthCache >= 128) return false; return true; }
        }

        public byte VlansCount
        {
            // Narrowed to a byte, so 256 entries report 0 and 260 report 4, while Pack still
            // writes every entry.
            get { return (byte)Vlans.Count; }
        }

        public bool HasVlansCount
        {
            get { if (widthCache >= 128) return false; return true; }
        }

        public BoundedList<TekOnuIgmpVlan> Vlans
        {
            get { return vlans; }
            set
            {
                if (value == Vlans) return;
                if (null == value)
                    throw new ArgumentNullException();
                // The bounds check keeps the list limits fixed for this instance, whichever list
                // object holds the entries.
                if (value.MinimumEntries != vlans.MinimumEntries ||
                    value.MaximumEntries != vlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }

        public bool HasVlans
        {
            get { if (widthCache >= 128) return false; return true; }
        }

        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            // The setter rejects values other than OnuIgmpVlan, so the classifier cannot change
            // after construction, and stores the classifier in the base.
            set { if (value != TekLeafAttribute.OnuIgmpVlan) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuIgmpVlan"); base.Leaf = value; }
        }

        /// <summary>
        /// A difference in ActionForUnmanGrp, in any presence flag or in the entries makes the
        /// values unequal. VlansCount follows from the list and is not compared.
        /// </summary>
        public bool Equals(TekAttributeValueOnuIgmpVlan other)
        {
            if(null == other)
                return false;
            return base.Equals(other) && 
                ActionForUnmanGrp.Equals(other.ActionForUnmanGrp) && 
                HasActionForUnmanGrp == other.HasActionForUnmanGrp && 
                HasVlansCount == other.HasVlansCount && 
                Vlans.EntriesEqual(other.Vlans) && 
                HasVlans == other.HasVlans;
        }

        public override bool Equals(TekAttributeValueBase other)
        {
            // Derived types also pass, because the type check uses IsAssignableFrom.
            return (null != other) && (typeof(TekAttributeValueOnuIgmpVlan).IsAssignableFrom(other.GetType())) && Equals((TekAttributeValueOnuIgmpVlan)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Wire order is the base part, the action byte, the count byte, then each entry in
            // list order; UnpackClassifiedFields must read in the same order.
            if(HasActionForUnmanGrp) writer.Write(ActionForUnmanGrp);
            if(HasVlansCount) writer.Write(VlansCount);
            if(HasVlans)
                for (int i = 0; i < Vlans.Count; i++)
                    Vlans[i].Pack(writer);
        }

        public TekAttributeValueOnuIgmpVlan CloneSpecific()
        {
            // The action byte and a clone of the list are copied; Leaf comes from the default
            // constructor.
            TekAttributeValueOnuIgmpVlan theClone = new TekAttributeValueOnuIgmpVlan();
            theClone.ActionForUnmanGrp = ActionForUnmanGrp;
            theClone.Vlans = Vlans.Clone();
            return theClone;
        }

        protected override int GetSpecificByteLength()
        {
            int theByteLength = 0;
            if(HasActionForUnmanGrp) theByteLength++;
            if(HasVlansCount) theByteLength++;
            // With both bytes and two entries present, the length is 1 + 1 + 2*5 = 12; with
            // widthCache at 128 or more, it is 0.
            if(HasVlans) theByteLength += 5*Vlans.Count;
            return theByteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A read error on either byte becomes a MessageUnpackException naming that field, so
            // callers see which step failed.
            try {if(HasActionForUnmanGrp) ActionForUnmanGrp = reader.ReadByte();} catch(Exception) {throw new MessageUnpackException("ActionForUnmanGrp");}
            byte theVlansCount = default(byte);
            try {if(HasVlansCount) theVlansCount = reader.ReadByte();} catch(Exception) {throw new MessageUnpackException("VlansCount");}

            try
            {
                if (HasVlans)
                {
                    // Earlier entries are dropped first, so the list ends holding exactly the wire
                    // count of entries; a count of 0 leaves it empty.
                    Vlans.Clear();
                    while (Vlans.Count < theVlansCount)
                    {
                        TekOnuIgmpVlan theListEntry = new TekOnuIgmpVlan();
                        theListEntry.Unpack(reader);
                        Vlans.Add(theListEntry);
                    }
                }
            }
            catch (MessageUnpackException e) {throw new MessageUnpackException("Vlans", e.FailurePath);}

            // Remaining bytes up to the stream's Length are kept in unparsedBytes, which relies on
            // a stream that reports Length and Position.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TekAttributeValueOnuIgmpVlanDescriptor : StructureDescriptor<TekAttributeValueOnuIgmpVlan>
    {
        public TekAttributeValueOnuIgmpVlanDescriptor() 
            : base("TekAttributeValueOnuIgmpVlan", "Tek Attribute Value ONU IGMP Vlan", "", Categories.Misc, null)
        {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                                              new TekAttributeValueOnuIgmpVlan_ActionForUnmanGrpFieldDescriptor() , 
                                              new TekAttributeValueOnuIgmpVlan_VlansCountFieldDescriptor() , 
                                              new TekAttributeValueOnuIgmpVlan_VlansFieldDescriptor() , 
                                          };
        }
    }

    internal class TekAttributeValueOnuIgmpVlan_ActionForUnmanGrpFieldDescriptor :
        FieldDescriptor<byte, TekAttributeValueOnuIgmpVlan>
    {
        public TekAttributeValueOnuIgmpVlan_ActionForUnmanGrpFieldDescriptor() 
            : base("ActionForUnmanGrp", "Action For Unman Grp", "")
        {}

        public override byte GetValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.ActionForUnmanGrp;
        }

        public override void SetValue(TekAttributeValueOnuIgmpVlan parent, byte value)
        {
            parent.ActionForUnmanGrp = value;
        }

        public override bool GetHasValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.HasActionForUnmanGrp;
        }
    }

    internal class TekAttributeValueOnuIgmpVlan_VlansCountFieldDescriptor :
        FieldDescriptor<byte, TekAttributeValueOnuIgmpVlan>
    {
        public TekAttributeValueOnuIgmpVlan_VlansCountFieldDescriptor() 
            : base("VlansCount", "Vlans Count", "")
        {}

        /// <summary>
        /// The framework cannot set the count because it is derived from the Vlans list.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.VlansCount;
        }

        public override bool GetHasValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.HasVlansCount;
        }
    }

    internal class TekAttributeValueOnuIgmpVlan_VlansFieldDescriptor :
        FieldDescriptor<BoundedList<TekOnuIgmpVlan>, TekAttributeValueOnuIgmpVlan>
    {
        public TekAttributeValueOnuIgmpVlan_VlansFieldDescriptor() 
            : base("Vlans", "Vlans", "")
        {}

        public override IListFieldInfo GetListInfo()
        {
            // The count descriptor is the only non-null argument, tying the list field to its
            // read-only count field.
            return new ListFieldInfo<TekOnuIgmpVlan>(
                null, 
                null, 
                new TekAttributeValueOnuIgmpVlan_VlansCountFieldDescriptor(), 
                null
                );
        }

        public override BoundedList<TekOnuIgmpVlan> GetValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.Vlans;
        }

        public override void SetValue(TekAttributeValueOnuIgmpVlan parent, BoundedList<TekOnuIgmpVlan> value)
        {
            parent.Vlans = value;
        }

        public override bool GetHasValue(TekAttributeValueOnuIgmpVlan parent)
        {
            return parent.HasVlans;
        }
    }

}
