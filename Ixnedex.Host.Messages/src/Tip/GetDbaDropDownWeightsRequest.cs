/*
 * Builds and sends the request whose reply, GetDbaDropDownWeightsResponse, carries the weights for
 * one port, under message ID 352. The base class owns the single Port field, its change event,
 * equality and an 8-byte wire form. The derived request adds the message ID, cloning, conversion
 * to a set response, and Send/TrySend overloads. Each TrySend hands this request and a fresh
 * response object to OltCommunication.Send and wraps the outcome in the nested SendResult, which
 * checks that a successful reply echoes the requested port. Send does the same and then raises any
 * error the result holds.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDbaDropDownWeightsRequestBase : PackableNotifyBase, IEquatable<GetDbaDropDownWeightsRequestBase>
    {
        public GetDbaDropDownWeightsRequestBase()
        {
            // The port starts as a new PortLabel, so Port is non-null from construction; the
            // setter's null check keeps it that way.
            port = new PortLabel();
        }

        public GetDbaDropDownWeightsRequestBase(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #region Properties
        private PortLabel port;
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // Compared with PortLabel's == operator; a match returns early, so no
                // PropertyChanged fires for an unchanged value.
                if (value == this.Port)
                {
                    return;
                }

                // Checked after the equality test, so a null reaches here only when it is not
                // equal to the current port, and it is refused before the field is touched.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        #endregion

        #region IEquatable<Grouping> Members
        /// <summary>
        /// Equality covers only Port, through PortLabel.Equals; a null other gives false.
        /// </summary>
        public bool Equals(GetDbaDropDownWeightsRequestBase other)
        {
            if ((object)other == null) return false;

            if (!this.Port.Equals(other.Port)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Writes only the port; the byte count must stay in step with GetByteLength and with the
        /// order Unpack reads.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing Port object instead of assigning a new one, so no "Port"
        /// PropertyChanged is raised here. Any failure is replaced by a MessageUnpackException
        /// naming "Port", so callers learn which field failed but not the inner exception.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Returns a fixed count rather than measuring Port: 8 bytes for the port, so a request is
        /// 8 bytes long. If Port's packed size changes, this number must change with it.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 8; // Port
            return byteLength;
        }
        #endregion
    }

    /// <summary>
    /// Packing, length and equality all defer to the base, so the wire form is still just the port.
    /// </summary>
    public class GetDbaDropDownWeightsRequest : GetDbaDropDownWeightsRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDbaDropDownWeightsRequest>
    {
        public GetDbaDropDownWeightsRequest()
        {
        }

        public GetDbaDropDownWeightsRequest(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #region Properties
        /// <summary>
        /// Explicit implementation, so the ID is visible only through IMessagePart; the response
        /// type reports the same 352.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)352; }
        }
        #region Send Methods
        /// <summary>
        /// Skips ThrowErrorExceptions, but the SendResult constructor can still throw
        /// IDFieldMismatchException when a successful reply names a different port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse()));
        }

        /// <summary>
        /// TrySend followed by ThrowErrorExceptions, which turns an error held in the result into
        /// an exception; the TimeSpan and millisecond overloads below follow the same pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #endregion

        #region IEquatable<Local> Members
        /// <summary>
        /// Delegates wholly to the base, so two requests are equal when their ports are.
        /// </summary>
        public bool Equals(GetDbaDropDownWeightsRequest other)
        {
            if ((object)other == null) return false;

            if (!base.Equals(other)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        #region ICloneable<Local> Members
        /// <summary>
        /// Port is copied through PortLabel.Clone rather than by assigning this instance's
        /// reference.
        /// </summary>
        public GetDbaDropDownWeightsRequest Clone()
        {
            var obj = new GetDbaDropDownWeightsRequest();

            obj.Port = this.Port.Clone();

            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        #region ToSetResponse Method
        /// <summary>
        /// Builds a SetDbaDropDownWeightsResponse carrying a clone of this request's port and
        /// nothing else.
        /// </summary>
        public SetDbaDropDownWeightsResponse ToSetResponse()
        {
            var resp = new SetDbaDropDownWeightsResponse();
 
            resp.Port = this.Port.Clone();

            return resp;
        }
        #endregion
        #region SendResult Class
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is checked. For example, a request for one port
                // answered with a response naming another throws IDFieldMismatchException with
                // both values in its message, before the caller gets the result.
                if (this.IsSuccess)
                {

                    if (!this.Request.Port.Equals(this.Response.Port))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    }
                }
            }
        

            /// <summary>
            /// The cast expects the request object that TrySend passed to OltCommunication.Send;
            /// any other type makes it throw InvalidCastException.
            /// </summary>
            public new GetDbaDropDownWeightsRequest Request
            {
                get
                {
                    return (GetDbaDropDownWeightsRequest)base.Request;
                }
            }

            public new GetDbaDropDownWeightsResponse Response
            {
                get
                {
                    return (GetDbaDropDownWeightsResponse)base.Response;
                }
            }
        }
        #endregion
    }
}
