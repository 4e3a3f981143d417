/*
 * Builds the 0xE8 request, which carries only the target ONU's MAC address, and sends it over an
 * OltCommunication connection together with a new, blank response object. Each TrySend overload
 * wraps the connection's result in SendResult, whose constructor checks that a successful reply
 * names the same ONU. Each Send overload does the same and then calls ThrowErrorExceptions, so
 * error results surface as exceptions. Pack, Unpack and GetByteLength must describe the same
 * six-byte layout.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    
    public class GetTelbezoOnuCapabilitiesRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoOnuCapabilitiesRequest>
    {
        
        /// <summary>
        /// Never null after construction: the constructor assigns a new MacAddress, and the setter
        /// rejects null.
        /// </summary>
        private MacAddress targetOnu;
        public GetTelbezoOnuCapabilitiesRequest()
            : base()
        {
            
            targetOnu = new MacAddress();
        }
        
        public GetTelbezoOnuCapabilitiesRequest(
                MacAddress targetOnu)
            : this()
        {
            
            TargetOnu = targetOnu;
        }
        
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // An equal value returns early, so a no-op assignment raises no PropertyChanged
                // event.
                if (value == this.TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }
        

        /// <summary>
        /// A typed view of the connection's send result for this message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The check runs for every send, including TrySend, and is skipped when IsSuccess
                // is false.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                }
            }

            public new GetTelbezoOnuCapabilitiesRequest Request
            {
                // This cast holds because every send method here passes this request and a
                // GetTelbezoOnuCapabilitiesResponse.
                get { return (GetTelbezoOnuCapabilitiesRequest)base.Request; }
            }

            public new GetTelbezoOnuCapabilitiesResponse Response
            {
                get { return (GetTelbezoOnuCapabilitiesResponse)base.Response; }
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must match the response's ID and the descriptor's 0xE8.
            get { return 0x00E8; }
        }

        #endregion

        #region Messaging Methods

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each call passes a new response object, so separate sends share no reply state.
            return new SendResult(
                    olt.Send(
                            this,
                            new GetTelbezoOnuCapabilitiesResponse()
                        )
                );
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            // Throws for error results; TrySend instead returns them for the caller to inspect.
            result.ThrowErrorExceptions();
            return result;
        }



        /// <summary>
        /// Same as TrySend above, but also passes a TimeSpan timeout to the connection.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                    olt.Send(
                            this,
                            new GetTelbezoOnuCapabilitiesResponse(),
                            timeout
                        )
                );
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }



        /// <summary>
        /// Same as TrySend above, but with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                    olt.Send(
                            this,
                            new GetTelbezoOnuCapabilitiesResponse(),
                            timeoutMs
                        )
                );
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetTelbezoOnuCapabilitiesRequest> Members

        public bool Equals(GetTelbezoOnuCapabilitiesRequest other)
        {
            // The cast to object makes this a reference null check that bypasses any overloaded ==
            // operator.
            if ((object)other == null)
            {
                return false;
            }

            // Only TargetOnu is compared, because it is the request's only field.
            return TargetOnu.Equals(other.TargetOnu);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress, so the setter and its notification do not run.
            // Any failure becomes a MessageUnpackException that names the field, and the original
            // exception is not kept.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Determines the length, in bytes, of this message when written to a stream (As if by Pack)
        /// </summary>
        /// <returns>the byte length</returns>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            // Six bytes for TargetOnu; this must stay equal to what Pack writes.
            length += 6;
            return length;
        }

        #endregion

        #region ICloneable Members

        public GetTelbezoOnuCapabilitiesRequest Clone()
        {
            GetTelbezoOnuCapabilitiesRequest result = new GetTelbezoOnuCapabilitiesRequest();
            // Uses MacAddress.Clone instead of assigning the same reference.
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
