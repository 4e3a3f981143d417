/*
 * Holds a user ID byte and a list of bytes whose length travels as a count byte, and describes
 * that structure and the LueRamNum enumeration to the message framework. On the wire the layout is
 * UserId, then the count, then that many bytes. Pack derives the count from the list, and Unpack
 * reads the count to know how many bytes follow. StringCount is computed rather than stored, and
 * its read-only field descriptor is linked to the String field as that list's count.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class LueUserString : PackableNotifyBase, ICustomType, IEquatable<LueUserString>
    {
        #region Members

        private byte userId;
        /// <summary>
        /// The BoundedList carries minimum and maximum entry limits. The setter accepts a
        /// replacement only with matching limits, so the limits of this initial list stay in force.
        /// </summary>
        private BoundedList<byte> @string;

        #endregion

        #region Constructors

        public LueUserString()
        {
            this.userId = 0;
            this.@string = new BoundedList<byte>();
        }

        /// <summary>
        /// Appends the given bytes to the empty list created by the parameterless constructor.
        /// </summary>
        public LueUserString(byte userId, System.Collections.Generic.IEnumerable<byte> @string)
            : this()
        {
            this.UserId = userId;
            this.String.AddRange(@string);
        }

        /// <summary>
        /// The params form lets callers pass bytes inline; for example, new LueUserString(1, 0x41,
        /// 0x42) gives UserId 1 and two entries.
        /// </summary>
        public LueUserString(byte userId, params byte[] @string)
            : this()
        {
            this.UserId = userId;
            this.String.AddRange(@string);
        }

        #endregion

        #region Properties

        public byte UserId
        {
            
            get { return this.userId; }
            
            set
            {
                if (value == this.UserId)
                    return;
                
                this.userId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UserId"));
            }
        }
        /// <summary>
        /// Read-only and computed from the list's current size on each call, so it cannot disagree
        /// with the list.
        /// </summary>
        public byte StringCount
        {
            
            get { return (byte)this.String.Count; }
        }
        public BoundedList<byte> String
        {
            
            get { return this.@string; }
            
            set
            {
                // Returns early when the same value is assigned again, so no change notification
                // fires.
                if (value == this.String)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                // A replacement list built with different minimum or maximum limits is rejected
                // with ArgumentException.
                if (value.MinimumEntries != @string.MinimumEntries
                    || value.MaximumEntries != @string.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                this.@string = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("String"));
            }
        }

        #endregion

        #region Methods

        public bool Equals(LueUserString other)
        {
            if ((object)other == null)
                return false;

            // The user IDs must match, and the lists are compared with EntriesEqual.
            return (this.UserId.Equals(other.UserId))
                && (this.String.EntriesEqual(other.String));
        }
        /// <summary>
        /// Example: UserId 7 with entries 0x41 and 0x42 is written as the bytes 07 02 41 42.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(UserId);
            writer.Write(StringCount);
            for (int i = 0; i < String.Count; ++i)
                writer.Write(String[i]);
        }
        public LueUserString Clone()
        {
            LueUserString instance = new LueUserString();
            instance.UserId = this.UserId;
            // Assigning through the setter means the cloned list must report the same limits as
            // the new instance's default list, or ArgumentException is thrown.
            instance.String = this.String.Clone();
            return instance;
        }
        /// <summary>
        /// One byte for UserId, one for the count, plus one per entry; for example, three entries
        /// give 1 + 1 + 3 = 5.
        /// </summary>
        public int GetByteLength()
        {
            int instanceLength = 0;

            instanceLength += sizeof(byte);
            instanceLength += sizeof(byte);
            instanceLength += @String.Count;
            return instanceLength;
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.UserId = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UserId");
            }

            // The count goes into a local variable only, and after the loop StringCount reflects
            // it through the list's size.
            byte stringCount = 0;
            try
            {
                stringCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StringCount");
            }

            try
            {
                // Clearing first means bytes from a constructor or an earlier Unpack are replaced
                // rather than appended to.
                this.String.Clear();

                // Reads one byte per pass until the list holds stringCount entries. A count of 0
                // reads nothing, and a stream that ends early throws, which is reported as
                // "String".
                while (this.String.Count < stringCount)
                {
                    var listElement = reader.ReadByte();
                    this.String.Add(listElement);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("String");
            }
        }
        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion
    }

    internal class LueUserStringDescriptor : StructureDescriptor<LueUserString>
    {
        public LueUserStringDescriptor()
            : base("LueUserString", "Lue User String", "", Categories.Developer, null)
        { }

        /// <summary>
        /// Lists the fields in wire order: UserId, then StringCount, then String.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                 new LueUserString_UserIdFieldDescriptor()
                ,new LueUserString_StringCountFieldDescriptor()
                ,new LueUserString_StringFieldDescriptor()
            };
        }
    }
    internal class LueUserString_UserIdFieldDescriptor : FieldDescriptor<byte, LueUserString>
    {
        public LueUserString_UserIdFieldDescriptor()
            : base("UserId", "User Id", "")
        { }
        public override byte GetValue(LueUserString parent)
        {
            return parent.UserId;
        }
        public override void SetValue(LueUserString parent, byte value)
        {
            parent.UserId = value;
        }
    }
    internal class LueUserString_StringCountFieldDescriptor : FieldDescriptor<byte, LueUserString>
    {
        public LueUserString_StringCountFieldDescriptor()
            : base("StringCount", "String Count", @"Number of elements in String")
        { }
        /// <summary>
        /// The count cannot be set on its own because its value always comes from the length of
        /// String.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }
        public override byte GetValue(LueUserString parent)
        {
            return parent.StringCount;
        }
    }
    internal class LueUserString_StringFieldDescriptor : FieldDescriptor<BoundedList<byte>, LueUserString>
    {
        public LueUserString_StringFieldDescriptor()
            : base("String", "String", "")
        { }
        public override IListFieldInfo GetListInfo()
        {
            // Passes the StringCount descriptor as the list's count field, which ties the
            // framework's view of the list to its length field.
            return new ListFieldInfo<byte>(null, null, new LueUserString_StringCountFieldDescriptor(), null);
        }
        public override BoundedList<byte> GetValue(LueUserString parent)
        {
            return parent.String;
        }
        /// <summary>
        /// Goes through the String setter, so a null list or a list with different limits throws.
        /// </summary>
        public override void SetValue(LueUserString parent, BoundedList<byte> value)
        {
            parent.String = value;
        }
    }

    /// <summary>
    /// Describes the one-byte LueRamNum enumeration, whose entries all have empty descriptions.
    /// </summary>
    internal class LueRamNumDescriptor : EnumDescriptor<LueRamNum, byte>
    {
        public LueRamNumDescriptor()
            : base("LueRamNum", "Lue Ram Num", "LUE RAM selector", Categories.Developer, false)
        { }
        
        /// <summary>
        /// Returns a new array on each call. It holds sixteen entries whose byte values run from 0
        /// through 15 in ascending order with no gaps.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]{
                new EnumEntryDescriptor<byte>("ThirdStageCommonLinearTable", "Third Stage Common Linear Table", "", (byte)(0))
                , new EnumEntryDescriptor<byte>("BinaryMainRAM1", "Binary Main R A M1", "", (byte)(1))
                , new EnumEntryDescriptor<byte>("SixthStageCommonLinearTable", "Sixth Stage Common Linear Table", "", (byte)(2))
                , new EnumEntryDescriptor<byte>("BinaryMainRAM3", "Binary Main R A M3", "", (byte)(3))
                , new EnumEntryDescriptor<byte>("BinaryMainRAM4", "Binary Main R A M4", "", (byte)(4))
                , new EnumEntryDescriptor<byte>("BinaryMainStandbyRAM5", "Binary Main Standby R A M5", "", (byte)(5))
                , new EnumEntryDescriptor<byte>("BinaryShadowRAM1", "Binary Shadow R A M1", "", (byte)(6))
                , new EnumEntryDescriptor<byte>("BinaryShadowRAM2", "Binary Shadow R A M2", "", (byte)(7))
                , new EnumEntryDescriptor<byte>("BinaryShadowRAM3", "Binary Shadow R A M3", "", (byte)(8))
                , new EnumEntryDescriptor<byte>("BinaryShadowRAM4", "Binary Shadow R A M4", "", (byte)(9))
                , new EnumEntryDescriptor<byte>("BinaryShadowStandbyRAM5", "Binary Shadow Standby R A M5", "", (byte)(10))
                , new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM1", "Binary Main And Shadow R A M1", "", (byte)(11))
                , new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM2", "Binary Main And Shadow R A M2", "", (byte)(12))
                , new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM3", "Binary Main And Shadow R A M3", "", (byte)(13))
                , new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM4", "Binary Main And Shadow R A M4", "", (byte)(14))
                , new EnumEntryDescriptor<byte>("BinaryMainAndShadowRAM5", "Binary Main And Shadow R A M5", "", (byte)(15))
            };
        }
    
    } // Ends LueRamNumDescriptor
    
} // Ends Namespace
