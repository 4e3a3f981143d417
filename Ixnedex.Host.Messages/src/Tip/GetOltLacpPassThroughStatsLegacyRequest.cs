/*
 * Builds, sends and serializes a request with message ID 248 that carries a port label and a
 * reset-on-read flag. Each TrySend overload pairs the request with a new empty response and passes
 * both to the OLT connection. The nested SendResult then checks that the response echoes the same
 * Target. Send does the same as TrySend but also turns reported errors into exceptions. On the
 * wire the layout is Target followed by one boolean byte, and Pack, Unpack and GetByteLength must
 * agree on that order and size.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltLacpPassThroughStatsLegacyRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetOltLacpPassThroughStatsLegacyRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default label and the setter rejects null.
        /// </summary>
        private PortLabel target;
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool resetOnRead;
        
        public GetOltLacpPassThroughStatsLegacyRequest()
        {
            target = new PortLabel();
            resetOnRead = false;
        }
        
        public GetOltLacpPassThroughStatsLegacyRequest(PortLabel target, bool resetOnRead)
            : this()
        {
            // Going through the properties means a null target throws ArgumentNullException before
            // ResetOnRead is set, and a change raises PropertyChanged.
            Target = target;
            ResetOnRead = resetOnRead;
        }
        
            
        public PortLabel Target
        {
            get { return target; }
            set
            {
                // Assigning a value that compares == to the current one returns early, so no
                // PropertyChanged is raised. Null is rejected only after that check.
                if (value == Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }
        
            
        public bool ResetOnRead
        {
            get { return resetOnRead; }
            set
            {
                if (value == ResetOnRead) return;
                resetOnRead = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ResetOnRead"));
            }
        }
        
        
        ushort IMessagePart.MessageID
        {
            // The response class reports the same ID 248.
            get { return 248; }
        }
        
        public SendResult TrySend(OltCommunication olt)
        {
            // The response object starts empty and is handed to the connection. The SendResult
            // constructor then validates the outcome.
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Differs from TrySend only by ThrowErrorExceptions, so a failed send surfaces as an
            // exception rather than only inside the result.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughStatsLegacyResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Compares Target and then ResetOnRead, and stops at the first field that differs. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetOltLacpPassThroughStatsLegacyRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            if (!this.Target.Equals(other.Target))
            {
                return false;
            }
            
            if (!this.ResetOnRead.Equals(other.ResetOnRead))
            {
                return false;
            }
            
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Target comes first and the flag second. Unpack reads in this same order.
            Target.Pack(writer);
            
            // BinaryWriter writes a bool as a single byte, which is the 1 counted in
            // GetByteLength.
            writer.Write(ResetOnRead);
        }

        public override void Unpack(BinaryReader reader)
        {
            
            try
            {
                // The existing Target instance is filled in place rather than replaced.
                Target.Unpack(reader);
            }
            catch (System.Exception)
            {
                // Any failure, such as reaching the end of the stream, is reported only by the
                // field name "Target". The original exception is not attached.
                throw new MessageUnpackException("Target");
            }
            
            
            try
            {
                // Assigning through the property raises PropertyChanged when the decoded flag
                // differs from the current one.
                ResetOnRead = reader.ReadBoolean();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("ResetOnRead");
            }
        }
        
        /// <summary>
        /// Counts a fixed 8 bytes for Target plus 1 for the flag, so it always returns 9.
        /// </summary>
        public virtual int GetByteLength()
        {
            var bytes = 0;
            
            bytes += 8;
            
            bytes += 1;
            return bytes;
        }

        public GetOltLacpPassThroughStatsLegacyRequest Clone()
        {
            var toRet = new GetOltLacpPassThroughStatsLegacyRequest();
            
            {
                // The copy takes Target.Clone() rather than the same reference.
                toRet.Target = Target.Clone();
            
                toRet.ResetOnRead = ResetOnRead;
            }
            
            return toRet;
        }
        
        /// <summary>
        /// Lets ICloneable callers reach the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        
        /// <summary>
        ///   Encapsulates the <see cref="SendMessageResponse"/> returned from
        ///   <c>TrySend</c> or <c>Send</c> with convenience properties that
        ///   already contain casted instances of our significant types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {    
            /// <summary>
            /// Validation runs inside the constructor. A Target mismatch therefore throws
            /// IDFieldMismatchException even from TrySend.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    
                
                    // Checked only when the send succeeded. A failed send has no response to
                    // compare.
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(
                            string.Format(
                                "ID field mismatch! Target value was {0}, is now {1}"
                                , Request.Target, Response.Target)
                        );
                    }
                
                
                }
            }
                        
            /// <summary>
            /// Casts the base Request, which holds this request type because TrySend passed this
            /// instance to the connection.
            /// </summary>
            public new GetOltLacpPassThroughStatsLegacyRequest Request
            {
                get { return (GetOltLacpPassThroughStatsLegacyRequest) base.Request; }
            }
                    
            /// <summary>
            /// Casts the base Response to the response type that TrySend supplied.
            /// </summary>
            public new GetOltLacpPassThroughStatsLegacyResponse Response
            {
                get { return (GetOltLacpPassThroughStatsLegacyResponse) base.Response; }
            }
        }
    }
}
