using OltCommunicationLib;
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request deletion of destination-based PPPoE state.
    /// Description: When an OLT receives this request, it deletes PPPoE state for specified destinations.
    /// If multiple states match, then all matching states are deleted (for example, clientMac is all zeros, to indicate all clients).
    /// </summary>
    public sealed class DeletePppoeEntriesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<DeletePppoeEntriesRequest>
    {
        /// <summary>
        /// Pack, Unpack, GetByteLength, Equals and Clone all follow this same field order. A field
        /// added here has to be added to each of them.
        /// </summary>
        private ushort destID;
        private MacAddress clientMac;
        private MacAddress serverMac;
        private ushort sessionID;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletePppoeEntriesRequest"/> class.
        /// Description: Initializes all fields to their default values.
        /// </summary>
        public DeletePppoeEntriesRequest()
        {
            // The MAC fields start as real instances rather than null. Pack, Unpack and Clone call
            // into them without a null check, and the setters refuse null afterwards.
            this.destID = 0;
            this.clientMac = new MacAddress();
            this.serverMac = new MacAddress();
            this.sessionID = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletePppoeEntriesRequest"/> class.
        /// Description: Initializes all fields to the passed in values.
        /// </summary>
        /// <param name="destID">Target destination ID (0 for all destinations).</param>
        /// <param name="clientMac">PPPoE client MAC address (0 for all clients).</param>
        /// <param name="serverMac">PPPoE server MAC address (0 for all servers).</param>
        /// <param name="sessionID">PPPoE session ID (0 for all sessions).</param>
        public DeletePppoeEntriesRequest(ushort destID, MacAddress clientMac, MacAddress serverMac, ushort sessionID) : this()
        {
            // Assigns through the properties, so a null MAC argument throws ArgumentNullException
            // instead of being stored.
            DestID = destID;
            ClientMac = clientMac;
            ServerMac = serverMac;
            SessionID = sessionID;
        }

        /// <summary>
        /// Gets or sets target destination ID.
        /// Description: Target destination ID (0 for all destinations)
        /// Range: (- ∞ to + ∞)
        /// Units: N/A
        /// Size: 16 bits
        /// </summary>
        public ushort DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// Gets or sets PPPoE client MAC address.
        /// Description: PPPoE client MAC address (0 for all clients)
        /// </summary>
        public MacAddress ClientMac { get { return clientMac; } set { if (value == null) throw new ArgumentNullException(); clientMac = value; } }

        /// <summary>
        /// Gets or sets PPPoE server MAC address.
        /// Description: PPPoE server MAC address (0 for all servers)
        /// </summary>
        public MacAddress ServerMac { get { return serverMac; } set { if (value == null) throw new ArgumentNullException(); serverMac = value; } }

        /// <summary>
        /// Gets or sets PPPoE session ID.
        /// Description: PPPoE session ID (0 for all sessions)
        /// Range: (- ∞ to + ∞)
        /// Units: N/A
        /// Size: 16 bits
        /// </summary>
        public ushort SessionID { get { return sessionID; } set { sessionID = value; } }

        /// <summary>
        /// The two byte ID that represents this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x0201; } }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new, empty response is handed over so the reply can be unpacked into it. The
            // result check happens in the SendResult constructor.
            return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse()));
        }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <param name="timeout">Amount of time to wait for a response before allowing the function to return.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the current message using the given communication port.
        /// </summary>
        /// <param name="olt">Communication port used to send the message.</param>
        /// <param name="timeoutMs">Amount of time to wait for a response before allowing the function to return.</param>
        /// <returns>The result of sending the message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse(), timeoutMs));
        }

        /// <summary>
        /// The response to a send operation containing information about the operation.
        /// This class contains additional fields for accessing the request/response objects.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // DestID is compared only when the send succeeded. A mismatch throws
                // IDFieldMismatchException from inside Send, so callers of any Send overload can
                // see that exception.
                if (IsSuccess)
                {
                    if (!Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                    }
                }
            }

            /// <summary>
            /// Gets the request of the send operation.
            /// </summary>
            public new DeletePppoeEntriesRequest Request { get { return (DeletePppoeEntriesRequest)base.Request; } }

            /// <summary>
            /// Gets the response of the send operation.
            /// </summary>
            public new DeletePppoeEntriesResponse Response { get { return (DeletePppoeEntriesResponse)base.Response; } }
        }

        /// <summary>
        /// Determines whether the given message is equivalent to this message.
        /// </summary>
        /// <param name="other">The message to compare to this message.</param>
        /// <returns>true if other message has the same values; otherwise false.</returns>
        public bool Equals(DeletePppoeEntriesRequest other)
        {
            // Check if it is a null reference
            if ((object)other == null)
            {
                return false;
            }

            // All four fields must match. Each MAC is compared with MacAddress's own Equals.
            if (this.DestID.Equals(other.DestID) &&
                this.ClientMac.Equals(other.ClientMac) &&
                this.ServerMac.Equals(other.ServerMac) &&
                this.SessionID.Equals(other.SessionID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Packs the message using the given writer.
        /// </summary>
        /// <param name="writer">Progressive serializer output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is DestID, ClientMac, ServerMac, SessionID. BinaryWriter writes each
            // ushort as 2 bytes, low byte first, so the total is 2 + 6 + 6 + 2 = 16 bytes,
            // matching GetByteLength.
            writer.Write(DestID);
            ClientMac.Pack(writer);
            ServerMac.Pack(writer);
            writer.Write(SessionID);
        }

        /// <summary>
        /// Unpacks the message using the given reader.
        /// </summary>
        /// <param name="reader">Progressive deserializer input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Must read in exactly the order Pack writes. Reordering either method shifts every
            // later field.
            DestID = reader.ReadUInt16();
            // The MACs are filled in place rather than replaced. A MacAddress reference taken
            // earlier from ClientMac or ServerMac changes along with the message.
            ClientMac.Unpack(reader);
            ServerMac.Unpack(reader);
            SessionID = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the number of bytes this message takes up when converted into binary form.
        /// </summary>
        /// <returns>The number of bytes when converted into binary form.</returns>
        public int GetByteLength()
        {
            // This total must track Pack by hand. For example, a 16-byte request is DestID 2, two
            // MACs of 6 each, and SessionID 2.
            int length = 0;

            length += 2; // DestID
            length += 6; // ClientMac
            length += 6; // ServerMac
            length += 2; // SessionID

            return length;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        public DeletePppoeEntriesRequest Clone()
        {
            DeletePppoeEntriesRequest result = new DeletePppoeEntriesRequest();

            result.DestID = DestID;
            // The MACs are cloned so the copy and the original do not share MacAddress instances.
            // Unpacking into one then leaves the other untouched.
            result.ClientMac = ClientMac.Clone();
            result.ServerMac = ServerMac.Clone();
            result.SessionID = SessionID;

            return result;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Response to Pppoe request.
    /// Description: Deletion success/failure response.
    /// </summary>
    public sealed class DeletePppoeEntriesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<DeletePppoeEntriesResponse>
    {
        /// <summary>
        /// The response carries only DestID, which the request's SendResult compares against the
        /// request.
        /// </summary>
        private ushort destID;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeletePppoeEntriesResponse"/> class.
        /// Description: Initializes all fields to their default values.
        /// </summary>
        public DeletePppoeEntriesResponse()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Gets or sets target destination ID.
        /// Description: Target destination ID (0 for all destinations)
        /// Range: (- ∞ to + ∞)
        /// Units: N/A
        /// Size: 16 bits
        /// </summary>
        public ushort DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// The two byte ID that represents this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x0201; } }

        /// <summary>
        /// Determines whether the given message is equivalent to this message.
        /// </summary>
        /// <param name="other">The message to compare to this message.</param>
        /// <returns>true if other message has the same values; otherwise false.</returns>
        public bool Equals(DeletePppoeEntriesResponse other)
        {
            // Check if it is a null reference
            if ((object)other == null)
            {
                return false;
            }

            if (this.DestID.Equals(other.DestID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Packs the message using the given writer.
        /// </summary>
        /// <param name="writer">Progressive serializer output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs exactly 2 bytes, the same as GetByteLength returns.
            writer.Write(DestID);
        }

        /// <summary>
        /// Unpacks the message using the given reader.
        /// </summary>
        /// <param name="reader">Progressive deserializer input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the number of bytes this message takes up when converted into binary form.
        /// </summary>
        /// <returns>The number of bytes when converted into binary form.</returns>
        public int GetByteLength()
        {
            int length = 0;

            length += 2; // DestID

            return length;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        public DeletePppoeEntriesResponse Clone()
        {
            DeletePppoeEntriesResponse result = new DeletePppoeEntriesResponse();

            result.DestID = DestID;

            return result;
        }

        /// <summary>
        /// Creates an exact copy of this object.
        /// </summary>
        /// <returns>The new object copy.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Describes message 513, the same as the 0x0201 packed by both the request and the response.
    /// </summary>
    internal sealed class DeletePppoeEntriesDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(DeletePppoeEntriesRequest); } }

        public override Type ResponseType { get { return typeof(DeletePppoeEntriesResponse); } }

        public override ushort MessageID { get { return 513; } }

        public override string ShortName { get { return "DeletePppoeEntries"; } }

        public override string LongName { get { return "Delete PPPoE Entries"; } }

        public override string Description { get { return "Clear destination-based PPPoE entries"; } }

        public override ICategory Category { get { return Categories.Pppoe; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // This message has no converters, so both lists are empty arrays rather than null.
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new ClientMacRequestFieldDescriptor(),
                new ServerMacRequestFieldDescriptor(),
                new SessionIDRequestFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the only ID field, which is the same field SendResult checks after a
        /// successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new ClientMacRequestFieldDescriptor(),
                new ServerMacRequestFieldDescriptor(),
                new SessionIDRequestFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor()
            };
        }

        /// <summary>
        /// This is a separate nested class from the DestID descriptor in the Get message. It
        /// accepts only the Delete request and response.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DestID"; } }

            public override string LongName { get { return "Dest I D"; } }

            public override string Description { get { return "Target destination ID (0 for all destinations)"; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    return ((DeletePppoeEntriesRequest)parent).DestID;
                }
                if (parent is DeletePppoeEntriesResponse)
                {
                    return ((DeletePppoeEntriesResponse)parent).DestID;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    ((DeletePppoeEntriesRequest)parent).DestID = value;
                    return;
                }
                if (parent is DeletePppoeEntriesResponse)
                {
                    ((DeletePppoeEntriesResponse)parent).DestID = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// ClientMac exists only on the request. Setting it goes through the property, so a null
        /// value throws ArgumentNullException.
        /// </summary>
        private class ClientMacRequestFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "ClientMac"; } }

            public override string LongName { get { return "Client MAC"; } }

            public override string Description { get { return "PPPoE client MAC address (0 for all clients)"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    return ((DeletePppoeEntriesRequest)parent).ClientMac;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    ((DeletePppoeEntriesRequest)parent).ClientMac = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// ServerMac follows the same rules as ClientMac: it is request-only and null is refused by
        /// the property setter.
        /// </summary>
        private class ServerMacRequestFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "ServerMac"; } }

            public override string LongName { get { return "Server MAC"; } }

            public override string Description { get { return "PPPoE server MAC address (0 for all servers)"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    return ((DeletePppoeEntriesRequest)parent).ServerMac;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    ((DeletePppoeEntriesRequest)parent).ServerMac = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// SessionID is request-only. The response carries nothing but DestID.
        /// </summary>
        private class SessionIDRequestFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "SessionID"; } }

            public override string LongName { get { return "Session I D"; } }

            public override string Description { get { return "PPPoE session ID (0 for all sessions)"; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    return ((DeletePppoeEntriesRequest)parent).SessionID;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is DeletePppoeEntriesRequest)
                {
                    ((DeletePppoeEntriesRequest)parent).SessionID = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
