/*
 * Defines message 311, a request that carries a target ONU port label and a bounded list of
 * classification rules. Pack, Unpack and GetByteLength all use the same layout: the port label,
 * then a one-byte rule count, then each rule in list order. Each Send overload passes the request
 * and a new DeleteTelbezoClassificationResponse to the OLT communication object. It wraps what
 * comes back in SendResult, which throws if a successful exchange reports a different target port.
 * Clone and the two convert methods copy the port label and rule list into a new message of this
 * type or of the related Get or Add types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteTelbezoClassificationRequest: PackableBase, IMessageRequest, IEquatable<DeleteTelbezoClassificationRequest>
    {
        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// The minimum and maximum entry limits of this list come from the constructor, and the
        /// Rules setter keeps them fixed by rejecting any replacement list whose limits differ.
        /// </summary>
        private BoundedList<TelbezoOnuClassifRule> rules;

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            // The response class also reports 311, and the framework relies on that value to pair
            // the two.
            get { return 311; }
        }
        #endregion

        #region Constructors

        public DeleteTelbezoClassificationRequest()
        {
            this.targetPort = new TelbezoOnuPortLabel();

            this.rules = new BoundedList<TelbezoOnuClassifRule>();
        }
        
        public DeleteTelbezoClassificationRequest(TelbezoOnuPortLabel targetPort, IEnumerable<TelbezoOnuClassifRule> rules) : this()
        {
            this.TargetPort = targetPort;
            // The rules are appended to the empty list that this() created, so they are held
            // within that list's limits rather than in a list the caller owns.
            this.Rules.AddRange(rules);
        }
        #endregion

        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // Rejecting null here means Pack, Equals, Clone and SendResult can call TargetPort
                // without checking it first.
                if(value==null) { throw new ArgumentNullException(); }

                this.targetPort = value;
            }
        }
        public Byte RulesCount
        {
            // Narrowed to a byte because Pack writes the rule count as a single byte.
            get { return (Byte)this.Rules.Count; }
        }
        public BoundedList<TelbezoOnuClassifRule> Rules
        {
            get { return this.rules; }
            set
            {
                if(value==null) { throw new ArgumentNullException(); }
                // Only the list instance may change, not its limits, so every Rules list keeps the
                // bounds set by the default constructor.
                if((value.MinimumEntries!=this.rules.MinimumEntries)||(value.MaximumEntries!=this.rules.MaximumEntries)) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                this.rules=value;
            }
        }
        #endregion

        #region Methods
        public SendResult Send(OltCommunication olt)
        {
            // The new response object is handed to the OLT call alongside the request, and
            // SendResult then checks that the two agree on TargetPort.
            return new SendResult(olt.Send(this,new DeleteTelbezoClassificationResponse()));   
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteTelbezoClassificationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteTelbezoClassificationResponse(), timeoutMs));
        }
        #endregion

        #region IEquatable<DeleteTelbezoClassificationRequest> Members

        public bool Equals(DeleteTelbezoClassificationRequest other)
        {            
            if(other == null) { return false; }
            if(!TargetPort.Equals(other.TargetPort)) { return false; }
            // EntriesEqual compares the rules held in the two lists rather than the list
            // references, so clones compare equal to their source.
            if(!this.Rules.EntriesEqual(other.Rules)) { return false; }

            return true;
        }

        #endregion

        #region Pack/Unpack Methods
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // The count is written before the rules so that Unpack knows how many rules to read
            // back.
            writer.Write(this.RulesCount);
            for(Int32 i=0;i<this.Rules.Count;i++)
            {
                this.Rules[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            Byte localRulesCount = reader.ReadByte();
            // Clearing first means that unpacking into a reused instance replaces the earlier
            // rules instead of adding to them.
            this.Rules.Clear();
            // Rules are read until the list holds the received count, so a count of 0 reads no
            // rule bytes at all.
            while(this.Rules.Count<localRulesCount)
            {
                TelbezoOnuClassifRule rule = new TelbezoOnuClassifRule();
                rule.Unpack(reader);
                this.Rules.Add(rule);
            }
        }
        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            Int32 len = 0;
            len += TargetPort.GetByteLength();
            // For example, a 4-byte port label and two 6-byte rules give 4 + 1 + 12 = 17 bytes.
            len ++;//rules.Count
            for(Int32 i=0;i<this.Rules.Count;i++)
            {
                len += this.Rules[i].GetByteLength();
            }
            return len;
        }
        #endregion

        #region Clone Methods

        public DeleteTelbezoClassificationRequest Clone()
        {
            DeleteTelbezoClassificationRequest duplicate = new DeleteTelbezoClassificationRequest();

            duplicate.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
            // This goes through the Rules setter, so the cloned list must have the same limits as
            // the list in a newly constructed request, or the setter throws.
            duplicate.Rules = this.Rules.Clone();
            return duplicate;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region SendResult Class
        public sealed class SendResult: SendMessageResponse
        {
            internal SendResult(SendMessageResponse result): base(result)
            {
                // The port check runs only on success, so a failed exchange never raises
                // IDFieldMismatchException even when the response's port was never filled in.
                if(IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                { throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",this.Request.TargetPort,this.Response.TargetPort)); }
                
            }

            #region Properties

            /// <summary>
            /// These hide the base members and cast them to the concrete message types, so callers
            /// can read TargetPort without a cast of their own.
            /// </summary>
            public new DeleteTelbezoClassificationRequest Request
            {
                get { return (DeleteTelbezoClassificationRequest)base.Request; }
            }

            public new DeleteTelbezoClassificationResponse Response
            {
                get { return (DeleteTelbezoClassificationResponse)base.Response; }
            }
            #endregion
        }
        #endregion    
        #region Convert Methods
        public GetTelbezoClassificationResponse ToGetResponse()
        {
            GetTelbezoClassificationResponse response = new GetTelbezoClassificationResponse();

            response.TargetPort = this.TargetPort.Clone();
            // The Rules setter on the target type may also check list limits, so that type's
            // limits must match this one's.
            response.Rules = this.Rules.Clone();
            return response;
        }

        public AddTelbezoClassificationRequest ToAddRequest()
        {
            AddTelbezoClassificationRequest request = new AddTelbezoClassificationRequest();

            request.TargetPort = this.TargetPort.Clone();
            request.Rules = this.Rules.Clone();
            return request;
        }
        #endregion
    }
}
