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
/// Maps message ID 378 to DeletePathsRequest and DeletePathsResponse; both classes hard-code the
/// same ID.
/// </summary>
internal class DeletePathsDescriptor : MessageDescriptor{
    public DeletePathsDescriptor() : base(typeof(DeletePathsRequest), typeof(DeletePathsResponse), 378, "DeletePaths", "Delete Paths", "Delete paths from the OLT", Categories.Domain) {}

    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
    }; } }

    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
    }; } }

    public override IEnumerable<IFieldDescriptor> GetAllFields() {
        return new IFieldDescriptor[] {
            new DeletePaths_Request_PathsFieldDescriptor(),
        };
    }

    /// <summary>
    /// No response fields are described because the reply has no body.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
        return new IFieldDescriptor[] {
            new DeletePaths_Request_PathsFieldDescriptor(),
        };
    }
}

#region Fields

internal class DeletePaths_Request_PathsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, DeletePathsRequest> {
    public DeletePaths_Request_PathsFieldDescriptor() : base("Paths", "Paths", "Path IDs") {}

    /// <summary>
    /// ListFieldInfo gets null for both bounds, so this descriptor sets no limit on the number of
    /// entries.
    /// </summary>
    public override IListFieldInfo GetListInfo() {
        return new ListFieldInfo<UInt16>(null, null);
    }

    public override BoundedList<UInt16> GetValue(DeletePathsRequest parent) {
        return parent.Paths;
    }

    public override void SetValue(DeletePathsRequest parent, BoundedList<UInt16> value) {
        parent.Paths = value;
    }
}

#endregion

#endregion
}

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// This request/response is used to delete paths from an OLT.<para />
/// Request contains the following fields:<para />
/// <list type="">
/// <item><see cref="Paths"/> - Path IDs</item>
/// </list>
/// Response contains the following fields:<para />
/// </summary>
public class DeletePathsRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeletePathsRequest> {
    /// <summary>
    /// The list makes up the whole message body, with no count prefix; the number of entries comes
    /// only from the message length.
    /// </summary>
    private BoundedList<UInt16> paths;

    /// <summary>Minimal constructor. Sets fields to default values.</summary>
    public DeletePathsRequest() {
        paths = new BoundedList<ushort>();
    }
    /// <summary>
    /// Both constructors append to the default empty list, so its bounds stay as they were.
    /// </summary>
    public DeletePathsRequest(IEnumerable<UInt16> paths) : this() {
        Paths.AddRange(paths);
    }

    public DeletePathsRequest(params UInt16[] paths) : this() {
        Paths.AddRange(paths);
    }

    #region Properties

    /// <summary>Path IDs</summary>
    public BoundedList<UInt16> Paths {
        get { return paths; }
        set {
            if (value == Paths) {
                return;
            }
            if (value == null) {
                throw new ArgumentNullException();
            }
            // A replacement list must have the same bounds as the current one, so a caller cannot
            // loosen the limits by swapping the list.
            if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries) {
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            }
            paths = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
        }
    }

    UInt16 IMessagePart.MessageID { get { return 378; } }
    #endregion

    /// <summary>Sends this request and receives the response. Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult Send(OltCommunicationLib.OltCommunication olt) {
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
    /// <summary>Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
        return new SendResult(olt.Send(this, new DeletePathsResponse()));
    }

    /// <summary>Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeout">Length to wait for a response.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
        return new SendResult(olt.Send(this, new DeletePathsResponse(), timeout));
    }

    /// <summary>Attempt to send this request and receive the associated response.<para /> Tried to send up to retry count if failed or timed out.</summary>
    /// <param name="olt">OltCommunication instance to send from.</param>
    /// <param name="timeoutMs">Number of milliseconds to wait for a response.</param>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    /// <return>Result of the send.</return>
    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
        return new SendResult(olt.Send(this, new DeletePathsResponse(), timeoutMs));
    }

    ///<summary>Checks for equality with the specified other instance.</summary>
    ///<param name="other">The other instance to compare against.</param>
    ///<return>True if all fields are equal; false if any field is not equal.</return>
    public bool Equals(DeletePathsRequest other) {
        if (other == null) {
            return false;
        }
        // Compares list contents, not list identity, so two separate lists with equal entries
        // count as equal.
        return    Paths.EntriesEqual(other.Paths);
    }

    ///<summary>Serializes the contents of this instance with the specified writer.</summary>
    ///<param name="writer">BinaryWriter to write the contents to.</param>
    public override void Pack(BinaryWriter writer) {
        // Each path ID is written as 2 bytes; for example, three IDs produce 6 bytes.
        for (Int32 i = 0; i < Paths.Count; i++) {
            writer.Write(Paths[i]);
        }
    }

    ///<summary>Deserializes the contents of this instance with the specified reader.</summary>
    ///<param name="reader">BinaryReader to read the contents from.</param>
    public override void Unpack(BinaryReader reader) {
        try {
            // Clearing first means a failed read leaves a partly filled list instead of the old
            // one.
            Paths.Clear();
            // Reads until the end of the stream, so anything after the list would be taken as
            // paths, and an odd trailing byte fails the read and raises "Paths".
            while (reader.BaseStream.Position < reader.BaseStream.Length) {
                UInt16 @pathsItem = reader.ReadUInt16();
                Paths.Add(@pathsItem);
            }
        }
        catch (Exception) {
            throw new MessageUnpackException("Paths");
        }
    }

    ///<summary>Retrieves the number of bytes needed to serialize this instance.</summary>
    public virtual int GetByteLength() {
        int length = 0;
        // For example, 4 paths give 2 * 4 = 8 bytes.
        length += 2 * Paths.Count;
        return length;
    }
    #region Cloneable

    /// <summary>/// Creates a copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePathsRequest Clone() {
        DeletePathsRequest copy = new DeletePathsRequest();
        // Paths.Clone() keeps the bounds, so the setter's bounds check passes for the copy.
        copy.Paths = Paths.Clone();
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion

    ///<summary>The result of sending out a request and receiving the associated response.</summary>
    public class SendResult : OltCommunicationLib.SendMessageResponse {
        /// <summary>
        /// No ID check is done because the response carries no fields to compare.
        /// </summary>
        internal SendResult(OltCommunicationLib.SendMessageResponse result)
            : base(result) {}

        ///<summary>The Request associated with this result. Can be retried.</summary>
        public new DeletePathsRequest Request { get { return (DeletePathsRequest)base.Request; } }

        ///<summary>The Response associated with this result.</summary>
        public new DeletePathsResponse Response { get { return (DeletePathsResponse)base.Response; } }
    }
}
}
