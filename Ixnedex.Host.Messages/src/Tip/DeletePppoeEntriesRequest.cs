using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
#region Descriptor

/// <summary>
/// Maps message ID 513 to its request and response types; the same ID is hard-coded in both
/// classes' MessageID, so all three must change together.
/// </summary>
internal class DeletePppoeEntriesDescriptor : MessageDescriptor{
    public DeletePppoeEntriesDescriptor() : base(typeof(DeletePppoeEntriesRequest), typeof(DeletePppoeEntriesResponse), 513, "DeletePppoeEntries", "Delete PPPoE Entries", "Clear destination-based PPPoE entries", Categories.Pppoe) {}

    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
    }; } }

    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
    }; } }

    /// <summary>
    /// Lists every field of either message; DestID appears once here even though it lives in both
    /// the request and the response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
        return new IFieldDescriptor[] {
            new DeletePppoeEntries_IDField_DestIDFieldDescriptor(),
            new DeletePppoeEntries_Request_ClientMacFieldDescriptor(),
            new DeletePppoeEntries_Request_ServerMacFieldDescriptor(),
            new DeletePppoeEntries_Request_SessionIDFieldDescriptor(),
        };
    }

    /// <summary>
    /// DestID is the only ID field, and it is the one SendResult compares between request and
    /// reply.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
        return new IFieldDescriptor[] {
            new DeletePppoeEntries_IDField_DestIDFieldDescriptor(),
        };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
        return new IFieldDescriptor[] {
            new DeletePppoeEntries_IDField_DestIDFieldDescriptor(),
            new DeletePppoeEntries_Request_ClientMacFieldDescriptor(),
            new DeletePppoeEntries_Request_ServerMacFieldDescriptor(),
            new DeletePppoeEntries_Request_SessionIDFieldDescriptor(),
        };
    }

    /// <summary>
    /// The response carries only DestID, so no other request field can be checked against the
    /// reply.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
        return new IFieldDescriptor[] {
            new DeletePppoeEntries_IDField_DestIDFieldDescriptor(),
        };
    }
}

#region Fields

/// <summary>
/// Serves both message types because DestID is stored separately in the request and in the
/// response.
/// </summary>
internal class DeletePppoeEntries_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, DeletePppoeEntriesRequest, DeletePppoeEntriesResponse> {
    public DeletePppoeEntries_IDField_DestIDFieldDescriptor() : base("DestID", "Dest I D", "Target destination ID (0 for all destinations)") {}

    public override UInt16 GetValue(DeletePppoeEntriesRequest parent) {
        return parent.DestID;
    }

    public override void SetValue(DeletePppoeEntriesRequest parent, UInt16 value) {
        parent.DestID = value;
    }

    public override UInt16 GetValue(DeletePppoeEntriesResponse parent) {
        return parent.DestID;
    }

    public override void SetValue(DeletePppoeEntriesResponse parent, UInt16 value) {
        parent.DestID = value;
    }
}

internal class DeletePppoeEntries_Request_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, DeletePppoeEntriesRequest> {
    public DeletePppoeEntries_Request_ClientMacFieldDescriptor() : base("ClientMac", "Client MAC", "PPPoE client MAC address (0 for all clients)") {}

    public override MacAddress GetValue(DeletePppoeEntriesRequest parent) {
        return parent.ClientMac;
    }

    public override void SetValue(DeletePppoeEntriesRequest parent, MacAddress value) {
        parent.ClientMac = value;
    }
}

internal class DeletePppoeEntries_Request_ServerMacFieldDescriptor : FieldDescriptor<MacAddress, DeletePppoeEntriesRequest> {
    public DeletePppoeEntries_Request_ServerMacFieldDescriptor() : base("ServerMac", "Server MAC", "PPPoE server MAC address (0 for all servers)") {}

    public override MacAddress GetValue(DeletePppoeEntriesRequest parent) {
        return parent.ServerMac;
    }

    public override void SetValue(DeletePppoeEntriesRequest parent, MacAddress value) {
        parent.ServerMac = value;
    }
}

