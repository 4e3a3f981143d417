/*
 * Holds the target port shared by the 0x10C request types and handles its change notification,
 * equality and wire form. The wire form is the port alone: Pack writes it, GetByteLength reports
 * its length, and Unpack replaces it with a newly read label.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoDownstreamRateLimitingRequestBase
        : PackableNotifyBase
        ,IEquatable<GetTelbezoDownstreamRateLimitingRequestBase>
        
    {
        // FIELDS
        private TIPStructures.TelbezoOnuPortLabelBase targetPort;
        
        public GetTelbezoDownstreamRateLimitingRequestBase()
        {
            // The default port is a TelbezoOnuPortLabel21; Unpack replaces it with whatever subtype
            // StaticUnpack reads.
            targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
        }

        public GetTelbezoDownstreamRateLimitingRequestBase(TIPStructures.TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            this.TargetPort = targetPort;
        }
        
        #region Properties
                
        public TIPStructures.TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            // Assigning the instance already held returns without raising PropertyChanged; null is
            // rejected, so TargetPort is never null once constructed.
            set
            {
                if (value == this.TargetPort)
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                
                targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        #endregion
        
        #region Other methods
        
        public bool Equals(GetTelbezoDownstreamRateLimitingRequestBase other)
        {
            if (other == null)
                return false;

            return this.TargetPort.Equals(other.TargetPort);
        }

        #region Pack/unpack methods
        
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }
        /// <summary>
        /// Only MessageUnpackException is caught and rethrown under the name TargetPort with the
        /// inner FailurePath kept, so the reported path points into the nested label; other
        /// exceptions pass through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort = TIPStructures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
        #endregion

        /// <summary>
        /// Virtual so derived types can add their own bytes; here the total is the port's length
        /// alone.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += this.TargetPort.GetByteLength();
            return length;
        }
        #endregion
    }
}
