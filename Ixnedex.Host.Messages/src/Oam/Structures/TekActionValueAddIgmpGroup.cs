/*
 * Models the AddIgmpGroup action value: a count byte followed by a list of TekOnuIgmpGroupNoVid
 * entries, written after whatever the base packs. The count is never stored. GroupsCount derives
 * it from the list on demand, and unpacking uses the wire count only to know how many entries to
 * read. Both fields share one presence test on the inherited widthCache, so they are written,
 * measured and read together or not at all. The descriptor classes expose the two fields to the
 * framework, with the count read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TekActionValueAddIgmpGroup : TekActionValueBase, IEquatable<TekActionValueAddIgmpGroup>
    {
        /// <summary>
        /// Backing list; the Groups setter accepts a replacement only if it has the same
        /// MinimumEntries and MaximumEntries.
        /// </summary>
        private BoundedList<TekOnuIgmpGroupNoVid> groups;

        public TekActionValueAddIgmpGroup()
        {
            groups = new BoundedList<TekOnuIgmpGroupNoVid>();
            // Goes through the overriding Leaf setter, which accepts only AddIgmpGroup.
            Leaf = TekLeafAction.AddIgmpGroup;
        }

        public TekActionValueAddIgmpGroup(IEnumerable<TekOnuIgmpGroupNoVid> groups)
            : this()
        {
            Groups.AddRange(groups);
        }

        public TekActionValueAddIgmpGroup(params TekOnuIgmpGroupNoVid[] groups)
            : this()
        {
            Groups.AddRange(groups);
        }

        public byte GroupsCount
        {
            // Narrowed to a byte, so a list of 300 entries reports 44 (300 - 256), while Pack
            // still writes all 300 entries.
            get { return (byte)Groups.Count; }
        }

        public bool HasGroupsCount
        {
            // False when the inherited widthCache is 128 or more. HasGroups uses the identical
            // test, so the count and the list are present or absent together.
            get { if (widthCache >= 128) return false; return true; }
        }

        public BoundedList<TekOnuIgmpGroupNoVid> Groups
        {
            get { return groups; }
            set
            {
                // Assigning the list already held does nothing and raises no PropertyChanged
                // event.
                if (value == Groups) return;
                if (null == value)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != groups.MinimumEntries ||
                    value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        public bool HasGroups
        {
            get { if (widthCache >= 128) return false; return true; }
        }

        public override TekLeafAction Leaf
        {
            get { return base.Leaf; }
            // The setter rejects values other than AddIgmpGroup and stores the classifier in the
            // base.
            set { if (value != TekLeafAction.AddIgmpGroup) throw new MessageFrameworkOperationException("Classifier value cannot be changed from AddIgmpGroup"); base.Leaf = value; }
        }

        /// <summary>
        /// Presence flags are compared as well as entries, so two values with equal lists differ if
        /// only one has widthCache at 128 or more. The count needs no comparison because it follows
        /// from the list.
        /// </summary>
        public bool Equals(TekActionValueAddIgmpGroup other)
        {
            if(null == other)
                return false;
            return base.Equals(other) && 
                HasGroupsCount == other.HasGroupsCount && 
                Groups.EntriesEqual(other.Groups) && 
                HasGroups == other.HasGroups;
        }

        public override bool Equals(TekActionValueBase other)
        {
            return (null != other) && (typeof(TekActionValueAddIgmpGroup).IsAssignableFrom(other.GetType())) && Equals((TekActionValueAddIgmpGroup)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Order is the base fields, one count byte, then each entry in list order;
            // UnpackClassifiedFields reads in the same order.
            if(HasGroupsCount) writer.Write(GroupsCount);
            if(HasGroups)
                for (int i = 0; i < Groups.Count; i++)
                    Groups[i].Pack(writer);
        }

        public TekActionValueAddIgmpGroup CloneSpecific()
        {
            // Only the list is copied, through its Clone; Leaf is set by the default constructor.
            TekActionValueAddIgmpGroup theClone = new TekActionValueAddIgmpGroup();
            theClone.Groups = Groups.Clone();
            return theClone;
        }

        protected override int GetSpecificByteLength()
        {
            int theByteLength = 0;
            if(HasGroupsCount) theByteLength++;
            // Each entry counts as five bytes. With three groups and both fields present, the
            // result is 1 + 15 = 16; with widthCache at 128 or more, it is 0.
            if(HasGroups) theByteLength += 5*Groups.Count;
            return theByteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte theGroupsCount = default(byte);
            // Any exception while reading the count, such as reaching the end of the stream,
            // becomes a MessageUnpackException naming GroupsCount.
            try {if(HasGroupsCount) theGroupsCount = reader.ReadByte();} catch(Exception) {throw new MessageUnpackException("GroupsCount");}

            try
            {
                if (HasGroups)
                {
                    // Clearing first discards earlier entries, so the list ends with exactly the
                    // wire count of entries; a count of 0 leaves it empty.
                    Groups.Clear();
                    while (Groups.Count < theGroupsCount)
                    {
                        TekOnuIgmpGroupNoVid theListEntry = new TekOnuIgmpGroupNoVid();
                        theListEntry.Unpack(reader);
                        Groups.Add(theListEntry);
                    }
                }
            }
            catch (MessageUnpackException e) {throw new MessageUnpackException("Groups", e.FailurePath);}

            // Everything from the current position to the stream's Length is kept in
            // unparsedBytes, which needs a stream that reports Length and Position.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TekActionValueAddIgmpGroupDescriptor : StructureDescriptor<TekActionValueAddIgmpGroup>
    {
        public TekActionValueAddIgmpGroupDescriptor() 
            : base("TekActionValueAddIgmpGroup", "Tek Action Value Add IGMP Group", "", Categories.Misc, null)
        {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                                              new TekActionValueAddIgmpGroup_GroupsCountFieldDescriptor() , 
                                              new TekActionValueAddIgmpGroup_GroupsFieldDescriptor() , 
                                          };
        }
    }

    internal class TekActionValueAddIgmpGroup_GroupsCountFieldDescriptor :
        FieldDescriptor<byte, TekActionValueAddIgmpGroup>
    {
        public TekActionValueAddIgmpGroup_GroupsCountFieldDescriptor() 
            : base("GroupsCount", "Groups Count", "")
        {}

        /// <summary>
        /// Read-only to the framework because the count is derived from the Groups list.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(TekActionValueAddIgmpGroup parent)
        {
            return parent.GroupsCount;
        }

        public override bool GetHasValue(TekActionValueAddIgmpGroup parent)
        {
            return parent.HasGroupsCount;
        }
    }

    internal class TekActionValueAddIgmpGroup_GroupsFieldDescriptor :
        FieldDescriptor<BoundedList<TekOnuIgmpGroupNoVid>, TekActionValueAddIgmpGroup>
    {
        public TekActionValueAddIgmpGroup_GroupsFieldDescriptor() 
            : base("Groups", "Groups", "")
        {}

        public override IListFieldInfo GetListInfo()
        {
            // The read-only count descriptor goes in the third position, and the other three
            // arguments are null.
            return new ListFieldInfo<TekOnuIgmpGroupNoVid>(
                null, 
                null, 
                new TekActionValueAddIgmpGroup_GroupsCountFieldDescriptor(), 
                null
                );
        }

        public override BoundedList<TekOnuIgmpGroupNoVid> GetValue(TekActionValueAddIgmpGroup parent)
        {
            return parent.Groups;
        }

        public override void SetValue(TekActionValueAddIgmpGroup parent, BoundedList<TekOnuIgmpGroupNoVid> value)
        {
            parent.Groups = value;
        }

        public override bool GetHasValue(TekActionValueAddIgmpGroup parent)
        {
            return parent.HasGroups;
        }
    }

}
