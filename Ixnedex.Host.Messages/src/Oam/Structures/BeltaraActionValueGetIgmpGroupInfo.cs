using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// An <see cref="IMessage"/> structure which contains a value for executing an action.
    /// </summary>
    public class BeltaraActionValueGetIgmpGroupInfo : BeltaraActionValueBase, IEquatable<BeltaraActionValueGetIgmpGroupInfo>
    {
        #region Fields

        /// <summary>
        /// Never null: the constructor creates the list and the Groups setter rejects null.
        /// </summary>
        private BoundedList<BeltaraOnuIgmpGroupNoVid> groups;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfo"/> class.
        /// </summary>
        public BeltaraActionValueGetIgmpGroupInfo()
        {
            groups = new BoundedList<BeltaraOnuIgmpGroupNoVid>();
            Leaf = BeltaraLeafAction.GetIgmpGroupInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfo"/> class.
        /// </summary>
        /// <param name="groups">The <see cref="BoundedList{BeltaraOnuIgmpGroupNoVid}"/> Groups.</param>
        public BeltaraActionValueGetIgmpGroupInfo(IEnumerable<BeltaraOnuIgmpGroupNoVid> groups)
            : this()
        {
            // AddRange runs after this(), so the list bounds are already fixed when the groups are
            // added.
            Groups.AddRange(groups);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfo"/> class.
        /// </summary>
        /// <param name="groups">The <see cref="BoundedList{BeltaraOnuIgmpGroupNoVid}"/> Groups.</param>
        public BeltaraActionValueGetIgmpGroupInfo(params BeltaraOnuIgmpGroupNoVid[] groups)
            : this()
        {
            Groups.AddRange(groups);
        }


        #endregion

        #region Properties


        /// <summary>
        /// The <see cref="byte"/> Groups Count.
        /// </summary>
        public byte GroupsCount
        {
            // The count is derived from the list, not stored. The byte cast truncates above 255,
            // so 256 groups would pack a count of 0 while still writing every group.
            get { return (byte)Groups.Count; }
        }

        /// <summary>
        /// <c>true</c> if the field GroupsCount is present, <c>false</c> otherwise.
        /// </summary>
        public bool HasGroupsCount
        {
            // Count and list share one widthCache test, so they are always present together.
            get { if (widthCache >= 128) return false; else return true; }
        }

        /// <summary>
        /// The <see cref="BoundedList{BeltaraOnuIgmpGroupNoVid}"/> Groups.
        /// </summary>
        public BoundedList<BeltaraOnuIgmpGroupNoVid> Groups
        {
            get { return groups; }
            set
            {
                if (value == Groups)
                {
                    return;
                }

                // The null check follows the equality check, so assigning the current list does
                // nothing, while null throws.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same Minimum/MaximumEntries as the current
                // one, which keeps the bounds fixed for the life of the instance.
                if(value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                groups = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
            }
        }


        /// <summary>
        /// <c>true</c> if the field Groups is present, <c>false</c> otherwise.
        /// </summary>
        public bool HasGroups
        {
            get { if (widthCache >= 128) return false; else return true; }
        }

        /// <summary>
        /// The leaf classifier portion.
        /// </summary>
        /// <value>
        /// GetIgmpGroupInfo
        /// </value>
        public override BeltaraLeafAction Leaf
        { 
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != BeltaraLeafAction.GetIgmpGroupInfo)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetIgmpGroupInfo");
                }
                base.Leaf = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(BeltaraActionValueGetIgmpGroupInfo other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared entry by entry with EntriesEqual; GroupsCount is derived from the
            // list, so only its presence flag is compared.
            if (base.Equals(other))
            if (HasGroupsCount == other.HasGroupsCount)
            if (Groups.EntriesEqual(other.Groups))
            if (HasGroups == other.HasGroups)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(BeltaraActionValueBase other)
        {
            return other != null && typeof(BeltaraActionValueGetIgmpGroupInfo).IsAssignableFrom(other.GetType()) && Equals((BeltaraActionValueGetIgmpGroupInfo)other);
        }

        /// <summary>
        /// Serializes the instance into its binary representation.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> used to write the instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The count byte must come before the groups, because the reader uses it to know how
            // many groups to read.
            if (HasGroupsCount)
            {
                writer.Write(GroupsCount);
            }
            if (HasGroups)
            {
                for (int index = 0; index < Groups.Count; index++)
                {
                    Groups[index].Pack(writer);
                }
            }
}

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public BeltaraActionValueGetIgmpGroupInfo CloneSpecific()
        {
            var result = new BeltaraActionValueGetIgmpGroupInfo();
            // Groups.Clone has the same bounds, so the setter's bounds check passes.
            result.Groups = Groups.Clone();
            return result;
        }

        /// <summary>
        /// Returns the number of bytes the instance serializes into or deserializes from.
        /// </summary>
        /// <returns>The number of bytes the instance serializes into or deserializes from.</returns>
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            if (HasGroupsCount)
            {
                result += 1;
            }
            if (HasGroups)
            {
                // Each group takes a fixed 5 bytes; for example, 3 groups give 1 + 15 = 16 bytes.
                result += 5 * Groups.Count;
            }
            return result;
        }

        /// <summary>
        /// Deserializes the the classified fields of the instance.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> used to read the instance.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Stays 0 when the count is absent, so no groups are read.
            var groupsCountMember = default(byte);
            try
            {
               if (HasGroupsCount)
               {
                  groupsCountMember = reader.ReadByte();
               }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupsCount");
            }

            try
            {
                if (HasGroups)
                {
                    // Any existing entries are cleared first, so unpacking replaces the list
                    // rather than adding to it.
                    Groups.Clear();
                    // Exactly as many groups are read as the count byte gives; a count of 0 reads
                    // none.
                    while (Groups.Count < groupsCountMember)
                    {
                        var item = new BeltaraOnuIgmpGroupNoVid();
                        item.Unpack(reader);
                        Groups.Add(item);
                    }
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
            // Anything after the last group is kept in unparsedBytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes(unchecked((int)(reader.BaseStream.Length - reader.BaseStream.Position))));
        }

        #region IClassifiedDataBlockStructure Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    internal class BeltaraActionValueGetIgmpGroupInfoDescriptor : StructureDescriptor<BeltaraActionValueGetIgmpGroupInfo>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfoDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetIgmpGroupInfoDescriptor() : base("BeltaraActionValueGetIgmpGroupInfo", "Beltara Action Value Get IGMP Group Info", "", Categories.Misc, null) { }

        /// <summary>
        /// Enumerates the fields of the Structure.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IFieldDescriptor}"/> of the Structure's field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraActionValueGetIgmpGroupInfo_GroupsCountFieldDescriptor(),
                new BeltaraActionValueGetIgmpGroupInfo_GroupsFieldDescriptor(),
            };
        }

        #endregion
    }

    /// <summary>
    /// The count is read-only for tooling (CanSetValue is false), since it always follows the list.
    /// </summary>
    internal class BeltaraActionValueGetIgmpGroupInfo_GroupsCountFieldDescriptor : FieldDescriptor<byte, BeltaraActionValueGetIgmpGroupInfo>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfo_GroupsCountFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetIgmpGroupInfo_GroupsCountFieldDescriptor() : base("GroupsCount", "Groups Count", "") { }

        /// <summary>
        /// Gets a value indicating whether this instance's value can be set.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can be set; otherwise, <c>false</c>.
        /// </value>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override byte GetValue(BeltaraActionValueGetIgmpGroupInfo parent)
        {
            return parent.GroupsCount;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueGetIgmpGroupInfo parent)
        {
            return parent.HasGroupsCount;
        }
    }

    internal class BeltaraActionValueGetIgmpGroupInfo_GroupsFieldDescriptor : FieldDescriptor<BoundedList<BeltaraOnuIgmpGroupNoVid>, BeltaraActionValueGetIgmpGroupInfo>
    {
        #region Construction
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueGetIgmpGroupInfo_GroupsFieldDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueGetIgmpGroupInfo_GroupsFieldDescriptor() : base("Groups", "Groups", "") { }

        /// <summary>
        /// Gets the list field info for the field.
        /// </summary>
        /// <returns>A <see cref="IListFieldInfo"/> which provides information about the list field.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Ties the list to its count field, so tooling can show which field sizes the list.
            return new ListFieldInfo<BeltaraOnuIgmpGroupNoVid>(null, null, new BeltaraActionValueGetIgmpGroupInfo_GroupsCountFieldDescriptor(), null);
       }

         #endregion

        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override BoundedList<BeltaraOnuIgmpGroupNoVid> GetValue(BeltaraActionValueGetIgmpGroupInfo parent)
        {
            return parent.Groups;
        }
        
        /// <summary>
        /// Sets the value of the field.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(BeltaraActionValueGetIgmpGroupInfo parent, BoundedList<BeltaraOnuIgmpGroupNoVid> value)
        {
            // Goes through the Groups setter, so tooling cannot swap in a null list or one with
            // different bounds.
            parent.Groups = value;
        }

        /// <summary>
        /// Gets a value indicated whether the optional field has a value in the structure.
        /// </summary>
        /// <param name="parent">The Structure which contains the field.</param>
        public override bool GetHasValue(BeltaraActionValueGetIgmpGroupInfo parent)
        {
            return parent.HasGroups;
        }
    }

}
