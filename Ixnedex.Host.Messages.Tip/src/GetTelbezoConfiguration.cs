/*
 * Defines the request and response pair for message 236, which fetches the TELBEZO configuration.
 * The request carries no data and packs to zero bytes. Each Send overload hands the transport the
 * request together with a fresh empty response, then wraps what comes back in a SendResult that
 * exposes both sides with their concrete types. The response holds an enabled flag, an Oui and a
 * reserved byte, packed and unpacked in that order, and can be copied into a
 * SetTelbezoConfigurationRequest carrying the same values.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    /// <summary>
    /// Has no fields: it asks for the TELBEZO configuration as a whole, with an empty body.
    /// </summary>
    public sealed class GetTelbezoConfigurationRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoConfigurationRequest>
    {
        #region public metohds

        public GetTelbezoConfigurationRequest()
        {
        }

        #endregion

        #region IMessagePart

        /// <summary>
        /// The response class reports the same ID, 236.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 236; } }

        #endregion

        #region send

        public SendResult Send(OltCommunication olt)
        {
            // A new empty response object is built on every call, so each send gets its own
            // response instance.
            return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoConfigurationResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// These re-declare Request and Response with the concrete types by casting the base
            /// values. The cast throws if the base holds another type and passes null through
            /// unchanged.
            /// </summary>
            public new GetTelbezoConfigurationRequest Request { get { return (GetTelbezoConfigurationRequest)base.Request; } }
            public new GetTelbezoConfigurationResponse Response { get { return (GetTelbezoConfigurationResponse)base.Response; } }
        }

        #endregion

        #region equality

        /// <summary>
        /// With no fields to compare, any non-null instance equals any other.
        /// </summary>
        public bool Equals(GetTelbezoConfigurationRequest other)
        {
            if ((object)other == null) { return false; }
            return true;
        }

        #endregion

        #region pack

        /// <summary>
        /// Writes nothing, which matches GetByteLength returning 0 and Unpack reading nothing.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        #endregion

        #region unpack

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        #endregion

        public int GetByteLength()
        {
            int length = 0;
            return length;
        }

        #region clone

        public GetTelbezoConfigurationRequest Clone()
        {
            GetTelbezoConfigurationRequest result = new GetTelbezoConfigurationRequest();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region convert

        /// <summary>
        /// Returns a default SetTelbezoConfigurationResponse; there is nothing in this request to copy
        /// over.
        /// </summary>
        public SetTelbezoConfigurationResponse ToSetResponse()
        {
            SetTelbezoConfigurationResponse result = new SetTelbezoConfigurationResponse();
            return result;
        }

        #endregion
    }

    #endregion

    #region Response

    public sealed class GetTelbezoConfigurationResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoConfigurationResponse>
    {
        #region fields

        /// <summary>
        /// Wire order follows these fields: one bool byte, the Oui, then one byte. Pack, Unpack and
        /// GetByteLength all rely on this order.
        /// </summary>
        bool enabled;
        Oui telbezoOui;
        byte reserved;

        #endregion

        #region public metohds

        public GetTelbezoConfigurationResponse()
        {
            enabled = false;
            // Allocated up front because Unpack fills the existing Oui in place rather than
            // creating a new one.
            telbezoOui = new Oui();
            reserved = (byte)0;
        }

        #endregion

        #region properties

        public bool Enabled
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
        public Oui TelbezoOui
        {
            get
            {
                return telbezoOui;
            }
            set
            {
                // Null is refused so that Pack, Unpack, Equals, Clone and GetByteLength can call
                // into TelbezoOui without checks.
                if (value == null) { throw new ArgumentNullException(); }
                telbezoOui = value;
            }
        }
        public byte Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                reserved = (byte)value;
            }
        }

        #endregion

        #region IMessagePart

        UInt16 IMessagePart.MessageID { get { return 236; } }

        #endregion

        #region equality

        public bool Equals(GetTelbezoConfigurationResponse other)
        {
            if ((object)other == null) { return false; }
            return
                this.Enabled.Equals(other.Enabled) &&
                this.TelbezoOui.Equals(other.TelbezoOui) &&
                this.Reserved.Equals(other.Reserved);
        }

        #endregion

        #region pack

        /// <summary>
        /// BinaryWriter writes the bool as a single byte (0 or 1). The order must stay identical to
        /// Unpack, or every later field would be read from the wrong offset.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Enabled);
            TelbezoOui.Pack(writer);
            writer.Write(Reserved);
        }

        #endregion

        #region unpack

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // ReadBoolean treats any nonzero byte as true.
            Enabled = reader.ReadBoolean();
            TelbezoOui.Unpack(reader);
            Reserved = reader.ReadByte();
        }

        #endregion

        /// <summary>
        /// Counts 1 byte for Enabled, whatever the Oui reports, and 1 byte for Reserved. An Oui
        /// reporting n bytes gives n + 2 in total.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            unchecked { length = length + (int)1; }
            length = length + TelbezoOui.GetByteLength();
            unchecked { length = length + (int)1; }
            return length;
        }

        #region clone

        public GetTelbezoConfigurationResponse Clone()
        {
            GetTelbezoConfigurationResponse result = new GetTelbezoConfigurationResponse();
            result.Enabled = this.Enabled;
            // The Oui is cloned, so changing the copy leaves this instance untouched.
            result.TelbezoOui = this.TelbezoOui.Clone();
            result.Reserved = this.Reserved;
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region convert

        /// <summary>
        /// Copies all three values into a new set request, cloning the Oui so the two messages do
        /// not share it.
        /// </summary>
        public SetTelbezoConfigurationRequest ToSetRequest()
        {
            SetTelbezoConfigurationRequest result = new SetTelbezoConfigurationRequest();
            result.Enabled = this.Enabled;
            result.TelbezoOui = this.TelbezoOui.Clone();
            result.Reserved = this.Reserved;
            return result;
        }

        #endregion
    }

    #endregion
}
