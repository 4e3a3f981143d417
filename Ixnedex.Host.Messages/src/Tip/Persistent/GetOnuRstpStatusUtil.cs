/*
 * Keeps a local copy of an ONU RSTP status (a target label and its parameters) and refreshes it
 * over an OLT connection. TryGet sends a GetOnuRstpStatusRequest for the current Target. On
 * success it replaces both Target and Param with the response's objects, and on failure it leaves
 * them untouched. Get is the throwing form. The connection comes from the constructor or
 * ReInitializeOltConnection and is left out of equality and serialization. Pack writes Target then
 * Param, and Unpack reads them back with a new label built by TaggedLabelBase.StaticUnpack.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOnuRstpStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuRstpStatusUtil>
    {
        /// <summary>
        /// Null when the parameterless constructor is used, until ReInitializeOltConnection is
        /// called.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Starts as a TaggedLabelUnknown and is never null afterwards, because the setter rejects
        /// null.
        /// </summary>
        private TaggedLabelBase target;
        
        private OnuRstpStatusParam param;
        
        public GetOnuRstpStatusUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new TaggedLabelUnknown();
            param = new OnuRstpStatusParam();
        }
        
        /// <summary>
        /// Leaves the connection null.
        /// </summary>
        public GetOnuRstpStatusUtil()
            : this(null)
        { }
        
            
        public TaggedLabelBase Target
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
        
            
        public OnuRstpStatusParam Param
        {
            get { return param; }
            set
            {
                if (value == Param) return;
                if (value == null) throw new ArgumentNullException();
                
                param = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Param"));
            }
        }
        
        /// <summary>
        /// Replace the OLT connection being used for communications
        /// with the network.
        /// </summary>
        /// <param name="olt">The OLT connection to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only replaces the reference. Target and Param are unchanged.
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
        public GetOnuRstpStatusRequest.SendResult TryGet()
        {
            var req = new GetOnuRstpStatusRequest();
                
            
            // The request receives the same Target instance, not a copy.
            req.Target = Target;
                                
            GetOnuRstpStatusRequest.SendResult toRet = req.TrySend(olt);
            // On failure, Target and Param keep their previous values.
            if (toRet.IsSuccess)
            {
            
                // Takes the response's instances by reference, so later changes to them are
                // visible through this object.
                Target = toRet.Response.Target;
            
                Param = toRet.Response.Param;
                            
            }
            return toRet;
        }
        
        public GetOnuRstpStatusUtil Clone()
        {
            // The clone shares the same connection object, while Target and Param are cloned.
            var toRet = new GetOnuRstpStatusUtil(olt);
            
            {
                toRet.Target = (TaggedLabelBase) Target.Clone();
            
                toRet.Param = Param.Clone();
            }
            
            return toRet;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Compares only Target and Param. The connection is ignored.
        /// </summary>
        public bool Equals(GetOnuRstpStatusUtil other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            return this.Target.Equals(other.Target)
                &&
                this.Param.Equals(other.Param)
                ;
        }

        /// <summary>
        /// The connection is not serialized.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            
            
            Target.Pack(writer);
            
            
            
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            
            
            try
            {
                // Replaces Target with a new label from StaticUnpack, whereas Param below is
                // filled in place.
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException exc)
            {
                // Only MessageUnpackException is caught and wrapped with the field path. Other
                // exception types propagate unchanged.
                throw new MessageUnpackException("Target", exc.FailurePath);
            }
            
            
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException exc)
            {
                throw new MessageUnpackException("Param", exc.FailurePath);
            }
        }
    }
}
