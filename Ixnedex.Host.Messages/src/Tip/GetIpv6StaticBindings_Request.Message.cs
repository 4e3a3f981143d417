/*
 * Builds the request for message 485, which carries one ushort DestID, and sends it over an
 * OltCommunication connection. Each TrySend overload pairs the request with a fresh
 * GetIpv6StaticBindingsResponse for the connection to fill and wraps the outcome in SendResult;
 * the overloads differ only in taking no timeout, a TimeSpan or milliseconds. The matching Send
 * overloads call TrySend and then raise any error exceptions the result holds. Pack, Unpack and
 * GetByteLength agree on a two-byte body, and Clone and Equals cover only DestID.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get IPv6 Static Bindings
    /// </summary>
    public class GetIpv6StaticBindingsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetIpv6StaticBindingsRequest>
    {
        private ushort destID;
        
        public GetIpv6StaticBindingsRequest()
        {
            destID = 0;
        }
        /// <summary>
        /// Chains to the default constructor first, then goes through the DestID setter, so a
        /// non-zero value raises PropertyChanged while 0 does not.
        /// </summary>
        public GetIpv6StaticBindingsRequest(ushort destID) : this()
        {
            DestID = destID;
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public ushort DestID
        {
            get
            {
                return destID;
            }
            set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change.
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        #region IMessagePart Members

        /// <summary>
        /// 485 (0x01E5)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 485;
            }
        }

        #endregion

        public SendResult TrySend(OltCommunication olt)
        {
            // Each send passes a new response instance, so the response from an earlier send is
            // not reused.
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse()));
        }
    
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
            
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse(), timeout));
        }
    
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
            
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetIpv6StaticBindingsResponse(), timeoutMs));
        }
    
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
                
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// TrySend can still throw here. When the send succeeded but the response's DestID
            /// differs from the request's, an IDFieldMismatchException is raised while the result
            /// is built; for example, request 5 and response 7 give "DestID value was 5, is now 7".
            /// Failed sends skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) 
            {
                if (IsSuccess)
                {
                        if (!Request.DestID.Equals(Response.DestID))
                        {
                            throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                        }
                }
            }
            
            public new GetIpv6StaticBindingsRequest Request
            {
                get
                {
                    // The cast relies on the request and response types that the TrySend overloads
                    // pass to olt.Send.
                    return (GetIpv6StaticBindingsRequest)base.Request;
                }
            }
            
            public new GetIpv6StaticBindingsResponse Response
            {
                get
                {
                    return (GetIpv6StaticBindingsResponse)base.Response;
                }
            }
        }
            
        // Equality and Packing
                
        public bool Equals(GetIpv6StaticBindingsRequest other)
        {
            // A null other is never equal; otherwise only DestID is compared.
            if (ReferenceEquals(other, null))
                return false;
                if (!DestID.Equals(other.DestID)) return false;
            return true;
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes, which make up the whole
            // request body.
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
                try
                {
                    // Any read failure, such as running out of bytes, is rethrown as a
                    // MessageUnpackException naming DestID, and the original exception is not
                    // passed on.
                    DestID = reader.ReadUInt16();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("DestID");
                }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
                // Two bytes for DestID, matching what Pack writes.
                length += 2;
            return length;
        }

        public GetIpv6StaticBindingsRequest Clone()
        {
            GetIpv6StaticBindingsRequest result = new GetIpv6StaticBindingsRequest();
                result.DestID = DestID;
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
