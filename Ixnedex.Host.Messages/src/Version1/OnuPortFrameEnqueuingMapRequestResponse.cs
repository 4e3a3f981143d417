using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// To determine how frames are sent from a port, the user may set either strict rules or differential rules.
    /// If the enqueuing table is set for strict rules, the trunk will read 802.1p bits on each frame and enqueue
    /// only according to the map. If the enqueuing table is set for differential rules, the frames will be enuqeued
    /// on a first come, first serve basis.
    /// 
    /// STRICT RULES through an ONU: 
    /// TELBEZO dot1q compatible VLAN interfaces use TLV objects to configure the frame enqueuing map and enqueueing settings. 
    /// When the ONU does not have dot1q support, the ONU reads 802.1p bits of packets. Packets are classified and
    /// sent to queues based on pre-configured CoS map settings. Frames are prioritized based on the queues that are 
    /// configured for strict priority mode.
    /// 
    /// Service request TLVs are sent from OLT to ONU to describe bandwitdth requirement and SLA setting
    /// for a particular communication service flow. Each service flow is associated with a logical link ID and is assigned
    /// to a port. 802.1(p) bits of the packet header and (or) the incoming port are used in the upstream direction for
    /// classification in TELBEZO dot1q compatible ONUs.
    /// </summary>
    public class GetOnuPortFrameEnqueuingMapRequestBase : PackableNotifyBase, IEquatable<GetOnuPortFrameEnqueuingMapRequestBase>
    {
        /// <summary>
        /// The port is the only field of this request and the ID the reply must echo.
        /// </summary>
        private PortLabel onuPort;

        public GetOnuPortFrameEnqueuingMapRequestBase()
        {
            this.onuPort = new PortLabel();
        }

        /// <summary>
        /// Creates a new instance of GetOnuPortFrameEnqueuingMapRequestBase
        /// </summary>
        public GetOnuPortFrameEnqueuingMapRequestBase(PortLabel onuPort)
            :this()
        {
            // Goes through the setter so a null port is rejected here as well.
            this.OnuPort = onuPort;
        }
        
        /// <summary>
        /// Gets or sets the value of the OnuPort property.
        /// Specify the port in ONU being managed.
        /// </summary>
        public PortLabel OnuPort
        {
            get
            {
                return this.onuPort;
            }
            set
            {
                // An equal value returns early, so no change event is raised; a null value reaches
                // the null check only when the current port is not null.
                if (value == this.OnuPort) //If nothing has changed, do nothing.
                {
                    return;
                }

                if (value == null) //Verify non-null pointer
                {
                    throw new ArgumentNullException();
                }
                this.onuPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        #region IEquatable<GetOnuPortFrameEnqueuingMapRequestBase> Members

        ///<summary>
        /// Returns whether two objects are equal.
        ///</summary>
        public bool Equals(GetOnuPortFrameEnqueuingMapRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            return this.OnuPort.Equals(other.OnuPort);
        }

        #endregion

        #region PackableBase Members

        ///<summary>
        ///Packs the defined fields into the given byte array.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
        }

        ///<summary>
        ///Unpacks the defined fields from the given stream.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Adds "OnuPort" to the failure path so a caller can tell which field could not be
                // read.
                throw new MessageUnpackException("OnuPort", ex.FailurePath);
            }
        }

        /// <summary>
        /// Determines the byte length of the object.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // A PortLabel is counted as a fixed 8 bytes; this must match what PortLabel.Pack
            // writes.
            length += 8; // OnuPort (PortLabel)
            return length;
        }

        #endregion

    }

    public class GetOnuPortFrameEnqueuingMapRequest : GetOnuPortFrameEnqueuingMapRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuPortFrameEnqueuingMapRequest>
    {
        ///<summary>
        /// Creates a new instance of the object.
        ///</summary>
        public GetOnuPortFrameEnqueuingMapRequest()
            :base()
        {
        }

        #region IMessageRequest Members

        ///<summary>
        ///Creates a new instance of GetOnuPortFrameEnqueuingMapRequest
        ///</summary>
        public GetOnuPortFrameEnqueuingMapRequest(PortLabel onuPort)
            :this()
        {
            this.OnuPort = onuPort;
        }

        #endregion
        #region IMessagePart Members

        /// <summary>
        /// Returns the ID of the message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Same message ID as the response and the descriptor; the Set converters use the next
            // ID.
            get { return 197; }
        }

        #endregion

        ///<summary>
        /// Send this message to the given OLT.
        ///</summary>
        /// <param name="olt">OLT to send to.</param>
        ///<returns>
        ///The SendResult containing the response from the OLT.
        ///</returns>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult TrySend(OltCommunication olt)
        {
            // Each send builds a fresh response object for the OLT to fill in.
            return new GetOnuPortFrameEnqueuingMapRequest.SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse()));
        }

        ///<summary>
        ///Same as TrySend(OltCommunication olt) except that any errors during the request
        ///will automatically raise their appropriate exceptions.
        ///</summary>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            // Throws on error but still returns the result on success, so the caller keeps the
            // response.
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>
        /// Send this message to the given OLT.
        ///</summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response message.</param>
        ///<returns>
        ///The SendResult containing the response from the OLT.
        ///</returns>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOnuPortFrameEnqueuingMapRequest.SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeout));
        }

        ///<summary>
        ///Same as TrySend(OltCommunication olt, TimeSpan timeout) except that any errors during the request
        ///will automatically raise their appropriate exceptions.
        ///</summary>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        ///<summary>
        /// Send this message to the given OLT.
        ///</summary>
        /// <param name="olt">OLT to send to.</param>
        /// <param name="timeoutMs">The maximum number of milliseconds to wait for a response message.</param>
        ///<returns>
        ///The SendResult containing the response from the OLT.
        ///</returns>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetOnuPortFrameEnqueuingMapRequest.SendResult(olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeoutMs));
        }

        ///<summary>
        ///Same as TrySend(OltCommunication olt, int timeoutMs) except that any errors during the request
        ///will automatically raise their appropriate exceptions.
        ///</summary>
        public GetOnuPortFrameEnqueuingMapRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<GetOnuPortFrameEnqueuingMapRequest> Members

        ///<summary>
        /// Returns whether two objects are equal.
        ///</summary>
        public bool Equals(GetOnuPortFrameEnqueuingMapRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region PackableBase Members

        ///<summary>
        ///Packs the defined fields into the given byte array.
        ///</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        ///<summary>
        ///Unpacks the defined fields from the given stream.
        ///</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Determines the byte length of the object.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of the current object.
        /// </summary>
        public GetOnuPortFrameEnqueuingMapRequest Clone()
        {
            GetOnuPortFrameEnqueuingMapRequest newObject = new GetOnuPortFrameEnqueuingMapRequest();
            // Fresh port instance, so editing the clone never changes this request.
            newObject.OnuPort = this.OnuPort.Clone();
            return newObject;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region ToSetResponse() helper
        /// <summary>
        /// Returns a SetOnuPortFrameEnqueuingMapResponse configured to match this GetOnuPortFrameEnqueuingMapRequest.
        /// </summary>
        public SetOnuPortFrameEnqueuingMapResponse ToSetResponse()
        {
            // Only the ID field carries over; the remaining fields of the set response keep their
            // defaults.
            SetOnuPortFrameEnqueuingMapResponse response = new SetOnuPortFrameEnqueuingMapResponse();
            response.OnuPort = this.OnuPort.Clone();
            return response;
        }
        #endregion

        #region Public Class SendResult

        ///<summary>
        /// Encapsulates a response to a specific request message.
        ///</summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success, since a failed result may have no response to
                // compare.
                if (this.IsSuccess == true)
                {
                    // A reply for a different port means it belongs to another request; it is
                    // rejected even though the send succeeded.
                    if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
                    {
                        // The exception comes from the constructor, so TrySend throws on a
                        // mismatched reply instead of returning a result.
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}",
                            this.Request.OnuPort, this.Response.OnuPort));
                    }
                }
            }

            ///<summary>
            /// Returns the request message.
            ///</summary>
            public new GetOnuPortFrameEnqueuingMapRequest Request
            {
                // The cast holds because TrySend always builds this result from a
                // GetOnuPortFrameEnqueuingMapRequest.
                get { return (GetOnuPortFrameEnqueuingMapRequest)base.Request; }
            }

            ///<summary>
            /// Returns the response message.
            ///</summary>
            public new GetOnuPortFrameEnqueuingMapResponse Response
            {
                // The cast holds because TrySend always asks the OLT to fill in a
                // GetOnuPortFrameEnqueuingMapResponse.
                get { return (GetOnuPortFrameEnqueuingMapResponse)base.Response; }
            }
        }
        #endregion
    }
}
