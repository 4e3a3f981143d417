/*
 * Request for message 0x121, which sets the OLT GPIO chosen by purpose to a boolean state. It
 * packs the purpose and state as one byte each, in the same layout as GetOltGpioStateResponse.
 * Send passes the request and a new default SetOltGpioStateResponse to OltCommunication, and
 * SendResult checks after a successful send that the response holds the same purpose.
 * ToGetResponse builds a Get response with the same two values.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
    public sealed class SetOltGpioStateRequest : PackableBase, IMessageRequest, IEquatable<SetOltGpioStateRequest>
    {
        private OltGpioPurpose purpose;
        private bool state;

        /// <summary>
        /// A new request sets the Unused purpose to false until its fields are changed.
        /// </summary>
        public SetOltGpioStateRequest()
        {
            purpose = OltGpioPurpose.Unused;
            state = false;
        }
        public SetOltGpioStateRequest(OltGpioPurpose purpose,
bool state)
            : this()
        {
            // The parameterless constructor runs first, so these setters overwrite its defaults.
            Purpose = purpose;
            State = state;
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

        /// <summary>
        /// Implemented explicitly, so it is reached only through IMessagePart; the GPIO
        /// descriptor's converters also target 0x121.
        /// </summary>
        ushort IMessagePart.MessageID{get { return 0x121; }}

        /// <summary>
        /// Each call passes olt.Send a new default response, and SendResult can throw when the
        /// purpose comes back different.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOltGpioStateResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltGpioStateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltGpioStateResponse(), timeoutMs));
        }

        #region Equals
        /// <summary>
        /// Both fields must match for two requests to be equal.
        /// </summary>
        public bool Equals(SetOltGpioStateRequest other)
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
            // Purpose byte, then the state as one bool byte, 2 bytes in all.
            writer.Write((byte)Purpose);
            writer.Write(State);
        }


        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public override void Unpack(BinaryReader reader)
        {
            Purpose = (OltGpioPurpose)(reader.ReadByte());
            // ReadBoolean returns true for any nonzero byte.
            State = reader.ReadBoolean();
        }
        #endregion
        #region IHasByteLength
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public int GetByteLength()
        {
            int result = 0;
            result += 1; //Purpose;
            result += 1; //State;
            return result;
        }
        #endregion
        #region IClonable
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public new SetOltGpioStateRequest Clone()
        {
            // Built with the parameterless constructor, then both fields are copied over its
            // defaults.
            SetOltGpioStateRequest result = new SetOltGpioStateRequest();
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
        #region IResponse Converters
        [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]
        public GetOltGpioStateResponse ToGetResponse()
        {
            // Copies purpose and state, the same values a Get would report if the set took effect.
            GetOltGpioStateResponse result = new GetOltGpioStateResponse();
            result.Purpose = Purpose;
            result.State = State;
            return result;
        }
        #endregion
        #region SendResult
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only the purpose is compared; the state in the response is not checked.
                if (IsSuccess)
                {
                    if (!(Request.Purpose.Equals(Response.Purpose)))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Purpose value was {0}, is now {1}", Request.Purpose, Response.Purpose));
                }

            }
            /// <summary>
            /// Casts the base objects back to the concrete types that Send passed in.
            /// </summary>
            public new SetOltGpioStateRequest Request { get { return (SetOltGpioStateRequest)base.Request; } }
            public new SetOltGpioStateResponse Response { get { return (SetOltGpioStateResponse)base.Response; } }
        }
        #endregion
    }
}
