using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region SetTelbezo21H248ParametersRequest

    /// <summary>
    /// Set TELBEZO 2.1 H248 Parameters
    /// </summary>
    public class SetTelbezo21H248ParametersRequest : GetTelbezo21H248ParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezo21H248ParametersRequest>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SetTelbezo21H248ParametersRequest() : base()
        {   }

        /// <summary>
        /// Creates a new instance of the <c>SetTelbezo21H248ParametersRequest</c> class.
        /// </summary>
        /// <param name="targetOnu">MAC address of the target ONU.</param>
        /// <param name="mGPortNumber">Transfer protocol UDP protocol number. It is used in controlling user-side port and network-side port of media gateway.</param>
        /// <param name="mgcIP">Media Gateway Controller IP address</param>
        /// <param name="mgcComPort">Transfer protocol TCP/SCTP protocol port number</param>
        /// <param name="backupMgcIP">Backup Media Gateway Controller IP address.</param>
        /// <param name="backupMgcComPort">Backup transfer protocol TCP/SCTP protocol port number.</param>
        /// <param name="useActiveMgc">Identification to confirm if use Master Media Gateway Controller</param>
        /// <param name="regMode">Registro node format</param>
        /// <param name="mid">String for the MID name. If the registration mode is MID the MID name takes this value. If if the registration mode is Domain Name the MID name is the concatenation of this value and the Domain Name. A null-termination may be included at the end of the name.</param>
        /// <param name="heartbeatMode">Heartbeat mode</param>
        /// <param name="heartbeatCycle">Heartbeat packet detection cycle</param>
        /// <param name="heartbeatCount">Max number of heartbeat packet retries.</param>
        public SetTelbezo21H248ParametersRequest(MacAddress targetOnu, UInt16 mGPortNumber, IpAddress mgcIP, UInt16 mgcComPort, IpAddress backupMgcIP, UInt16 backupMgcComPort, Boolean useActiveMgc, Telbezo21H248RegMode regMode, IList<Byte> mid, Telbezo21H248HeartbeatMode heartbeatMode, UInt16 heartbeatCycle, Byte heartbeatCount) : this()
        {
            this.TargetOnu = targetOnu;
            this.MGPortNumber = mGPortNumber;
            this.MgcIP = mgcIP;
            this.MgcComPort = mgcComPort;
            this.BackupMgcIP = backupMgcIP;
            this.BackupMgcComPort = backupMgcComPort;
            this.UseActiveMgc = useActiveMgc;
            this.RegMode = regMode;
            this.Mid.SetEntries(mid);
            this.HeartbeatMode = heartbeatMode;
            this.HeartbeatCycle = heartbeatCycle;
            this.HeartbeatCount = heartbeatCount;
        }

        #region Methods
        
        
        /// <summary>
        /// The request and its response share message ID 0x0263.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0263; } }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. 
        /// Send() and TrySend() version will throw exceptions if there were errors.
        /// TrySend() version will catch exceptions and check the Status property on returned value.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult TrySend(OltCommunication olt)
        {
            // The response object is created empty here and is filled by the OLT reply.
            return new SendResult(olt.Send(this, new SetTelbezo21H248ParametersResponse()));
        }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. Throws exception if there were errors.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by throwing any recorded error, so both overloads share one
            // send path.
            SetTelbezo21H248ParametersRequest.SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. 
        /// Send() and TrySend() version will throw exceptions if there were errors except for timeout.
        /// TrySend() version will catch exceptions and check the Status property on returned value.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeout">How long to block waiting for OLT to return response.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21H248ParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. Throws exception if there were errors.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeout">How long to block waiting for OLT to return response.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SetTelbezo21H248ParametersRequest.SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. 
        /// Send() and TrySend() version will throw exceptions if there were errors except for timeout.
        /// TrySend() version will catch exceptions and check the Status property on returned value.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeoutMs">How long to block waiting for OLT to return response.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21H248ParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message to the OLT and will return the appropriate response. Throws exception if there were errors.
        /// </summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeoutMs">How long to block waiting for OLT to return response.</param>
        /// <returns>The response message that this message generated.</returns>
        public SetTelbezo21H248ParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetTelbezo21H248ParametersRequest.SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Returns true if these object's current values are the same.
        /// </summary>
        /// <param name="other">The value to compare.</param>
        public Boolean Equals(SetTelbezo21H248ParametersRequest other)
        {
            if (((object)other == null))
                return false;
            return base.Equals(other);
        }

        #region Packing
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion // packing

        #region Unpacking
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion // unpacking

        /// <summary>
        /// Returns the byte length of this object after packing.
        /// </summary>
        /// <returns>Length in byte.</returns>
        public override int GetByteLength()
        {
            int len_ = base.GetByteLength();
            return len_;
        }

        /// <summary>
        /// Returns a Copy of the object that it is called on.
        /// </summary>
        public SetTelbezo21H248ParametersRequest Clone()
        {
            // Address objects and the Mid list are cloned, so the copy shares no mutable state
            // with this request.
            SetTelbezo21H248ParametersRequest clone_ = new SetTelbezo21H248ParametersRequest();
            clone_.TargetOnu = this.TargetOnu.Clone();
            clone_.MGPortNumber = this.MGPortNumber;
            clone_.MgcIP = this.MgcIP.Clone();
            clone_.MgcComPort = this.MgcComPort;
            clone_.BackupMgcIP = this.BackupMgcIP.Clone();
            clone_.BackupMgcComPort = this.BackupMgcComPort;
            clone_.UseActiveMgc = this.UseActiveMgc;
            clone_.RegMode = this.RegMode;
            clone_.Mid = this.Mid.Clone();
            clone_.HeartbeatMode = this.HeartbeatMode;
            clone_.HeartbeatCycle = this.HeartbeatCycle;
            clone_.HeartbeatCount = this.HeartbeatCount;
            return clone_;
        }

        /// <summary>
        /// Returns a Copy of the object that it is called on.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns the corresponding response to this request.
        /// </summary>
        /// <returns>The response message object corresponding to this request.</returns>
        public GetTelbezo21H248ParametersResponse ToGetResponse()
        {
            // A set request carries the same fields as a get response. Converting it gives the
            // response that a later get is expected to return.
            GetTelbezo21H248ParametersResponse response_ = new GetTelbezo21H248ParametersResponse();
            response_.TargetOnu = this.TargetOnu.Clone();
            response_.MGPortNumber = this.MGPortNumber;
            response_.MgcIP = this.MgcIP.Clone();
            response_.MgcComPort = this.MgcComPort;
            response_.BackupMgcIP = this.BackupMgcIP.Clone();
            response_.BackupMgcComPort = this.BackupMgcComPort;
            response_.UseActiveMgc = this.UseActiveMgc;
            response_.RegMode = this.RegMode;
            response_.Mid = this.Mid.Clone();
            response_.HeartbeatMode = this.HeartbeatMode;
            response_.HeartbeatCycle = this.HeartbeatCycle;
            response_.HeartbeatCount = this.HeartbeatCount;
            return response_;
        }
        #region Send Results

        /// <summary>
        /// This class contains information regarding the progress of Send() and TrySend() on
        /// the parent messages.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // On success, the reply must echo the ONU MAC from the request. A mismatch throws
                // from the constructor, so Send and TrySend both raise it.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
            }

            #region Results Properties
            /// <summary>
            /// Returns the Request message this object is sending the response of. 
            /// This way you can immediately know which message made an error message.
            /// </summary>
            public new SetTelbezo21H248ParametersRequest Request
            {
                // The casts rely on the framework handing back the same request and response
                // objects that TrySend passed to olt.Send.
                get { return (SetTelbezo21H248ParametersRequest)((SendMessageResponse)this).Request; }
            }
            /// <summary>
            /// Returns the response message from the OLT. This is null if a response was not received.
            /// </summary>
            public new SetTelbezo21H248ParametersResponse Response
            {
                get { return (SetTelbezo21H248ParametersResponse)((SendMessageResponse)this).Response; }
            }
            #endregion // results properties
        } // class SendResult
        #endregion // send results
        #endregion // methods

    }

    #endregion // SetTelbezo21H248ParametersRequest
}
