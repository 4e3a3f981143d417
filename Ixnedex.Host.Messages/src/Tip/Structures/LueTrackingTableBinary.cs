/*
 * Binary variant of LueTrackingTable, with its TableType classifier pinned to Binary and one added
 * field, BinaryTableNum. Pack writes the base fields through base.Pack and then BinaryTableNum as
 * a single byte. UnpackClassifiedFields and GetSpecificByteLength deal only with that added byte.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class LueTrackingTableBinary
        : LueTrackingTable, IEquatable<LueTrackingTableBinary>
    {
        private LueRamNum binaryTableNum;

        /// <summary>
        /// Sets the classifier through base.TableType, because the overriding setter below never
        /// stores a value.
        /// </summary>
        public LueTrackingTableBinary()
            : base()
        {
            binaryTableNum = LueRamNum.ThirdStageCommonLinearTable;
            base.TableType = LueTrackingTableType.Binary;
        }
        public LueTrackingTableBinary(LueRamNum binaryTableNum)
            :this()
        {
            BinaryTableNum = binaryTableNum;
        }

        #region Properties

        public LueRamNum BinaryTableNum
        {
            get { return binaryTableNum; }
            set {
                if (value != BinaryTableNum)
                {
                    binaryTableNum = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("BinaryTableNum"));
                }
            }
        }

        public override LueTrackingTableType TableType
        {
            // Assigning Binary is accepted and changes nothing, while any other value throws, so a
            // Binary table cannot be turned into another kind.
            get { return base.TableType; }
            set { 
            if(value != LueTrackingTableType.Binary)
                throw new MessageFrameworkOperationException("Classifier value cannot be changed from Binary");
            }
        }

        #endregion

        public bool Equals(LueTrackingTableBinary other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&
                this.BinaryTableNum.Equals(other.BinaryTableNum);
        }

        /// <summary>
        /// IsAssignableFrom accepts this type or a subclass; anything else is unequal before the
        /// typed Equals, which also checks base equality, is tried.
        /// </summary>
        public override bool Equals(LueTrackingTable other)
        {
            return other != null &&
            typeof( LueTrackingTableBinary ).IsAssignableFrom( other.GetType() ) &&
            Equals( (LueTrackingTableBinary) other );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Only one byte is written: a LueRamNum whose value exceeds 255 would be truncated by
            // the cast.
            writer.Write( (Byte)BinaryTableNum );
        }

        /// <summary>
        /// Copies BinaryTableNum onto a freshly constructed instance, whose TableType is already
        /// Binary from the constructor.
        /// </summary>
        public LueTrackingTableBinary CloneSpecific()
        {
            LueTrackingTableBinary copy = new LueTrackingTableBinary();
            copy.BinaryTableNum = this.BinaryTableNum;
            return copy;
        }

        /// <summary>
        /// Counts only the added byte, matching the single Write after base.Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int bytePackedSize = 0;
            bytePackedSize += 1 /*BinaryTableNum*/;
            return bytePackedSize;
        }

#pragma warning disable 168
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                BinaryTableNum = (LueRamNum) reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("BinaryTableNum");
            }
        }
#pragma warning restore 168

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
}
