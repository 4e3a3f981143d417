#pragma warning disable CS1591
#region Using

using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

#endregion

// ReSharper disable CheckNamespace
// ReSharper disable BuiltInTypeReferenceStyle

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Defines a GetOltMdioRequest data structure for the message framework.</summary> 
    /// <remarks>Don't modify this file. It has been auto-generated.</remarks>
    public sealed class GetOltMdioRequest : PackableBase, IMessageRequest, IHasByteLength, IEquatable<GetOltMdioRequest>
    {
        private PortLabel port;
        private UInt16 reg;

        // Initialize all entries to their default value for safe casting.
        /// <summary>Initializes a new instance of the GetOltMdioRequest class.</summary>
        public GetOltMdioRequest()
        {
            port = new PortLabel();
            // The register starts at zero so a new request always packs to a full, fixed-length
            // message.
            reg = 0;
        }

        /// <summary>Initializes a new instance of the GetOltMdioRequest class.</summary>
        public GetOltMdioRequest(PortLabel port, UInt16 reg) : this()
        {
            Port = port;
            Reg = reg;
        }

        #region Properties

        /// <summary>Gets or sets the Port value.</summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
            }
        }

        /// <summary>Gets or sets the Reg value.</summary>
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        #endregion

        #region IMessagePart Methods

        ushort IMessagePart.MessageID => 0x004B;

        #endregion

        /// <summary>Sends over the OLT and waits for a response.</summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltMdioResponse()));
        }

        /// <summary>Sends over the OLT and waits for a response, monitoring the time taken.</summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltMdioResponse(), timeout));
        }
        
        /// <summary>Sends over the OLT and waits for a response, monitoring the time taken.</summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltMdioResponse(), timeoutMs));
        }

        #region IEquatable<GetOltMdioRequest> Overrides

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        public bool Equals(GetOltMdioRequest other)
        {
            if (other == null)
                return false;

            // Both Port and Reg must match for equality; a mismatch in either returns false.
            if (Port.Equals(other.Port))
            if (Reg.Equals(other.Reg))
            return true;
            return false;
        }

        #endregion

        #region IPackable Overrides

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Port comes first and then a two-byte Reg; BinaryWriter writes the UInt16
            // little-endian, and Unpack reads it in the same order.
            Port.Pack(writer);
            writer.Write(Reg);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
        }

        #endregion

        #region IHasByteLength Overrides

        /// <inheritdoc />
        public int GetByteLength()
        {
            int calc = 0;
            // The port length comes from PortLabel itself, and 2 is added for the UInt16 register.
            // For example, a 4-byte port label gives 6.
            calc += Port.GetByteLength();
            calc += 2;
            return calc;
        }

        #endregion

        #region Public Clone

        /// <summary>Creates a clone of this object.</summary>
        public GetOltMdioRequest Clone()
        {
            GetOltMdioRequest all = new GetOltMdioRequest();
            all.Port = Port.Clone();
            all.Reg = Reg;
            return all;
        }

        #endregion

        #region ICloneable Overrides

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Public To Next Message Type

        /// <summary>Creates a message that can be sent in response to a corresponding request.</summary>
        public SetOltMdioResponse ToSetResponse()
        {
            // The port and register are copied into the set response so that it refers to the same
            // port and register as this request.
            var result = new SetOltMdioResponse();
            result.Port = Port.Clone();
            result.Reg = Reg;
            return result;
        }

        #endregion

        #region Send Result Class

        /// <summary>Defines the result returned from a Send command.</summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only successful replies are checked; Port is compared first, so on a double
                // mismatch the port error is the one raised.
                if (IsSuccess)
                {
                    if (!Request.Port.Equals(Response.Port))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Port value was {0}, is now {1}", 
                                Request.Port, 
                                Response.Port));

                    // The register number must also come back unchanged, because a reply for
                    // another register would give a wrong value.
                    if (!Request.Reg.Equals(Response.Reg))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Reg value was {0}, is now {1}", 
                                Request.Reg, 
                                Response.Reg));

                }
            }

            /// <summary>Gets the request message that was sent.</summary>
            public GetOltMdioRequest Request => (GetOltMdioRequest)base.Request;

            /// <summary>Gets the response message that was received.</summary>
            public GetOltMdioResponse Response => (GetOltMdioResponse)base.Response;
        }

        #endregion
    }
}

// ReSharper restore CheckNamespace
// ReSharper restore BuiltInTypeReferenceStyle
#pragma warning restore CS1591
