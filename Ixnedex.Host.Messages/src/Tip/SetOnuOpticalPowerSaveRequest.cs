using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Onu Optical Power Save 
    /// </summary>    
    public class SetOnuOpticalPowerSaveRequest : GetOnuOpticalPowerSaveResponseBase, IMessageRequest, IEquatable<SetOnuOpticalPowerSaveRequest>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetOnuOpticalPowerSaveRequest()
            : base()
        {
        }

        /// <summary>
        /// Constructor - initializes all fields to the provided values
        /// </summary>
        /// <param name="onu">Ethernet MAC address for the active ONU (6 Bytes) <br /> E.g. for 00:D4:1D:00:15:AA, enter 00D41D0015AA</param>
        /// <param name="sleepFlags">ONU Optical power save settings.  These flags define what level of power the ONU may use during its power saving states.</param>
        /// <param name="lueStatIndex">LUE Stat Index.  Used by TELBEZO ONUs and mechanism for downstream TCONTs</param>
        public SetOnuOpticalPowerSaveRequest(MacAddress onu, OpticalSleepFlags sleepFlags, UInt16 lueStatIndex)
            : this()
        {
            // Setting through the properties lets any checks and change notifications run in the
            // setters.
            this.Onu = onu;
            this.SleepFlags = sleepFlags;
            this.LueStatIndex = lueStatIndex;
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // This must match SetOnuOpticalPowerSaveResponse and the descriptor (635).
            get { return 635; }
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
            return new SendResult(olt.Send(this, new SetOnuOpticalPowerSaveResponse()));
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
            // The only difference from TrySend is that errors recorded in the result are raised as
            // exceptions.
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
            return new SendResult(olt.Send(this, new SetOnuOpticalPowerSaveResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetOnuOpticalPowerSaveResponse(), timeoutMs));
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
                // The ID field is compared only after a successful exchange, because Response may
                // be unset on failure.
                if (IsSuccess)
                {
                    // Onu is the only ID field here; SleepFlags and LueStatIndex are not echoed
                    // back in the reply.
                    if( ! Request.Onu.Equals( Response.Onu ) )
                    {
                        throw new IDFieldMismatchException(
                            String.Format(
                            "ID field mismatch! {0} value was {1}, is now {2}",
                            "Onu", Request.Onu, Response.Onu));
                    }
                }
            }
            /// <summary>
            /// Sent request
            /// </summary>
            public new SetOnuOpticalPowerSaveRequest Request { get { return (SetOnuOpticalPowerSaveRequest) base.Request; }  }
            /// <summary>
            /// Response received if <see cref="IsSuccess"/> == true
            /// </summary>
            public new SetOnuOpticalPowerSaveResponse Response  { get { return (SetOnuOpticalPowerSaveResponse) base.Response; }  }
        }
        #endregion

        #region IEquatable<SetOnuOpticalPowerSaveRequest> Members

        public bool Equals(SetOnuOpticalPowerSaveRequest other)
        {
            if (other == null) return false;
            // Equality comes entirely from the base class's field comparison.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The layout comes entirely from the base class; this class adds no bytes.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = 0;
            // The length must stay equal to what base.Pack writes.
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetOnuOpticalPowerSaveRequest Clone()
        {
            // Onu is cloned because it is a reference type; the flags and index are copied as
            // values.
            return new SetOnuOpticalPowerSaveRequest()
            {
                Onu = this.Onu.Clone(),
                SleepFlags = this.SleepFlags,
                LueStatIndex = this.LueStatIndex,
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Conversion from Request
        /// <summary>
        /// This converts a set into a matching get-response; the descriptor uses it as the
        /// 635-to-634 request converter.
        /// </summary>
        public GetOnuOpticalPowerSaveResponse ToGetResponse()
        {
            return new GetOnuOpticalPowerSaveResponse()
            {
                Onu = this.Onu.Clone(),
                SleepFlags = this.SleepFlags,
                LueStatIndex = this.LueStatIndex,
            };
        }
        #endregion
    }
}
