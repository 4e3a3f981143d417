/*
 * Implements the set request for the five IPv4 DHCP parameters, inheriting their storage, equality
 * and 12-byte packing from GetIpv4DhcpParametersResponseBase. Sending hands this object and a new
 * empty SetIpv4DhcpParametersResponse to OltCommunication.Send and wraps the outcome in a typed
 * result. The Send overloads then call ThrowErrorExceptions, while TrySend leaves error handling
 * to the caller. ToGetResponse turns the request into the matching get reply.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    // Request equivalent of GetIpv4DhcpParametersResponse
    public class SetIpv4DhcpParametersRequest : GetIpv4DhcpParametersResponseBase, IMessageRequest, IEquatable<SetIpv4DhcpParametersRequest>
    {
        ushort IMessagePart.MessageID { get { return 501; } }

        public SetIpv4DhcpParametersRequest() { }

        /// <summary>
        /// Constructors are not inherited, so this repeats the base's five-value constructor,
        /// assigning through the setters after the defaults are set.
        /// </summary>
        public SetIpv4DhcpParametersRequest(OltIPv4DhcpModeBits modeBits, ushort maxLearnedClients, byte timerUpdateInterval, byte serverResponseTimeout, uint maxLeaseTime) : this()
        {
            ModeBits = modeBits;
            MaxLearnedClients = maxLearnedClients;
            TimerUpdateInterval = timerUpdateInterval;
            ServerResponseTimeout = serverResponseTimeout;
            MaxLeaseTime = maxLeaseTime;
        }

        #region SendResult

        /// <summary>
        /// Inside this class the nested type takes precedence over the SendResult using alias, so
        /// every Send and TrySend overload returns this typed wrapper.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            // Mask base request/response
            public new SetIpv4DhcpParametersRequest Request
            {
                get
                {
                    // The casts assume base.Request and base.Response are the objects TrySend
                    // passed in: this request and a new SetIpv4DhcpParametersResponse.
                    return (SetIpv4DhcpParametersRequest)base.Request;
                }
            }

            public new SetIpv4DhcpParametersResponse Response
            {
                get
                {
                    return (SetIpv4DhcpParametersResponse)base.Response;
                }
            }
        }

        #endregion //SendResult


        #region Sending

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse()));
        }

        /// <summary>
        /// Same as TrySend, then raises any error the result records. The timeout overloads below
        /// follow the same pattern, passing a TimeSpan or milliseconds through to Send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion //Sending

        #region INotifyPropertyChanged

        #endregion  // INotifyPropertyChanged

        #region IEquatable

        public bool Equals(SetIpv4DhcpParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Position Helpers

        #endregion // Position Helpers

        #region IBytePackable

        /// <summary>
        /// Pack, Unpack and GetByteLength only defer to the base, so the request packs to the
        /// base's 12 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable

        /// <summary>
        /// All five fields are value types, so copying them gives a fully independent copy. The
        /// explicit ICloneable.Clone below returns this typed copy.
        /// </summary>
        public new SetIpv4DhcpParametersRequest Clone()
        {
            var copy = new SetIpv4DhcpParametersRequest();
            copy.ModeBits = ModeBits;
            copy.MaxLearnedClients = MaxLearnedClients;
            copy.TimerUpdateInterval = TimerUpdateInterval;
            copy.ServerResponseTimeout = ServerResponseTimeout;
            copy.MaxLeaseTime = MaxLeaseTime;
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies the same five values into a new get reply. SetIpv4DhcpParametersDescriptor uses
        /// this for its request conversion.
        /// </summary>
        public GetIpv4DhcpParametersResponse ToGetResponse()
        {
            var converted = new GetIpv4DhcpParametersResponse();
            converted.ModeBits = ModeBits;
            converted.MaxLearnedClients = MaxLearnedClients;
            converted.TimerUpdateInterval = TimerUpdateInterval;
            converted.ServerResponseTimeout = ServerResponseTimeout;
            converted.MaxLeaseTime = MaxLeaseTime;
            return converted;
        }

        #endregion  // Cloneable
    }
}