internal class DeletePppoeEntries_Request_SessionIDFieldDescriptor : FieldDescriptor<UInt16, DeletePppoeEntriesRequest> {
    public DeletePppoeEntries_Request_SessionIDFieldDescriptor() : base("SessionID", "Session I D", "PPPoE session ID (0 for all sessions)") {}

    public override UInt16 GetValue(DeletePppoeEntriesRequest parent) {
        return parent.SessionID;
    }

    public override void SetValue(DeletePppoeEntriesRequest parent, UInt16 value) {
        parent.SessionID = value;
    }
}

#endregion

#endregion
}

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// This request is used to tell the Config Manager to delete selected or all PPPoE entries.<para />
/// The request contains the client MAC, server MAC, session ID and destination.
/// <list type="">
/// <item><see cref="ClientMac"/> - PPPoE client MAC address (0 for all clients).</item>
/// <item><see cref="ServerMac"/> - PPPoE server MAC address (0 for all servers).</item>
/// <item><see cref="SessionID"/> - PPPoE session ID (0 for all sessions).</item>
/// <item><see cref="DestID"/> - Target destination ID (0 for all destinations).</item>
/// </list>
/// </summary>
public class DeletePppoeEntriesRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeletePppoeEntriesRequest> {
    /// <summary>
    /// Wire order is DestID, ClientMac, ServerMac, SessionID; Pack, Unpack and GetByteLength all
    /// depend on this order.
    /// </summary>
    private UInt16 destID;
    private MacAddress clientMac;
    private MacAddress serverMac;
    private UInt16 sessionID;

    /// <summary>Minimal constructor. Sets fields to default values.</summary>
    public DeletePppoeEntriesRequest() {
        destID = 0;
        // MAC fields start as fresh instances and never as null, so Pack, Equals and Clone can use
        // them without null checks.
        clientMac = new MacAddress();
        serverMac = new MacAddress();
        sessionID = 0;
    }

    /// <summary>Constructor that sets all fields.</summary>
    public DeletePppoeEntriesRequest(UInt16 destID, MacAddress clientMac, MacAddress serverMac, UInt16 sessionID) : this() {
        DestID = destID;
        ClientMac = clientMac;
        ServerMac = serverMac;
        SessionID = sessionID;
    }

    #region Properties

    /// <summary>Target destination ID (0 for all destinations).</summary>
    public UInt16 DestID {
        get { return destID; }
        set {
            if (value == DestID) {
                return;
            }
            destID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
        }
    }

    /// <summary>PPPoE client MAC address (0 for all clients).</summary>
    public MacAddress ClientMac {
        get { return clientMac; }
        set {
            // Returning early on an equal value comes before the null check, so null is rejected
            // only if the current value is not already equal to null.
            if (value == ClientMac) {
                return;
            }
            if (value == null) {
                throw new ArgumentNullException();
            }
            clientMac = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
        }
    }

    /// <summary>PPPoE server MAC address (0 for all servers).</summary>
    public MacAddress ServerMac {
        get { return serverMac; }
        set {
            if (value == ServerMac) {
                return;
            }
            if (value == null) {
                throw new ArgumentNullException();
            }
            serverMac = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ServerMac"));
        }
    }

    /// <summary>PPPoE session ID (0 for all sessions).</summary>
    public UInt16 SessionID {
        get { return sessionID; }
        set {
            if (value == SessionID) {
                return;
            }
            sessionID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
        }
    }

    UInt16 IMessagePart.MessageID { get { return 513; } }
    #endregion

