/*
  This file is auto generated, do not modify.
  
version: 1.0.0.r
*/

using OltCommunicationLib;
using System;
using System.IO;
/// disable unused reader warning, usually wrong on enums
#pragma warning disable 168
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Requests one link's SLA settings as message ID 396. The request carries only the target MAC;
    /// the response returns that MAC followed by queue and DBA parameter structures. Send follows
    /// the shared pattern: the request goes with an empty response to OltCommunication, and
    /// SendResult throws if a successful reply names a different Target. Each side can also be
    /// turned into its SetLinkSla counterpart, so settings that were read can be sent back as a
    /// write.
    /// </summary>
    public sealed class GetLinkSlaRequest : PackableBase, IMessageRequest, IEquatable<GetLinkSlaRequest>
    {
        /// <summary>
        /// Never null: the constructor creates it and the setter rejects null.
        /// </summary>
        private MacAddress target;

        public GetLinkSlaRequest()
        {
            target = new MacAddress();
        }

        /// <summary>
        /// A null argument is rejected by the setter with ArgumentNullException.
        /// </summary>
        public GetLinkSlaRequest(MacAddress target)
            : this()
        {
            Target = target;
        }

        public MacAddress Target
        {
            get { return target; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                target = value; 
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 396; }
        }

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetLinkSlaResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetLinkSlaResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetLinkSlaResponse(), timeoutMs));
        }
        
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only Target is compared; the Param and Dba values in the reply are taken as
                // returned.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            public new GetLinkSlaRequest Request { get { return (GetLinkSlaRequest)base.Request; } }
            public new GetLinkSlaResponse Response { get { return (GetLinkSlaResponse)base.Response; } }
        }

        /// <summary>
        /// A null argument gives false; otherwise only the MAC is compared.
        /// </summary>
        public bool Equals(GetLinkSlaRequest other)
        {
            if (other == null)
                return false;
            
            return Target.Equals(other.Target);
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the MacAddress already held instead of replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
        }
        
        /// <summary>
        /// A fixed 6 for the MAC, so this request is always 6 bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                
            return ret;
        }

        public new GetLinkSlaRequest Clone()
        {
            var ret = new GetLinkSlaRequest();
                ret.Target = Target.Clone();
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Copies only the cloned Target into the new SetLinkSlaResponse; its other members keep
        /// whatever its own constructor sets.
        /// </summary>
        public SetLinkSlaResponse ToSetResponse()
        {
            var ret = new SetLinkSlaResponse();
                ret.Target = Target.Clone();
                
            return ret;
        }
    }
    
    public sealed class GetLinkSlaResponse : PackableBase, IMessageResponse, IEquatable<GetLinkSlaResponse>
    {
        private MacAddress target;
        /// <summary>
        /// Param and Dba are never null: the constructor creates both, and both setters reject
        /// null.
        /// </summary>
        private SlaQueueParams param;
        private SlaDbaParams dba;

        public GetLinkSlaResponse()
        {
            target = new MacAddress();
            param = new SlaQueueParams();
            dba = new SlaDbaParams();
        }

        public MacAddress Target
        {
            get { return target; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                target = value; 
            }
        }

        public SlaQueueParams Param
        {
            get { return param; }
            set 
            {
                // The cast to Object makes this a reference comparison, so any == operator defined
                // on SlaQueueParams is not used.
                if ((Object)value == null)
                    throw new ArgumentNullException();
                
                param = value; 
            }
        }

        public SlaDbaParams Dba
        {
            get { return dba; }
            set 
            {
                if ((Object)value == null)
                    throw new ArgumentNullException();
                
                dba = value; 
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 396; }
        }

        public bool Equals(GetLinkSlaResponse other)
        {
            if (other == null)
                return false;
            
            // All three parts must match; Param and Dba use their own Equals.
            return Target.Equals(other.Target) && Param.Equals(other.Param) && Dba.Equals(other.Dba);
        }

        /// <summary>
        /// Target, then Param, then Dba is the wire order; Unpack reads in that order and
        /// GetByteLength sums the same three parts.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
            Dba.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            Param.Unpack(reader);
            Dba.Unpack(reader);
        }
        
        /// <summary>
        /// The MAC is counted as a fixed 6 bytes, while both structures report their own lengths,
        /// so the total follows their sizes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 ret = 0;
                ret += 6;
                ret += Param.GetByteLength();
                ret += Dba.GetByteLength();
                
            return ret;
        }

        public new GetLinkSlaResponse Clone()
        {
            var ret = new GetLinkSlaResponse();
                ret.Target = Target.Clone();
                ret.Param = Param.Clone();
                ret.Dba = Dba.Clone();
                
            return ret;
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Every part is cloned, so later edits to the new request do not reach this response.
        /// </summary>
        public SetLinkSlaRequest ToSetRequest()
        {
            var ret = new SetLinkSlaRequest();
                ret.Target = Target.Clone();
                ret.Param = Param.Clone();
                ret.Dba = Dba.Clone();
                
            return ret;
        }
    }
}
