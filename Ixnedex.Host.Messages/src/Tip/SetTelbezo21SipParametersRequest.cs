/*
 * Builds, sends and copies the set request for message 0x0269. The class adds no fields of its
 * own: it inherits the get response's seventeen fields and their packing, so its wire layout and
 * byte length are whatever GetTelbezo21SipParametersResponseBase produces. Send and TrySend pass
 * this object with a fresh SetTelbezo21SipParametersResponse to OltCommunication.Send and wrap the
 * outcome in SendResult, which checks that a successful reply names the same TargetOnu. Clone and
 * ToGetResponse produce copies, the second in the get response type used by the descriptor's
 * converter.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    
    public class SetTelbezo21SipParametersRequest : GetTelbezo21SipParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezo21SipParametersRequest>
    {
        public SetTelbezo21SipParametersRequest(){}
        /// <summary>
        /// Assigns each argument to the inherited property of the same name; no range or null
        /// checks are made here.
        /// </summary>
        public SetTelbezo21SipParametersRequest(
                MacAddress targetOnu
                , UInt16 mGPortNumber
                , IpAddress activeSipIP
                , UInt16 activeSipComPort
                , IpAddress backupSipIP
                , UInt16 backupSipComPort
                , IpAddress activeSipProxyServer
                , IpAddress activeSipRegistrationServerIP
                , UInt16 activeSipRegistrationServerComPort
                , IpAddress backupSipRegIP
                , UInt16 backupSipRegComPort
                , IpAddress outboundServerIP
                , UInt16 outboundServerPort
                , UInt32 sipRegistrationInterval
                , Boolean disableHeartbeatSwitch
                , UInt16 heartbeatCycle
                , UInt16 heartbeatCount
                )
            : this()
        {
            TargetOnu = targetOnu;
            MGPortNumber = mGPortNumber;
            ActiveSipIP = activeSipIP;
            ActiveSipComPort = activeSipComPort;
            BackupSipIP = backupSipIP;
            BackupSipComPort = backupSipComPort;
            ActiveSipProxyServer = activeSipProxyServer;
            ActiveSipRegistrationServerIP = activeSipRegistrationServerIP;
            ActiveSipRegistrationServerComPort = activeSipRegistrationServerComPort;
            BackupSipRegIP = backupSipRegIP;
            BackupSipRegComPort = backupSipRegComPort;
            OutboundServerIP = outboundServerIP;
            OutboundServerPort = outboundServerPort;
            SipRegistrationInterval = sipRegistrationInterval;
            DisableHeartbeatSwitch = disableHeartbeatSwitch;
            HeartbeatCycle = heartbeatCycle;
            HeartbeatCount = heartbeatCount;
        }
        /// <summary>
        /// Explicit interface member, so ID 0x0269 is reachable only through IMessagePart; the
        /// response class reports the same ID.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (0x0269); } }
        
        /// <summary>
        /// Creates the response object handed to olt.Send; TrySend skips ThrowErrorExceptions, but
        /// the SendResult constructor can still throw on an ID mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21SipParametersResponse()));
        }

        /// <summary>
        /// Calls TrySend and then ThrowErrorExceptions on the result before returning it; the
        /// timeout overloads below follow the same pattern.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse whose new Request and Response properties hide
        /// the base ones and cast them to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is checked: if the response's TargetOnu differs from
                // the request's, construction throws IDFieldMismatchException naming both values,
                // for example a request for one MAC answered for another.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
            }

            public new SetTelbezo21SipParametersRequest Request
            {
                get
                {
                    return (SetTelbezo21SipParametersRequest)base.Request;
                }
            }

            public new SetTelbezo21SipParametersResponse Response
            {
                get
                {
                    return (SetTelbezo21SipParametersResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Timeout given as a TimeSpan and passed to olt.Send unchanged.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21SipParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout in milliseconds, also passed straight to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21SipParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Null gives false; otherwise the comparison is left to the base class, since this type
        /// has no fields beyond those it inherits.
        /// </summary>
        public Boolean Equals(SetTelbezo21SipParametersRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }        
        
        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate to the base, so the set request is packed
        /// exactly like a get response.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer); 
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader); 
        }
        
        public override Int32 GetByteLength()
        {
            Int32 result = base.GetByteLength();
            return result;
        }
        
        /// <summary>
        /// MacAddress and IpAddress fields are copied through their own Clone rather than by
        /// reference; ports, interval, switch and heartbeat values are numbers or flags copied
        /// directly.
        /// </summary>
        public SetTelbezo21SipParametersRequest Clone()
        {
            SetTelbezo21SipParametersRequest clone = new SetTelbezo21SipParametersRequest();
            clone.TargetOnu = TargetOnu.Clone();
            clone.MGPortNumber = MGPortNumber;
            clone.ActiveSipIP = ActiveSipIP.Clone();
            clone.ActiveSipComPort = ActiveSipComPort;
            clone.BackupSipIP = BackupSipIP.Clone();
            clone.BackupSipComPort = BackupSipComPort;
            clone.ActiveSipProxyServer = ActiveSipProxyServer.Clone();
            clone.ActiveSipRegistrationServerIP = ActiveSipRegistrationServerIP.Clone();
            clone.ActiveSipRegistrationServerComPort = ActiveSipRegistrationServerComPort;
            clone.BackupSipRegIP = BackupSipRegIP.Clone();
            clone.BackupSipRegComPort = BackupSipRegComPort;
            clone.OutboundServerIP = OutboundServerIP.Clone();
            clone.OutboundServerPort = OutboundServerPort;
            clone.SipRegistrationInterval = SipRegistrationInterval;
            clone.DisableHeartbeatSwitch = DisableHeartbeatSwitch;
            clone.HeartbeatCycle = HeartbeatCycle;
            clone.HeartbeatCount = HeartbeatCount;
            return clone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Copies every field into a new get response, cloning the address objects as Clone does;
        /// the descriptor's request converter calls this to map 0x0269 onto 0x0268.
        /// </summary>
        public GetTelbezo21SipParametersResponse ToGetResponse()
        {
            GetTelbezo21SipParametersResponse result = new GetTelbezo21SipParametersResponse();
            result.TargetOnu = TargetOnu.Clone();
            result.MGPortNumber = MGPortNumber;
            result.ActiveSipIP = ActiveSipIP.Clone();
            result.ActiveSipComPort = ActiveSipComPort;
            result.BackupSipIP = BackupSipIP.Clone();
            result.BackupSipComPort = BackupSipComPort;
            result.ActiveSipProxyServer = ActiveSipProxyServer.Clone();
            result.ActiveSipRegistrationServerIP = ActiveSipRegistrationServerIP.Clone();
            result.ActiveSipRegistrationServerComPort = ActiveSipRegistrationServerComPort;
            result.BackupSipRegIP = BackupSipRegIP.Clone();
            result.BackupSipRegComPort = BackupSipRegComPort;
            result.OutboundServerIP = OutboundServerIP.Clone();
            result.OutboundServerPort = OutboundServerPort;
            result.SipRegistrationInterval = SipRegistrationInterval;
            result.DisableHeartbeatSwitch = DisableHeartbeatSwitch;
            result.HeartbeatCycle = HeartbeatCycle;
            result.HeartbeatCount = HeartbeatCount;
            return result;
        }
    }
}
