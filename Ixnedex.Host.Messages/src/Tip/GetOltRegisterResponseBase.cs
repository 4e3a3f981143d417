/*
 * Holds a register number and its value, raises PropertyChanged when either changes, and
 * serializes them as two 4-byte unsigned integers: Reg first, then Val.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltRegisterResponseBase : PackableNotifyBase, IEquatable<GetOltRegisterResponseBase>
    {
        private UInt32 reg;
        
        private UInt32 val;
        
        public GetOltRegisterResponseBase()
        {
            reg = 0;
            val = 0;
        }
        
        /// <summary>
        /// GetOltRegisterResponse does not expose this overload, so it is reachable only from
        /// derived classes that call it.
        /// </summary>
        public GetOltRegisterResponseBase(UInt32 reg, UInt32 val)
            : this()
        {
            Reg = reg;
            Val = val;
        }
        
            
        public UInt32 Reg
        {
            get { return reg; }
            set
            {
                // Equal values return without raising PropertyChanged.
                if (value == Reg) return;
                reg = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reg"));
            }
        }
        
            
        public UInt32 Val
        {
            get { return val; }
            set
            {
                // Equal values return without raising PropertyChanged.
                if (value == Val) return;
                val = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
            }
        }
        
        public bool Equals(GetOltRegisterResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            // Both fields must match.
            return this.Reg.Equals(other.Reg)
                &&
                this.Val.Equals(other.Val)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            
            
            
            // Reg precedes Val. Unpack, the field descriptors and OltRegisterUtil.Pack use the
            // same order.
            writer.Write(Reg);
            
            
            
            writer.Write(Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            
            
            try
            {
                Reg = reader.ReadUInt32();
            }
            catch (Exception exc)
            {
                // If Reg cannot be read, Val is not attempted.
                throw new MessageUnpackException("Reg");
            }
            
            
            try
            {
                // A failure here leaves Reg already updated while Val keeps its old value.
                Val = reader.ReadUInt32();
            }
            catch (Exception exc)
            {
                throw new MessageUnpackException("Val");
            }
        }
        
        /// <summary>
        /// 4 bytes for Reg plus 4 for Val, giving 8.
        /// </summary>
        public virtual int GetByteLength()
        {
            var bytes = 0;
            
            bytes += 4;
            
            bytes += 4;
            return bytes;
        }
    }
}
