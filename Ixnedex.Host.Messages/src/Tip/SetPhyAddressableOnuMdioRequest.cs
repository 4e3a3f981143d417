using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set PHY Addressable ONU MDIO<br />
    /// ONU MDIO PHY addressable register read/write
    /// </summary>    
    public class SetPhyAddressableOnuMdioRequest : GetPhyAddressableOnuMdioResponseBase, IMessageRequest, IEquatable<SetPhyAddressableOnuMdioRequest>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetPhyAddressableOnuMdioRequest()
            : base()
        {
        }

        /// <summary>
        /// Constructor - initializes all fields to the provided values
        /// </summary>
        /// <param name="onu">ONU's Ethernet MAC address (6 Bytes) 
        /// E.g. for 00:D4:1D:00:15:AA, enter 00D41D0015AA</param>
        /// <param name="phyAddr">ONU MDIO PHY Addr (1 Byte) 
        /// E.g. for 20, enter 14</param>
        /// <param name="reg">ONU MDIO register (2 Bytes) 
        /// E.g. for 0x080, enter 0080</param>
        /// <param name="mask">(2 Bytes) 
        /// E.g. for 0x000, enter 0000</param>
        /// <param name="val">(2 Bytes) 
        /// E.g. for 0x001, enter 0001</param>
        public SetPhyAddressableOnuMdioRequest(MacAddress onu, Byte phyAddr, UInt16 reg, UInt16 mask, UInt16 val)
            : this()
        {
            // Each assignment goes through a property setter, so a null onu throws
            // ArgumentNullException here, assuming the base setter works like the Onu setter shown
            // for the get-request base.
            this.Onu = onu;
            this.PhyAddr = phyAddr;
            this.Reg = reg;
            this.Mask = mask;
            this.Val = val;
        }
        #region IMessagePart Members

        /// <summary>
        /// This must match the ID in the response class and in the descriptor (144), because the
        /// framework pairs the request with its reply by this number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 144; }
        }

        #endregion


        #region Send methods
        /// <summary>
        /// Attempt to send the configured message
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>An object containing the result of the operation (if succeeded) </returns>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is created on every call, so a SendResult never shares a
            // reply with an earlier send.
            return new SendResult(olt.Send(this, new SetPhyAddressableOnuMdioResponse()));
        }
        /// <summary>
        /// Attempt to send the configured message
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so outcomes that TrySend only
            // records in the result are raised as exceptions here.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPhyAddressableOnuMdioResponse(), timeout));
        }
        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPhyAddressableOnuMdioResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Wraps return value indicating possible different outcomes at low levels (transport and message protocol)
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ID fields are compared only after a successful exchange; on failure Response
                // may not be set, so reading it could fail.
                if (IsSuccess)
                {
                    // The reply must echo the same Onu, PhyAddr and Reg as the request; otherwise
                    // it belongs to a different register or unit and is rejected.
                    if( ! Request.Onu.Equals( Response.Onu ) )
                    {
                        throw new IDFieldMismatchException(
                            String.Format(
                            "ID field mismatch! {0} value was {1}, is now {2}",
                            "Onu", Request.Onu, Response.Onu));
                    }
                    // PhyAddr is one byte, so Equals compares the two byte values directly.
                    if (!Request.PhyAddr.Equals(Response.PhyAddr))
                    {
                        throw new IDFieldMismatchException(
                            String.Format(
                            "ID field mismatch! {0} value was {1}, is now {2}",
                            "PhyAddr", Request.PhyAddr, Response.PhyAddr));
                    }
                    // Mask and Val are not checked, because the response class carries only the
                    // three ID fields.
                    if (!Request.Reg.Equals(Response.Reg))
                    {
                        throw new IDFieldMismatchException(
                            String.Format(
                            "ID field mismatch! {0} value was {1}, is now {2}",
                            "Reg", Request.Reg, Response.Reg));
                    }
                }
            }
            /// <summary>
            /// Sent request
            /// </summary>
            public new SetPhyAddressableOnuMdioRequest Request { get { return (SetPhyAddressableOnuMdioRequest) base.Request; }  }
            /// <summary>
            /// Response received if <see cref="IsSuccess"/> == true
            /// </summary>
            public new SetPhyAddressableOnuMdioResponse Response  { get { return (SetPhyAddressableOnuMdioResponse) base.Response; }  }
        }
        #endregion

        #region IEquatable<SetPhyAddressableOnuMdioRequest> Members

        public bool Equals(SetPhyAddressableOnuMdioRequest other)
        {
            // Equality comes entirely from the base class, so two requests are equal when all the
            // fields it compares are equal.
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is defined entirely by the base class; this class adds no bytes of
            // its own.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = 0;
            // The length equals the base length because Pack writes nothing extra; keep the two in
            // step.
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetPhyAddressableOnuMdioRequest Clone()
        {
            // Onu is cloned because MacAddress is a reference type; the numeric fields are copied
            // by value.
            return new SetPhyAddressableOnuMdioRequest()
            {
                Onu = this.Onu.Clone(),
                PhyAddr = this.PhyAddr,
                Reg = this.Reg,
                Mask = this.Mask,
                Val = this.Val,
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Conversion from Request
        /// <summary>
        /// This builds a get-response that shows the state the register would hold once this set
        /// succeeds; the descriptor uses it as a request converter.
        /// </summary>
        public GetPhyAddressableOnuMdioResponse ToGetResponse()
        {
            return new GetPhyAddressableOnuMdioResponse()
            {
                Onu = this.Onu.Clone(),
                PhyAddr = this.PhyAddr,
                Reg = this.Reg,
                Mask = this.Mask,
                Val = this.Val,
            };
        }
        #endregion
    }
}
