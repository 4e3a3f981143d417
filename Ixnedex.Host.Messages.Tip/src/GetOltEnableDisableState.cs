/*
 * Defines message number 275, which asks for a single on/off flag. The request has no payload: it
 * packs to zero bytes and any two non-null instances compare equal, so the message number alone
 * identifies it. Calling Send passes the request and a fresh response object to an
 * OltCommunication, then wraps what comes back in SendResult, whose Request and Response
 * properties return the typed objects. The response carries one Boolean, written and read as a
 * single byte.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOltEnableDisableStateRequest
        : PackableBase, IMessageRequest, IEquatable<GetOltEnableDisableStateRequest>
    {
        public GetOltEnableDisableStateRequest()
        {
        }

        /// <summary>
        /// The response class below reports the same number, 275, so the two classes stay paired
        /// under one message number.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 275;
            }
        }

        /// <summary>
        /// Each overload builds a new, empty response to pass along with this request. The
        /// overloads differ only in whether a timeout is given to olt.Send, and in what form.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse(), timeout));
        }
	    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltEnableDisableStateResponse(), timeoutMs));
        }

        /// <summary>
        /// The request has no fields, so there is no ID field to compare between request and
        /// response, and the constructor only forwards the base result.
        /// </summary>
        public sealed class SendResult
            : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// These casts throw InvalidCastException if the base result holds an object of another
            /// type.
            /// </summary>
            public new GetOltEnableDisableStateRequest Request
            {
                get
                {
                    return (GetOltEnableDisableStateRequest)base.Request;
                }
            }

            public new GetOltEnableDisableStateResponse Response
            {
                get
                {
                    return (GetOltEnableDisableStateResponse)base.Response;
                }
            }
        }

        #region IBytePackable<GetOltEnableDisableStateRequest> Members

        /// <summary>
        /// Packs GetOltEnableDisableStateRequest to bytes
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        /// <summary>
        /// Zero because Pack writes nothing. Keep this equal to what Pack emits.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            return size;
        }

        #endregion

        public GetOltEnableDisableStateRequest Clone()
        {
            GetOltEnableDisableStateRequest clone = new GetOltEnableDisableStateRequest();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// With no fields to compare, any non-null request equals any other. For example, two
        /// separately built requests give true.
        /// </summary>
        public bool Equals(GetOltEnableDisableStateRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return true
                ;
        }
    }

    public sealed class GetOltEnableDisableStateResponse
        : PackableBase, IMessageResponse, IEquatable<GetOltEnableDisableStateResponse>
    {
        private Boolean enabled;

        public GetOltEnableDisableStateResponse()
        {
            // new Boolean() is false, so a fresh response reads as disabled until it is set or
            // unpacked.
            enabled = new Boolean();
        }

        public Boolean Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 275;
            }
        }

        #region IBytePackable<GetOltEnableDisableStateResponse> Members

        /// <summary>
        /// Packs GetOltEnableDisableStateResponse to bytes
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter.Write(bool) emits one byte, 1 for true and 0 for false. ReadBoolean in
            // Unpack returns true for any non-zero byte.
            writer.Write(Enabled);
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            Enabled = reader.ReadBoolean();
        }

        public int GetByteLength()
        {
            int size = 0;
            // sizeof(Boolean) is 1, matching the one byte Pack writes, so the total is 1.
            size += sizeof(Boolean);
            return size;
        }

        #endregion

        public GetOltEnableDisableStateResponse Clone()
        {
            GetOltEnableDisableStateResponse clone = new GetOltEnableDisableStateResponse();
            // Boolean is a value type, so the flag is copied and the clone is independent of this
            // instance.
            clone.Enabled = this.Enabled;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetOltEnableDisableStateResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return (Enabled.Equals(other.Enabled))
                ;
        }
    }
}
