/*
 * Models a CoS translation table: an input priority type followed by a list held at exactly eight
 * OnuMinMaxPri entries. Because the list length is fixed, Pack writes no count byte, and Unpack
 * reads into the entries already in the list. The Cos setter accepts only lists with the same
 * eight-and-eight bounds, and Clone and the descriptor's list info both use those bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuPortCosTable : PackableNotifyBase,  ICustomType, IEquatable<OnuPortCosTable>
    {
        private OnuPriType inputPri;
        private BoundedList<OnuMinMaxPri> cos;

        public OnuPortCosTable()
        {
            this.inputPri = OnuPriType.Cos;
            // Minimum and maximum are both 8, and the Cos setter checks any replacement list
            // against these bounds.
            this.cos = new BoundedList<OnuMinMaxPri>(8, 8);

        }

        public OnuPortCosTable(OnuPriType inputPri, IList<OnuMinMaxPri> cos)
                :this()
        {
            this.InputPri = inputPri;
            // this() sets the defaults first; the given entries are then handed to the existing
            // bounded list rather than replacing it.
            this.Cos.SetEntries(cos);
        }


        public OnuPriType InputPri
        {
            get { return inputPri; }
            set
            {
                if (value == this.InputPri) return;
                inputPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InputPri"));
            }
        }

        public BoundedList<OnuMinMaxPri> Cos
        {
            get { return cos; }
            set
            {
                // Assigning the same reference does nothing; null throws; a list whose bounds
                // differ from 8 and 8 throws ArgumentException.
                if (value == this.Cos) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != cos.MinimumEntries || value.MaximumEntries != cos.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                cos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cos"));
            }
        }

        
        public bool Equals(OnuPortCosTable other)
        {
            if (other == null)
                return false;
            // Compares the list contents with EntriesEqual rather than comparing list references.
            return InputPri.Equals(other.InputPri) &&
                   Cos.EntriesEqual(other.Cos);
        }
        

        public override void Pack(BinaryWriter writer)
        {
            // InputPri goes out as one byte, then each Cos entry packs itself; no entry count is
            // written before them.
            writer.Write((byte) InputPri);
            for (int i = 0; i < Cos.Count; i++)
            {
                Cos[i].Pack(writer);
            }
        }

        public OnuPortCosTable Clone()
        {
            OnuPortCosTable message = new OnuPortCosTable();
            message.InputPri = InputPri;
            // The copied list passes through the Cos setter, so its bounds must still be 8 and 8.
            message.Cos = Cos.Clone();
            return message;
        }

        public int GetByteLength()
        {
            int total = 0;
            total += 1; // field InputPri
            // The constant 16 covers the whole Cos list because its length is fixed; the entries
            // themselves are not asked for their size. The total is 17.
            total += 16;
            return total;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The cast accepts any byte value, including values with no named OnuPriType
                // member.
                InputPri = (OnuPriType) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InputPri");
            }
            try
            {
                // Reads into the entries Cos already holds, so it consumes exactly Cos.Count
                // entries.
                for (int i = 0; i < Cos.Count; i++)
                {
                    Cos[i].Unpack(reader);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is wrapped, with Cos added in front of the inner
                // failure path; other exceptions pass through unchanged.
                throw new MessageUnpackException("Cos", e.FailurePath);
            }
        }
        #region Implementation of ICloneable
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    internal class OnuPortCosTableDescriptor 
            : StructureDescriptor<OnuPortCosTable>
    {
        public OnuPortCosTableDescriptor()
            : base("OnuPortCosTable", "ONU Port Cos Table", "CoS translation table",
                    Categories.PortManagement, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortCosTable_InputPriFieldDescriptor(), 
                new OnuPortCosTable_CosFieldDescriptor(), 
            };
        }


        private class OnuPortCosTable_InputPriFieldDescriptor
                : FieldDescriptor<OnuPriType, OnuPortCosTable>
        {
            public OnuPortCosTable_InputPriFieldDescriptor() :
                base("InputPri", "Input Pri", "Input priority type")
            {
            }
            public override OnuPriType GetValue(OnuPortCosTable parent)
            {
                return parent.InputPri;
            }
            public override void SetValue(OnuPortCosTable parent, OnuPriType value)
            {
                parent.InputPri = value;
            }
        }
        
        private class OnuPortCosTable_CosFieldDescriptor
                : FieldDescriptor<BoundedList<OnuMinMaxPri>, OnuPortCosTable>
        {
            public OnuPortCosTable_CosFieldDescriptor() :
                base("Cos", "Cos", "Priority bounds for CoS values")
            {
            }
            public override IListFieldInfo GetListInfo()
            {
                // Matches the fixed eight-entry bounds the constructor gives the list.
                return new ListFieldInfo<OnuMinMaxPri>(
                        8, // minimum
                        8); //maximum
            }
            public override BoundedList<OnuMinMaxPri> GetValue(OnuPortCosTable parent)
            {
                return parent.Cos;
            }
            public override void SetValue(OnuPortCosTable parent, BoundedList<OnuMinMaxPri> value)
            {
                parent.Cos = value;
            }
        }
    }
}
