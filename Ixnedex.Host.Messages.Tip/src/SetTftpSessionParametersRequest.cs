/*
 * Holds the Set TFTP session parameters request, which carries the same three parts as the Get
 * reply: a session ID, an options object and a bounded device list. Its Pack, Unpack,
 * GetByteLength, Equals and Clone follow the same layout and rules as
 * GetTftpSessionParametersResponse, and ToGetResponse and ToSetRequest convert between the two.
 * Send hands the request, together with an empty SetTftpSessionParametersResponse, to an
 * OltCommunication channel. The nested SendResult checks, on success, that the reply names the
 * same session ID.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetTftpSessionParametersRequest : PackableBase, IMessageRequest, IEquatable<SetTftpSessionParametersRequest>
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        private ushort sessionID;

        /// <summary>
        /// TFTP session options.
        /// </summary>
        private TftpSessionOptionsBase options;

        /// <summary>
        /// Private backing field for <see cref="Devices"/>.
        /// </summary>
        private BoundedList<TaggedLabelBase> devices;


        /// <summary>
        /// Defaults mirror the Get reply: session 0, a TftpSessionOptionsUnknown object, and an
        /// empty list whose bounds later assignments to Devices must keep.
        /// </summary>
        public SetTftpSessionParametersRequest()
        {
            this.sessionID = 0;
            this.options = new TftpSessionOptionsUnknown();
            this.devices = new BoundedList<TaggedLabelBase>();
        }

        /// <summary>
        /// Options goes through the property, so a null options argument throws
        /// ArgumentNullException. The devices are appended to the list made by the default
        /// constructor, which keeps its bounds.
        /// </summary>
        public SetTftpSessionParametersRequest(ushort sessionID, TftpSessionOptionsBase options, IEnumerable<TaggedLabelBase> devices)
            : this()
        {
            this.SessionID = sessionID;
            this.Options = options;
            // Entries are added in enumeration order, which is the order Pack later writes them.
            this.Devices.AddRange(devices);
        }

        #region Properties
        public ushort SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        /// <summary>
        /// The setter refuses null, so Pack, Equals, Clone and GetByteLength can call into Options
        /// without a null check.
        /// </summary>
        public TftpSessionOptionsBase Options
        {
            get { return options; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                options = value;
            }
        }

        public ushort DevicesCount
        {
            get { return (ushort)this.Devices.Count; }
        }

        /// <summary>
        /// A replacement list must match the current MinimumEntries and MaximumEntries; to change
        /// contents without that check, edit the existing list in place.
        /// </summary>
        public BoundedList<TaggedLabelBase> Devices
        {
            get { return devices; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != devices.MinimumEntries || value.MaximumEntries != devices.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                devices = value;
            }
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// 555 is shared with SetTftpSessionParametersResponse and with the converters in the
        /// descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 555; }
        }

        #endregion

        #region ISendable<SendResult> Members

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The three overloads differ only in how the wait is bounded, and each supplies a new
            // empty SetTftpSessionParametersResponse for the reply.
            return new SendResult(olt.Send(this, new SetTftpSessionParametersResponse()));
        }

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTftpSessionParametersResponse(), timeout));
        }

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTftpSessionParametersResponse(), timeoutMs));
        }

        #endregion

        /// <summary>
        /// Represents the results of sending a <see cref="SetTftpSessionParametersRequest"/> message.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// On success, the reply's SessionID must equal this request's or the constructor
            /// throws IDFieldMismatchException, so callers of Send get the exception instead of a
            /// result.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!Request.SessionID.Equals(Response.SessionID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! SessionID value was {0}, is now {1}", Request.SessionID, Response.SessionID));
                    }
                }
            }
            public new SetTftpSessionParametersRequest Request { get { return (SetTftpSessionParametersRequest)base.Request; } }

            public new SetTftpSessionParametersResponse Response { get { return (SetTftpSessionParametersResponse)base.Response; } }
        }

        #region IEquatable<SetTftpSessionParametersRequest> Members

        /// <summary>
        /// Compares the ID, then the options, then the device entries; a null argument returns
        /// false.
        /// </summary>
        public bool Equals(SetTftpSessionParametersRequest other)
        {
            if (other == null)
                return false;

            return
                this.SessionID.Equals(other.SessionID) &&
                this.Options.Equals(other.Options) &&
                this.Devices.EntriesEqual(other.Devices);
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// Layout: two-byte session ID, packed options, two-byte device count, then each device in
        /// list order; this is the same layout GetTftpSessionParametersResponse uses.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.SessionID);
            this.Options.Pack(writer);
            writer.Write(this.DevicesCount);
            for (int i = 0; i < this.Devices.Count; i++)
            {
                this.Devices[i].Pack(writer);
            }
        }


        /// <summary>
        /// Options come from TftpSessionOptionsBase.StaticUnpack and are assigned through the
        /// property, so a null result throws ArgumentNullException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.SessionID = reader.ReadUInt16();
            {
                this.Options = TftpSessionOptionsBase.StaticUnpack(reader);
            }
            {
                // The count is read before the list is cleared, then exactly that many labels are
                // unpacked; existing entries are discarded.
                ushort count = reader.ReadUInt16();
                this.Devices.Clear();
                while (this.Devices.Count < count)
                {
                    TaggedLabelBase next = TaggedLabelBase.StaticUnpack(reader);
                    this.Devices.Add(next);
                }
            }
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Example: options that pack to 4 bytes and two 5-byte devices give 2 + 4 + 2 + 10 = 18.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2;
            ret += this.Options.GetByteLength();
            ret += 2;
            for (int i = 0; i < this.Devices.Count; i++)
            {
                ret += this.Devices[i].GetByteLength();
            }
            return ret;
        }

        #endregion

        #region ICloneable<SetTftpSessionParametersRequest> Members

        /// <summary>
        /// The Devices assignment runs the bounds check, so the cloned list must keep the
        /// original's bounds.
        /// </summary>
        public SetTftpSessionParametersRequest Clone()
        {
            SetTftpSessionParametersRequest clone = new SetTftpSessionParametersRequest();
            clone.SessionID = this.SessionID;
            clone.Options = (TftpSessionOptionsBase)this.Options.Clone();
            clone.Devices = this.Devices.Clone();
            return clone;

        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Inverse of GetTftpSessionParametersResponse.ToSetRequest: copies the ID and clones the
        /// options and devices into a new Get reply.
        /// </summary>
        public GetTftpSessionParametersResponse ToGetResponse()
        {
            GetTftpSessionParametersResponse getResponse = new GetTftpSessionParametersResponse();
            getResponse.SessionID = this.SessionID;
            getResponse.Options = (TftpSessionOptionsBase)this.Options.Clone();
            getResponse.Devices = this.Devices.Clone();

            return getResponse;
        }
    }
}
