/*
 * Sets the IPv6 management parameters of an MxU addressed by its link MAC: management IPv6
 * address, prefix value, default gateway, C-VLAN, S-VLAN and priority. Because it inherits from
 * the Get response base, it has the same fields and byte layout as a Get response, and
 * ToGetResponse uses this to build that response from the request. Each TrySend overload passes
 * the request with a fresh Set response to the OLT connection and wraps the outcome in SendResult.
 * Each Send overload then raises any error the result holds. SendResult only wraps the outcome and
 * compares no fields.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The Set Telbezo MxU Manage Global Parameter IPv6 Request allocates Set Telbezo MxU Manage Global Parameter of MxU Management implies IPv6.
    /// </summary> 
    public class SetTelbezoMxuManageGlobalParameterIPv6Request : GetTelbezoMxuManageGlobalParameterIPv6ResponseBase, IMessageRequest, IEquatable<SetTelbezoMxuManageGlobalParameterIPv6Request>
    {
        /// <summary>
        /// Leaves every field at its base class default; Clone starts from this and then copies the
        /// values in.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Request()
        {

        }

        /// <summary>
        /// Stores all seven values as passed. The MAC and IPv6 address objects are assigned
        /// directly, unlike in Clone and ToGetResponse, which clone them.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Request(MacAddress linkMac, Ipv6Address mngIpAddrIpv6, uint ipv6Prefix, Ipv6Address mngDefaultGWIpv6, ushort mngDataCVlan, ushort mngDataSVlan, byte mngDataPriority)
            : this()
        {
            LinkMac = linkMac;
            MngIpAddrIpv6 = mngIpAddrIpv6;
            Ipv6Prefix = ipv6Prefix;
            MngDefaultGWIpv6 = mngDefaultGWIpv6;
            MngDataCVlan = mngDataCVlan;
            MngDataSVlan = mngDataSVlan;
            MngDataPriority = mngDataPriority;
        }


        #region IMessagePart members
        /// <summary>
        /// Returns the same ID the descriptor registers; it is implemented explicitly, so it is
        /// visible only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0273; } }
        #endregion


        #region SendMethods
        /// <summary>
        /// Returns without calling ThrowErrorExceptions, leaving the caller to inspect the result.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoMxuManageGlobalParameterIPv6Response()));
        }

        /// <summary>
        /// Calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan is passed unchanged to the OLT send call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoMxuManageGlobalParameterIPv6Response(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// The timeout is an int count of milliseconds, passed unchanged to the OLT send call.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoMxuManageGlobalParameterIPv6Response(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion


        #region Equality
        /// <summary>
        /// A null argument yields false; any other instance is compared by the base class's Equals.
        /// </summary>
        public bool Equals(SetTelbezoMxuManageGlobalParameterIPv6Request other)
        {
            if (other == null) return false;
            
            return base.Equals(other);
        }
        #endregion
        

        #region IBytePackable members
        /// <summary>Packs this message instance into the BinaryWriter in network byte order.</summary>
        public override void Pack(BinaryWriter writer)
        {
            // No fields are added here, so the packed bytes are exactly the base class's.
            base.Pack(writer);
        }

        /// <summary>Unpacks a message from the BinaryReader, assuming it is in network byte order.</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Returns the maximum number of bytes that a message instance will need to be packed into.</summary>
        public override int GetByteLength()
        { 
            // No extra bytes are added, so the base length is returned unchanged.
            int size = base.GetByteLength();
            return size;
        }


        /// <summary>
        /// The three object-typed values, LinkMac and both IPv6 addresses, go through their own
        /// Clone methods, and the four numbers are copied directly. A null in any of the three
        /// object-typed values throws NullReferenceException.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Request Clone()
        {
            var clone = new SetTelbezoMxuManageGlobalParameterIPv6Request();
            clone.LinkMac = LinkMac.Clone();
            clone.MngIpAddrIpv6 = MngIpAddrIpv6.Clone();
            clone.Ipv6Prefix = Ipv6Prefix;
            clone.MngDefaultGWIpv6 = MngDefaultGWIpv6.Clone();
            clone.MngDataCVlan = MngDataCVlan;
            clone.MngDataSVlan = MngDataSVlan;
            clone.MngDataPriority = MngDataPriority;
           

            return clone; 
        }
        object System.ICloneable.Clone() { return Clone(); }
        #endregion


        #region Convert To Response
        /// <summary>
        /// Copies all seven values into a new Get response, cloning the MAC and both IPv6
        /// addresses; it has the same null requirement as Clone.
        /// </summary>
        public GetTelbezoMxuManageGlobalParameterIPv6Response ToGetResponse()
        {
            var rsp = new GetTelbezoMxuManageGlobalParameterIPv6Response();
            
            rsp.LinkMac = LinkMac.Clone();
            rsp.MngIpAddrIpv6 = MngIpAddrIpv6.Clone();
            rsp.Ipv6Prefix = Ipv6Prefix;
            rsp.MngDefaultGWIpv6 = MngDefaultGWIpv6.Clone();
            rsp.MngDataCVlan = MngDataCVlan;
            rsp.MngDataSVlan = MngDataSVlan;
            rsp.MngDataPriority = MngDataPriority;

            return rsp;
        }
        #endregion
       

        #region SendResult
        /// <summary>
        /// A typesafe wrapper around a SendMessageResult, for this request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only hands the result to the base; no request field is compared with the response
            /// here.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>The request object that information was sent to the OLT with.
            public new SetTelbezoMxuManageGlobalParameterIPv6Request Request { get { return (SetTelbezoMxuManageGlobalParameterIPv6Request)base.Request; } }

            /// <summary>The response from the OLT to this request.</summary>
            public new SetTelbezoMxuManageGlobalParameterIPv6Response Response { get { return (SetTelbezoMxuManageGlobalParameterIPv6Response)base.Response; } }
        }
        #endregion
    }
}
