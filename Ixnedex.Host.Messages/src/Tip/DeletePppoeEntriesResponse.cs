using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// This response is used to confirm that the Config Manager has received the Delete PPPoE Entries Request.<para />
/// The response contains the destination ID.<para />
/// <list type="">
/// <item><see cref="DestID"/> - Target destination ID (0 for all destinations).</item>
/// </list>
/// </summary>
public class DeletePppoeEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeletePppoeEntriesResponse> {
    /// <summary>
    /// The reply holds only the 2-byte DestID, which is echoed back for matching against the
    /// request.
    /// </summary>
    private UInt16 destID;

    /// <summary>Minimal constructor. Sets fields to default values.</summary>
    public DeletePppoeEntriesResponse() {
        destID = 0;
    }

    #region Properties

    /// <summary>Target destination ID (0 for all destinations).</summary>
    public UInt16 DestID {
        get { return destID; }
        set {
            // Setting the same value is ignored, so PropertyChanged fires only on a real change.
            if (value == DestID) {
                return;
            }
            destID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
        }
    }

    UInt16 IMessagePart.MessageID { get { return 513; } }
    #endregion

    ///<summary>Checks for equality with the specified other instance.</summary>
    ///<param name="other">The other instance to compare against.</param>
    ///<return>True if all fields are equal; false if any field is not equal.</return>
    public bool Equals(DeletePppoeEntriesResponse other) {
        if (other == null) {
            return false;
        }
        return    DestID.Equals(other.DestID);
    }

    ///<summary>Serializes the contents of this instance with the specified writer.</summary>
    ///<param name="writer">BinaryWriter to write the contents to.</param>
    public override void Pack(BinaryWriter writer) {
        writer.Write(DestID);
    }

    ///<summary>Deserializes the contents of this instance with the specified reader.</summary>
    ///<param name="reader">BinaryReader to read the contents from.</param>
    public override void Unpack(BinaryReader reader) {
        // A reply shorter than 2 bytes fails here and is reported as a MessageUnpackException for
        // "DestID".
        try {
            DestID = reader.ReadUInt16();
        }
        catch (Exception) {
            throw new MessageUnpackException("DestID");
        }
    }

    ///<summary>Retrieves the number of bytes needed to serialize this instance.</summary>
    public virtual int GetByteLength() {
        // Always 2 bytes, the length of one ushort.
        int length = 0;
        length += 2;
        return length;
    }
    #region Cloneable

    /// <summary>/// Creates a copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePppoeEntriesResponse Clone() {
        DeletePppoeEntriesResponse copy = new DeletePppoeEntriesResponse();
        copy.DestID = DestID;
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion
}
}
