/*
 * Holds the register number used by the get-register request and serializes it as one 4-byte
 * unsigned integer. Changes to Reg raise PropertyChanged.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltRegisterRequestBase : PackableNotifyBase, IEquatable<GetOltRegisterRequestBase>
    {
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private UInt32 reg;
        
        public GetOltRegisterRequestBase()
        {
            reg = 0;
        }
        
        public GetOltRegisterRequestBase(UInt32 reg)
            : this()
        {
            Reg = reg;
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
        
        public bool Equals(GetOltRegisterRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            return this.Reg.Equals(other.Reg)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            
            
            
            // BinaryWriter writes a UInt32 as 4 little-endian bytes.
            writer.Write(Reg);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            
            
            try
            {
                Reg = reader.ReadUInt32();
            }
            catch (Exception exc)
            {
                // Reports only the field name. The caught exception is not attached.
                throw new MessageUnpackException("Reg");
            }
        }
        
        /// <summary>
        /// Always 4, the size of Reg.
        /// </summary>
        public virtual int GetByteLength()
        {
            var bytes = 0;
            
            bytes += 4;
            return bytes;
        }
    }
}
