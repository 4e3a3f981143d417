/*
 * Holds the reply to message 248: the echoed port label and a PassThroughStatsParams block. Pack
 * writes Target and then Param, and Unpack reads them back in the same order. A Param failure is
 * reported with "Param" prefixed to the inner failure path, so nested errors show where they
 * occurred. GetByteLength adds a fixed 8 bytes for Target to whatever Param reports.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltLacpPassThroughStatsLegacyResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOltLacpPassThroughStatsLegacyResponse>
    {
        private PortLabel target;
        
        /// <summary>
        /// Never null: the constructor creates a default and the setter rejects null.
        /// </summary>
        private PassThroughStatsParams param;
        
        public GetOltLacpPassThroughStatsLegacyResponse()
        {
            target = new PortLabel();
            param = new PassThroughStatsParams();
        }
        
            
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }
        
            
        public PassThroughStatsParams Param
        {
            get { return param; }
            set
            {
                // Equal values return early without a PropertyChanged event. Null is rejected only
                // after that check.
                if (value == Param) return;
                if (value == null) throw new ArgumentNullException();
                
                param = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Param"));
            }
        }
        
        
        ushort IMessagePart.MessageID
        {
            get { return 248; }
        }
        
        
        public bool Equals(GetOltLacpPassThroughStatsLegacyResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            // Both Target and Param must match for the responses to count as equal.
            return this.Target.Equals(other.Target)
                &&
                this.Param.Equals(other.Param)
                ;
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            
            
            
            // Param follows Target with no separator or length prefix, so Unpack must read Target
            // first.
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            try
            {
                Target.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Target");
            }
            
            
            try
            {
                // Only MessageUnpackException is caught here. Any other exception type from
                // Param.Unpack propagates unchanged.
                Param.Unpack(reader);
            }
            catch (MessageUnpackException exc)
            {
                // Keeps the inner FailurePath, so the error points at the field inside Param that
                // failed.
                throw new MessageUnpackException("Param", exc.FailurePath);
            }
        }
        
        public virtual int GetByteLength()
        {
            var bytes = 0;
            
            bytes += 8;
            
            // Param must implement IHasByteLength or the cast throws InvalidCastException. For
            // example, if Param reports 20 bytes, the total is 28.
            bytes += ((IHasByteLength) Param).GetByteLength();
            return bytes;
        }
        
        public GetOltLacpPassThroughStatsLegacyResponse Clone()
        {
            var toRet = new GetOltLacpPassThroughStatsLegacyResponse();
            
            {
                toRet.Target = Target.Clone();
            
                // Uses Param.Clone() rather than sharing the same instance.
                toRet.Param = Param.Clone();
            }
            
            return toRet;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
    }
}
