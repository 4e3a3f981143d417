/*
 * Builds, sends and converts the request for message 184, which carries a port, global flags and a
 * rule list inherited from the Get response base. Each Send overload calls the matching TrySend,
 * which hands this request and a fresh empty response to the OltCommunication object and wraps the
 * outcome in SendResult. Send then raises any error exceptions the result holds. SendResult checks
 * on success that the reply carries the same port. Packing, unpacking, length and equality defer
 * to the base class, while Clone and the To... methods copy the three fields into a new object.
 */
using Ixnedex.Host.MessageFramework;
using System.IO;
using System;
using Utilities;
using System.Collections.Generic;
using OltCommunicationLib;
				using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteOnuRulesAdvancedRequest : GetOnuRulesAdvancedResponseBase, IMessageRequest, ICloneable, IEquatable<DeleteOnuRulesAdvancedRequest>
    {
        public DeleteOnuRulesAdvancedRequest()
        {
        }
                /// <summary>
                /// Both constructors run the parameterless one first and then append the given
                /// rules to the existing Rules list rather than replacing it. With the params form,
                /// passing no rules adds nothing.
                /// </summary>
                public DeleteOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules) : this()
                {
                    OnuPort = onuPort;
                    Flags = flags;
                    this.Rules.AddRange(rules);
                }
                public DeleteOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, params OnuRuleEntry[] rules) : this()
                {
                    OnuPort = onuPort;
                    Flags = flags;
                    this.Rules.AddRange(rules);
                }

        #region IMessagePart Members
        /// <summary>
        /// The explicit implementation exposes the ID only through IMessagePart. It must stay 184
        /// to agree with the descriptor and the response class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 184; } }
        #endregion
        #region SendResult class
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success, so a failed send is returned without
                // comparing. A reply whose OnuPort differs from the sent one makes this
                // constructor throw, so the caller never receives a SendResult for it.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                }
            }
            /// <summary>
            /// Hides the base property and exposes the concrete request type by casting the stored
            /// value.
            /// </summary>
            public new DeleteOnuRulesAdvancedRequest Request
            {
                get
                {
                    return (DeleteOnuRulesAdvancedRequest)base.Request;
                }
            }
            public new DeleteOnuRulesAdvancedResponse Response
            {
                get
                {
                    return (DeleteOnuRulesAdvancedResponse)base.Response;
                }
            }
        }
        #endregion
        #region Send methods

        /// <summary>
        /// Sends the request and waits for the response.
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new DeleteOnuRulesAdvancedResponse is created for each call. TrySend raises no
            // error exceptions itself, though the SendResult constructor still throws on a port
            // mismatch.
            return new SendResult(olt.Send(this as IMessageRequest, new DeleteOnuRulesAdvancedResponse()));
        }

        /// <summary>
        /// Sends the request and waits for the response.
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            // Runs after SendResult is built, so a port mismatch is reported before any error
            // status.
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends the request and waits for the response.  
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this as IMessageRequest, new DeleteOnuRulesAdvancedResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and waits for the response.
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends the request and waits for the response.  
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Behaves like the other TrySend overloads, with the timeout given in milliseconds
            // instead of a TimeSpan.
            return new SendResult(olt.Send(this as IMessageRequest, new DeleteOnuRulesAdvancedResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request and waits for the response.
        /// </summary>
        /// <returns>SendMessageResponse</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
        #endregion
#region IEquatable<DeleteOnuRulesAdvancedRequest> members
        public bool Equals(DeleteOnuRulesAdvancedRequest other)
        {
            if (other == null) return false;

            // The request adds no fields of its own, so equality rests entirely on the base
            // comparison.
            if (base.Equals(other))
                return true;

            return false;
        }
#endregion
#region PackableBase members
        /// <summary>
        /// The wire layout is exactly the base layout. Pack, Unpack and GetByteLength add nothing
        /// here and must stay in step with the base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
#endregion
#region PackableBase members
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
#endregion
#region IHasByteLength members
        public override int GetByteLength()
        {
            var result = base.GetByteLength();
            return result;
        }
#endregion
#region ICloneable members

                /// <summary>
        /// Create a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public DeleteOnuRulesAdvancedRequest Clone()
        {
            DeleteOnuRulesAdvancedRequest result = new DeleteOnuRulesAdvancedRequest();
            // The port and rule list are copied through their own Clone methods, while Flags is
            // assigned as is.
            result.OnuPort = this.OnuPort.Clone();
            result.Flags = this.Flags;
            result.Rules = this.Rules.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
#endregion
                /// <summary>
                /// Creates a corresponding GetOnuRulesAdvancedResponse message and fills in
                /// the fields.
                /// </summary>
                public GetOnuRulesAdvancedResponse ToGetResponse()
                {
                    // Produces a Get response holding the same port, flags and rules, copied the
                    // same way as in Clone. The descriptor's converter for message 182 calls this
                    // method.
                    GetOnuRulesAdvancedResponse result = new GetOnuRulesAdvancedResponse();
                    result.OnuPort = OnuPort.Clone();
                    result.Flags = Flags;
                    result.Rules = Rules.Clone();
                    return result;
                }

                /// <summary>
                /// Creates a corresponding SetOnuRulesAdvancedRequest message and fills in
                /// the fields.
                /// </summary>
                public SetOnuRulesAdvancedRequest ToSetRequest()
                {
                    // Makes the same copy as ToGetResponse, but into a Set request. The converter
                    // for message 183 calls this method.
                    SetOnuRulesAdvancedRequest result = new SetOnuRulesAdvancedRequest();
                    result.OnuPort = OnuPort.Clone();
                    result.Flags = Flags;
                    result.Rules = Rules.Clone();
                    return result;
                }

    }
}
