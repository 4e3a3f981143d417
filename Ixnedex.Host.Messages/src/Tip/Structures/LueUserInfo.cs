/*
 * Holds a four-field record (Index, Count, User and SubId) that packs into eight bytes. Pack and
 * Unpack use the same order and GetByteLength adds the same sizes, so a field change has to be
 * made in all three. Every setter skips equal values and otherwise raises PropertyChanged with the
 * property name.
 */
using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class LueUserInfo : PackableNotifyBase, ICustomType, ICloneable, IEquatable<LueUserInfo>
    {
        private ushort index;
        private byte count;
        private byte user;
        private UInt32 subId;

        public LueUserInfo()
            : base()
        {
            // Non-nullable members getting default values
            index = 0;
            count = 0;
            user = 0;
            subId = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the setters. Any
        /// non-zero argument therefore raises PropertyChanged during construction.
        /// </summary>
        public LueUserInfo(UInt16 index, byte count, byte user, UInt32 subId)
            : this()
        {
            this.Index = index;
            this.Count = count;
            this.User = user;
            this.SubId = subId;
        }

        public ushort Index
        {
            get { return index; }
            set
            {
                if (value == Index) return;
                index = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Index"));
            }
        }

        public byte Count
        {
            get { return count; }
            set
            {
                if (value == Count) return;
                count = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            }
        }

        public byte User
        {
            get { return user; }
            set
            {
                if (value == User) return;
                user = value;
                OnPropertyChanged(new PropertyChangedEventArgs("User"));
            }
        }

        public UInt32 SubId
        {
            get { return subId; }
            set
            {
                if (value == SubId) return;
                subId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SubId"));
            }
        }

        /// <summary>
        /// Compares the fields in pack order and stops at the first difference. A null argument
        /// gives false.
        /// </summary>
        public bool Equals(LueUserInfo other)
        {
            if (other == null) return false;
            if (!this.Index.Equals(other.Index)) return false;
            if (!this.Count.Equals(other.Count)) return false;
            if (!this.User.Equals(other.User)) return false;
            return this.SubId.Equals(other.SubId);
        }

        /// <summary>
        /// The wire order is Index, Count, User, SubId, in little-endian form as BinaryWriter
        /// writes them. For example, Index 0x0102, Count 3, User 4 and SubId 5 pack as 02 01 03 04
        /// 05 00 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Index);
            writer.Write(Count);
            writer.Write(User);
            writer.Write(SubId);
        }

        #region ICloneable Members

        /// <summary>
        /// All four fields are value types, so copying them through the setters gives a clone that
        /// shares nothing with this object.
        /// </summary>
        public LueUserInfo Clone()
        {
            LueUserInfo clone = new LueUserInfo();
            clone.Index = this.Index;
            clone.Count = this.Count;
            clone.User = this.User;
            clone.SubId = this.SubId;
            return clone;
        }

        #endregion

        /// <summary>
        /// 2 + 1 + 1 + 4 = 8 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int sum;
            sum = 0;
            sum = sum + sizeof(UInt16); // Index
            sum = sum + sizeof(Byte); // Count
            sum = sum + sizeof(Byte); // User
            sum = sum + sizeof(UInt32); // SubId
            return sum;
        }

        /// <summary>
        /// One try block per field lets the MessageUnpackException name the field that failed.
        /// Fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Index = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Index");
            }
            try
            {
                Count = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Count");
            }
            try
            {
                User = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("User");
            }
            try
            {
                SubId = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SubId");
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
