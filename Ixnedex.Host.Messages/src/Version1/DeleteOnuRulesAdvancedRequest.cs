using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
#if !SILVERLIGHT
#endif
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class DeleteOnuRulesAdvancedRequest : GetOnuRulesAdvancedResponseBase, IMessageRequest, ICloneable, IEquatable<DeleteOnuRulesAdvancedRequest>
    {
        public DeleteOnuRulesAdvancedRequest() : base() { }

        public DeleteOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules) : this()
        {
            this.OnuPort = onuPort;
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        public DeleteOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, params OnuRuleEntry[] rules) : this()
        {
            this.OnuPort = onuPort;
            this.Flags = flags;
            this.Rules.AddRange(rules);
        }

        #region IMessagePart members
        UInt16 IMessagePart.MessageID { get { return 184; } }
        #endregion

        #region Try/Send methods

        public new SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse()));
        }

        public new SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse(), timeout));
        }

        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse(), timeoutMs));
        }

        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Equatable

        public bool Equals(DeleteOnuRulesAdvancedRequest other)
        {
            if ((Object)other == null) return false;
            return base.Equals(other) &&
                true;
        }

        #endregion

        #region Packable

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region ReadOnlyPackable

        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }

        #endregion

        #region Conversion

        /// <summary>
        /// Returns a deep copy of this message.
        /// </summary>
        /// <returns>A deep copy of this message.</returns>
        public new DeleteOnuRulesAdvancedRequest Clone()
        {
            DeleteOnuRulesAdvancedRequest clone = new DeleteOnuRulesAdvancedRequest();
            clone.OnuPort = this.OnuPort.Clone();
            clone.Flags = this.Flags;
            clone.Rules = this.Rules.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Converter Methods

        /// <summary>
        /// Converts the request to the "Get ONU Rules Advanced" response
        /// </summary>
        public GetOnuRulesAdvancedResponse ToGetResponse()
        {
            GetOnuRulesAdvancedResponse result = new GetOnuRulesAdvancedResponse();
            result.OnuPort = this.OnuPort.Clone();
            result.Flags = this.Flags;
            result.Rules = this.Rules.Clone();
            return result;
        }

        /// <summary>
        /// Converts the request to the "Set ONU Rules Advanced" request
        /// </summary>
        public SetOnuRulesAdvancedRequest ToSetRequest()
        {
            SetOnuRulesAdvancedRequest result = new SetOnuRulesAdvancedRequest();
            result.OnuPort = this.OnuPort.Clone();
            result.Flags = this.Flags;
            result.Rules = this.Rules.Clone();
            return result;
        }

        #endregion

        #region SendResult

        /// <summary>
        /// Represents the result from sending a DeleteOnuRulesAdvanced request.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && !this.Request.OnuPort.Equals(this.Response.OnuPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            new public DeleteOnuRulesAdvancedRequest Request
            {
                get { return (DeleteOnuRulesAdvancedRequest)base.Request; }
            }

            new public DeleteOnuRulesAdvancedResponse Response
            {
                get { return (DeleteOnuRulesAdvancedResponse)base.Response; }
            }
        }
        #endregion
    }
}
