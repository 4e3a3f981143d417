/*
 * Mirrors one OLT register locally as Reg and Val and synchronizes them over a stored connection.
 * TryGet reads the register named by Reg and, on success, copies Reg and Val from the reply.
 * TrySet sends both values and, on success, takes only Reg back. Get and Set are the throwing
 * forms. The connection is excluded from equality and serialization, and Pack and Unpack use two
 * 4-byte unsigned integers, Reg then Val.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltRegisterUtil : PackableNotifyBase, ICloneable, IEquatable<OltRegisterUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor until ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Selects the register that TryGet reads and TrySet writes.
        /// </summary>
        private UInt32 reg;
        
        /// <summary>
        /// Filled by TryGet and sent by TrySet.
        /// </summary>
        private UInt32 val;
        
        public OltRegisterUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            reg = 0;
            val = 0;
        }
        
        /// <summary>
        /// Leaves the connection null.
        /// </summary>
        public OltRegisterUtil()
            : this(null)
        { }
        
            
        public UInt32 Reg
        {
            get { return reg; }
            set
            {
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
                if (value == Val) return;
                val = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
            }
        }
        
        /// <summary>
        /// Replace the OLT connection being used for communications
        /// with the network.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only replaces the reference. Reg and Val are unchanged.
            this.olt = olt;
        }
        
        /// <summary>
        /// Get the fields of this persisent message from the network.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Get the fields of this persisent message from the network.
        /// </summary>
        public GetOltRegisterRequest.SendResult TryGet()
        {
            var req = new GetOltRegisterRequest();
                
            
            // Reg picks which register to read.
            req.Reg = Reg;
                                
            GetOltRegisterRequest.SendResult toRet = req.TrySend(olt);
            // On failure, Reg and Val keep their previous values.
            if (toRet.IsSuccess)
            {
            
                // SendResult has already thrown if the echoed Reg differed, so this assignment
                // never changes Reg. Val carries the new data.
                Reg = toRet.Response.Reg;
            
                Val = toRet.Response.Val;
                            
            }
            return toRet;
        }
        
        /// <summary>
        /// Set the fields of this persistent message on the network.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Set the fields of this persistent message on the network.
        /// </summary>
        public SetOltRegisterRequest.SendResult TrySet()
        {
            // For example, Reg 32 and Val 255 send a request to write 255 into register 32.
            var req = new SetOltRegisterRequest();
            
            req.Reg = Reg;
            
            req.Val = Val;
                                
            SetOltRegisterRequest.SendResult toRet = req.TrySend(olt);
            if (toRet.IsSuccess)
            {
            
                // Only Reg is taken from the reply. Val keeps the value that was sent.
                Reg = toRet.Response.Reg;
                            
            }
            return toRet;
        }

        public OltRegisterUtil Clone()
        {
            // The copy shares the same connection object.
            var toRet = new OltRegisterUtil(olt);
            
            {
                toRet.Reg = Reg;
            
                toRet.Val = Val;
            }
            
            return toRet;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Compares Reg and Val. The connection is ignored.
        /// </summary>
        public bool Equals(OltRegisterUtil other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            return this.Reg.Equals(other.Reg)
                &&
                this.Val.Equals(other.Val)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            
            
            
            // Same 8-byte layout as GetOltRegisterResponseBase: Reg, then Val.
            writer.Write(Reg);
            
            
            
            writer.Write(Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            
            
            try
            {
                Reg = reader.ReadUInt32();
            }
            catch (System.Exception)
            {
                // If Reg cannot be read, Val is not attempted.
                throw new MessageUnpackException("Reg");
            }
            
            
            try
            {
                // A failure here leaves Reg already updated while Val keeps its old value.
                Val = reader.ReadUInt32();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Val");
            }
        }
    }
}