    /// <summary>Sends this request and receives the response. Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult Send(OltCommunicationLib.OltCommunication olt) {
        // TrySend does not throw on failure; this overload turns a failed result into exceptions.
        SendResult result = TrySend(olt);
        result.ThrowErrorExceptions();
        return result;
    }

    /// <summary>Sends this request and receives the response. Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeout">Length to wait for a response.</param>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
        SendResult result = TrySend(olt, timeout);
        result.ThrowErrorExceptions();
        return result;
    }

    /// <summary>Sends this request and receives the response. Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeoutMs">Number of milliseconds to wait for a response.</param>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs) {
        SendResult result = TrySend(olt, timeoutMs);
        result.ThrowErrorExceptions();
        return result;
    }
    /// <summary>Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.<para /> This implementation only checks the ID field of the response.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
        // A fresh response object is passed in for olt.Send to fill; SendResult then checks its
        // DestID against this request.
        return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse()));
    }

    /// <summary>/// Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.<para /> This implementation only checks the ID field of the response.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeout">Length to wait for a response.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
        return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse(), timeout));
    }

    /// <summary>Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.<para /> This implementation only checks the ID field of the response.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeoutMs">Number of milliseconds to wait for a response.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
        return new SendResult(olt.Send(this, new DeletePppoeEntriesResponse(), timeoutMs));
    }

    ///<summary>Checks for equality with the specified other instance.</summary>
    ///<param name="other">The other instance to compare against.</param>
    ///<return>True if all fields are equal; false if any field is not equal.</return>
    public bool Equals(DeletePppoeEntriesRequest other) {
        if (other == null) {
            return false;
        }
        // ClientMac and ServerMac never hold null, because the constructor and setters prevent it,
        // so Equals is called on them directly.
        return    DestID.Equals(other.DestID)
               && ClientMac.Equals(other.ClientMac)
               && ServerMac.Equals(other.ServerMac)
               && SessionID.Equals(other.SessionID);
    }

    ///<summary>Serializes the contents of this instance with the specified writer.</summary>
    ///<param name="writer">BinaryWriter to write the contents to.</param>
    public override void Pack(BinaryWriter writer) {
        // Both ushort fields are written by BinaryWriter in little-endian order; the MACs use
        // their own Pack, which GetByteLength counts as 6 bytes each.
        writer.Write(DestID);
        ClientMac.Pack(writer);
        ServerMac.Pack(writer);
        writer.Write(SessionID);
    }

    ///<summary>Deserializes the contents of this instance with the specified reader.</summary>
    ///<param name="reader">BinaryReader to read the contents from.</param>
    public override void Unpack(BinaryReader reader) {
        // Each field has its own try block so the MessageUnpackException names the first field
        // that could not be read, such as a short stream failing at "SessionID".
        try {
            DestID = reader.ReadUInt16();
        }
        catch (Exception) {
            throw new MessageUnpackException("DestID");
        }
        try {
            // ClientMac is filled in place and the object is not replaced, so no change
            // notification is raised for it.
            ClientMac.Unpack(reader);
        }
        catch (Exception) {
            throw new MessageUnpackException("ClientMac");
        }
        try {
            ServerMac.Unpack(reader);
        }
        catch (Exception) {
            throw new MessageUnpackException("ServerMac");
        }
        try {
            SessionID = reader.ReadUInt16();
        }
        catch (Exception) {
            throw new MessageUnpackException("SessionID");
        }
    }

    ///<summary>Retrieves the number of bytes needed to serialize this instance.</summary>
    public virtual int GetByteLength() {
        // 2 + 6 + 6 + 2 = 16 bytes: two ushort values and two MAC addresses.
        int length = 0;
        length += 2;
        length += 6;
        length += 6;
        length += 2;
        return length;
    }
    #region Cloneable

    /// <summary>/// Creates a copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePppoeEntriesRequest Clone() {
        DeletePppoeEntriesRequest copy = new DeletePppoeEntriesRequest();
        copy.DestID = DestID;
        // The MACs are cloned so the copy does not share mutable MacAddress instances with this
        // object.
        copy.ClientMac = ClientMac.Clone();
        copy.ServerMac = ServerMac.Clone();
        copy.SessionID = SessionID;
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion

    ///<summary>The result of sending out a request and receiving the associated response.</summary>
    public class SendResult : OltCommunicationLib.SendMessageResponse {
        internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result) {
            // The ID check runs only on success because a failed send may have no filled response
            // to compare.
            if (IsSuccess) {
                // A reply with a different DestID throws from the constructor, so TrySend can
                // still throw despite its name.
                if (!Request.DestID.Equals(Response.DestID))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
            }
        }

        ///<summary>The Request associated with this result. Can be retried.</summary>
        public new DeletePppoeEntriesRequest Request { get { return (DeletePppoeEntriesRequest)base.Request; } }

        ///<summary>The Response associated with this result.</summary>
        public new DeletePppoeEntriesResponse Response { get { return (DeletePppoeEntriesResponse)base.Response; } }
    }
}
}
