using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent {
/// <summary>
/// Holds editable values for a PPPoE delete together with a connection; its Pack layout is the same
/// as DeletePppoeEntriesRequest.
/// </summary>
public class DeletePppoeEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<DeletePppoeEntriesUtil> {
    private OltCommunicationLib.OltCommunication olt;
    private UInt16 destID;
    private MacAddress clientMac;
    private MacAddress serverMac;
    private UInt16 sessionID;

    /// <summary>Standard constructor.</summary>
    /// <param name="olt">The OltCommunication instance to manipulate objects on.</param>
    public DeletePppoeEntriesUtil(OltCommunicationLib.OltCommunication olt) {
        // olt may be null, for example from the parameterless constructor; it must be set before
        // TryDelete is called.
        ReInitializeOltConnection(olt);
        destID = 0;
        clientMac = new MacAddress();
        serverMac = new MacAddress();
        sessionID = 0;
    }

    /// <summary>Minimal constructor.</summary>
    public DeletePppoeEntriesUtil() : this(null) {}

    #region Object Properties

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

    #endregion

    /// <summary>Replaces the connection for this instance with the new one.</summary>
    /// <param name="olt">The new OltCommunication.</param>
    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
        this.olt = olt;
    }

    /// <summary>Executes a Delete PPPoE Entries Request utilizing the current instance values.<para /> Note: Throws exception on failure.</summary>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    public void Delete() {
        TryDelete().ThrowErrorExceptions();
    }

    /// <summary>Executes a Delete PPPoE Entries Request utilizing the current instance values.<para /> Note: Doesn't throw exception on failure.</summary>
    /// <return>Results of the execution.</return>
    public DeletePppoeEntriesRequest.SendResult TryDelete() {
        // A new request is built on each call, so later edits to this object do not change a
        // result already returned.
        DeletePppoeEntriesRequest request = new DeletePppoeEntriesRequest();
        request.DestID = DestID;
        // The MAC objects are shared with the request rather than copied, so changing them in
        // place also affects the request.
        request.ClientMac = ClientMac;
        request.ServerMac = ServerMac;
        request.SessionID = SessionID;
        DeletePppoeEntriesRequest.SendResult result = request.TrySend(olt);

        if (result.IsSuccess) {
            // Only DestID is taken from the reply, because it is the only field the response
            // carries.
            DestID = result.Response.DestID;
        }

        return result;
    }
    #region Cloneable

    /// <summary>Makes a deep copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePppoeEntriesUtil Clone() {
        // The copy shares the same connection object; only the MAC values are duplicated.
        DeletePppoeEntriesUtil copy = new DeletePppoeEntriesUtil(olt);
        copy.DestID = DestID;
        copy.ClientMac = ClientMac.Clone();
        copy.ServerMac = ServerMac.Clone();
        copy.SessionID = SessionID;
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion

    ///<summary>Checks for object equality with the other DeletePppoeEntriesUtil.</summary>
    ///<returns>True if equal, false if not equal.</returns>
    public bool Equals(DeletePppoeEntriesUtil other) {
        if (other == null) {
            return false;
        }
        return    DestID.Equals(other.DestID)
               && ClientMac.Equals(other.ClientMac)
               && ServerMac.Equals(other.ServerMac)
               && SessionID.Equals(other.SessionID);
    }

    ///<summary>Serializes this objects fields in the specified binary writer.</summary>
    ///<param name="writer">The writer to serialize the fields in.</param>
    public override void Pack(BinaryWriter writer) {
        writer.Write(DestID);
        ClientMac.Pack(writer);
        ServerMac.Pack(writer);
        writer.Write(SessionID);
    }

    ///<summary>Initializes this instance from the specified binary reader.</summary>
    ///<param name="reader">The reader for unpacking the data.</param>
    ///<exception cref="MessageUnpackException">Unable to unpack data from the reader.</exception>
    public override void Unpack(BinaryReader reader) {
        try {
            DestID = reader.ReadUInt16();
        }
        catch (Exception) {
            throw new MessageUnpackException("DestID");
        }
        try {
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
}
}
