/*
 * Defines the request and response for message 0x120, which asks the OLT for the state of a GPIO
 * chosen by purpose and gets back that purpose with a boolean state. Pack writes each field as one
 * byte, Unpack reads them back in the same order, and GetByteLength counts the same bytes, so
 * these three must change together. Send passes the request and a new default response to
 * OltCommunication and wraps the outcome in SendResult, which checks after a successful send that
 * the response returns the purpose that was asked for. Both classes have a typed Clone and a
 * converter to the matching Set OLT GPIO State message.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Purpose is the request's only field, and it is also the ID field that SendResult compares.
    /// </summary>
    [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
    public sealed class GetOltGpioStateRequest : PackableBase, IMessageRequest, IEquatable<GetOltGpioStateRequest>
    {
        private OltGpioPurpose purpose;

        public GetOltGpioStateRequest()
        {
            // A new request asks about the Unused purpose until one is set.
            purpose = OltGpioPurpose.Unused;
        }
        public GetOltGpioStateRequest(OltGpioPurpose purpose)
            : this()
        {
            Purpose = purpose;
        }

        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                purpose = value;
            }
        }

        /// <summary>
        /// Implemented explicitly, so it is reached only through IMessagePart; the response and the
        /// descriptor return the same ID.
        /// </summary>
        ushort IMessagePart.MessageID{get { return 0x120; }}

        /// <summary>
        /// Each call passes olt.Send a new default response. The SendResult constructor then checks
        /// the purpose and can throw, so a mismatch shows up as an exception from Send, not as a
        /// result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse()));
        }

        /// <summary>
        /// Same as the first Send overload; only the way the timeout is given differs.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeoutMs));
        }

        #region Equals
        /// <summary>
        /// Compares the purpose only, since it is the request's only field.
        /// </summary>
        public bool Equals(GetOltGpioStateRequest other)
        {
            if (other == null) return false;
            if (!(Purpose.Equals(other.Purpose))) return false;
            return true;
        }
        #endregion

        #region Pack/Unpack
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public override void Pack(BinaryWriter writer)
        {
            // Writes the purpose as a single byte, which is the 1 counted in GetByteLength.
            writer.Write((byte)Purpose);
        }


        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public override void Unpack(BinaryReader reader)
        {
            // Casting a byte to an enum does no range check, so a byte that matches no named
            // OltGpioPurpose still becomes a value here.
            Purpose = (OltGpioPurpose)(reader.ReadByte());
        }
        #endregion
        #region IHasByteLength
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public int GetByteLength()
        {
            // Always 1: the purpose byte.
            int result = 0;
            result += 1; //Purpose;
            return result;
        }
        #endregion
        #region IClonable
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public new GetOltGpioStateRequest Clone()
        {
            // Built with the parameterless constructor, then the purpose is copied over its Unused
            // default.
            GetOltGpioStateRequest result = new GetOltGpioStateRequest();
            result.Purpose = Purpose;
            return result;
        }
        #endregion
        #region IClonable member
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        object ICloneable.Clone()
        {
            // ICloneable callers get the same typed copy as a direct Clone call.
            return this.Clone();
        }
        #endregion
        #region IResponse Converters
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public SetOltGpioStateResponse ToSetResponse()
        {
            // Only the purpose carries over, because the request has no state to copy.
            SetOltGpioStateResponse result = new SetOltGpioStateResponse();
            result.Purpose = Purpose;
            return result;
        }
        #endregion
        #region SendResult
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success. For example, if Unused is requested and the reply holds
                // another purpose, the constructor throws and the message shows both values.
                if (IsSuccess)
                {
                    if (!(Request.Purpose.Equals(Response.Purpose)))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Purpose value was {0}, is now {1}", Request.Purpose, Response.Purpose));
                }

            }
            /// <summary>
            /// Casts the base objects back to the concrete types that Send passed in.
            /// </summary>
            public new GetOltGpioStateRequest Request { get { return (GetOltGpioStateRequest)base.Request; } }
            public new GetOltGpioStateResponse Response { get { return (GetOltGpioStateResponse)base.Response; } }
        }
        #endregion
    }

    [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
    public sealed class GetOltGpioStateResponse : PackableBase, IMessageResponse, IEquatable<GetOltGpioStateResponse>
    {
        private OltGpioPurpose purpose;
        private bool state;

        public GetOltGpioStateResponse()
        {
            // Defaults are Unused and false until Unpack or a setter replaces them.
            purpose = OltGpioPurpose.Unused;
            state = false;
        }

        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                purpose = value;
            }
        }
        public bool State
        {
            get { return state; }
            set
            {
                state = value;
            }
        }

        ushort IMessagePart.MessageID { get { return 0x120; } }

        #region Equals
        public bool Equals(GetOltGpioStateResponse other)
        {
            if (other == null) return false;
            if (!(Purpose.Equals(other.Purpose))) return false;
            if (!State.Equals(other.State)) return false;

            return true;
        }
        #endregion

        #region Pack/Unpack
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public override void Pack(BinaryWriter writer)
        {
            // Order is purpose, then state. BinaryWriter writes a bool as one byte, 1 for true and
            // 0 for false, which makes the two bytes GetByteLength reports.
            writer.Write((byte)Purpose);
            writer.Write(State);
        }


        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public override void Unpack(BinaryReader reader)
        {
            Purpose = (OltGpioPurpose)(reader.ReadByte());
            // ReadBoolean returns true for any nonzero byte, so only 0 decodes as false.
            State = reader.ReadBoolean();
        }
        #endregion
        #region IHasByteLength
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public int GetByteLength()
        {
            int result = 0;
            // 1 for the purpose byte plus 1 for the state byte, 2 in total.
            result += 1; //Purpose;
            result += 1; //State;
            return result;
        }
        #endregion
        #region IClonable
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public new GetOltGpioStateResponse Clone()
        {
            // Copies both fields onto a new default response.
            GetOltGpioStateResponse result = new GetOltGpioStateResponse();
            result.Purpose = Purpose;
            result.State = State;
            return result;
        }
        #endregion
        #region IClonable member
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        #region IRequest Converters
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public SetOltGpioStateRequest ToSetRequest()
        {
            // Copies purpose and state, so the state just read can be sent back unchanged as a Set
            // request.
            SetOltGpioStateRequest result = new SetOltGpioStateRequest();
            result.Purpose = Purpose;
            result.State = State;
            return result;
        }
        #endregion
    }
}
