using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 590. Its port and alarm ID must come back unchanged in the response.
    /// </summary>
    public class GetTelbezo21AlarmThresholdRequest : GetTelbezo21AlarmThresholdRequestBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21AlarmThresholdRequest>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetTelbezo21AlarmThresholdRequest()
        {
        }        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="targetPort">Target TELBEZO 2.1 ONU port label</param>
        /// <param name="iD">Alarm ID</param>
        public GetTelbezo21AlarmThresholdRequest(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD)
            : this()
        {
            TargetPort = targetPort;
            ID = iD;
        }
        #endregion Constructors

        #region Properties
        #region Interface implementations
        /// <summary>
        /// Must match the response's ID and the descriptor's, all 590, so the two can be paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 590; } }
        #endregion Interface implementations
        #endregion Properties

        #region Methods
        /// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <returns>An sendresult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetTelbezo21AlarmThresholdResponse()));
        }
        /// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <returns>A GetTelbezo21AlarmThresholdRequest.SendResult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt) { var result = TrySend(olt); result.ThrowErrorExceptions(); return result; }
/// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <param name="timeout">The amount of time to wait before timing out the transaction.</param>
        /// <returns>An sendresult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21AlarmThresholdResponse(), timeout));
        }
        /// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <param name="timeout">The amount of time to wait before timing out the transaction.</param>
        /// <returns>A GetTelbezo21AlarmThresholdRequest.SendResult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) { var result = TrySend(olt, timeout); result.ThrowErrorExceptions(); return result; }
/// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <param name="timeoutMs">The amount of time, in milliseconds, to wait before timing out the transaction.</param>
        /// <returns>An sendresult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21AlarmThresholdResponse(), timeoutMs));
        }
        /// <summary>
        ///  Sends the message and compares the request and response messages for proper matches of key fields.
        /// </summary>
        /// <param name="olt">An <see cref="OltCommunicationLib.OltCommunication"/> instance to communicate with the OLT.</param>
        /// <param name="timeoutMs">The amount of time, in milliseconds, to wait before timing out the transaction.</param>
        /// <returns>A GetTelbezo21AlarmThresholdRequest.SendResult with the Get TELBEZO 2.1 Alarm Threshold Response.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) { var result = TrySend(olt, timeoutMs); result.ThrowErrorExceptions(); return result; }
        #region Interface implementations
        /// <summary>
        /// Returns whether the object passed as a parameter is equal to the current instance.
        /// </summary>
        /// <param name="other">An object to be checked for equality.</param>
        /// <returns>true of the parameter is equal to the current instane, and false otherwise.</returns>
        public bool Equals(GetTelbezo21AlarmThresholdRequest other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }
        /// <summary>
        /// Writes or packs the current instance of the object to the parameter.
        /// </summary>
        /// <param name="writer">The stream to pack the current instane into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Reads or unpacks a stream to set the current instance of the class.
        /// </summary>
        /// <param name="reader">The stream to unpack into the current instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Get the number of bytes that the message will need when it is Packed.  If the set of properties for a given instance must all use the same number of bytes, this method will return a static value.
        /// </summary>
        /// <returns>The number of bytes needed to pack the current instance.</returns>
        public override int GetByteLength()
        {
int result =base.GetByteLength();
return result;
        }
        /// <summary>
        /// Returns a deep copy of the current instance.
        /// </summary>
        /// <returns>A deep copy of the current instance.</returns>
        public GetTelbezo21AlarmThresholdRequest Clone()
        {
            var result = new GetTelbezo21AlarmThresholdRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            result.ID = ID;
            return result;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion Interface implementations
        /// <summary>
        /// Builds the set response that echoes this request's port and alarm ID; thresholds stay at
        /// zero.
        /// </summary>
        public SetTelbezo21AlarmThresholdResponse ToSetResponse()
        {
            var resp = new SetTelbezo21AlarmThresholdResponse();
            // The port is cloned so that the new message does not share a label object with this
            // one.
            resp.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            resp.ID = ID;
            return resp;
        }
        /// <summary>
        /// Structure to hold information returned from the Send methods.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Key fields are only checked on success; a failed result has no response to
                // compare against.
                if (IsSuccess)
                {
            // A reply for another port or alarm raises an exception from the constructor, so even
            // TrySend throws on a mismatch.
            if (!Request.TargetPort.Equals(Response.TargetPort)) 
            {
                throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",  Request.TargetPort, Response.TargetPort ));
            }
            if (!Request.ID.Equals(Response.ID)) 
            {
                throw new IDFieldMismatchException(string.Format("ID field mismatch! ID value was {0}, is now {1}",  Request.ID, Response.ID ));
            }
                }
            }
            /// <summary>
            /// Casts are safe only because TrySend always passes this request type and this
            /// response type.
            /// </summary>
            public new GetTelbezo21AlarmThresholdRequest Request
            {
                get { return (GetTelbezo21AlarmThresholdRequest)base.Request; }
            }
            public new GetTelbezo21AlarmThresholdResponse Response
            {
                get { return (GetTelbezo21AlarmThresholdResponse)base.Response; }
            }
        }
        #endregion Methods
    }
}
