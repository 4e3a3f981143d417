using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// This response confirms the deletion of paths from an OLT.<para />
/// The response contains no fields.<para />
/// </summary>
public class DeletePathsResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeletePathsResponse> {

    /// <summary>Minimal constructor. Sets fields to default values.</summary>
    public DeletePathsResponse() {
    }

    #region Properties

    /// <summary>
    /// The reply has an empty body, so Pack and Unpack do nothing and the byte length is 0.
    /// </summary>
    UInt16 IMessagePart.MessageID { get { return 378; } }
    #endregion

    ///<summary>Checks for equality with the specified other instance.</summary>
    ///<param name="other">The other instance to compare against.</param>
    ///<return>True if all fields are equal; false if any field is not equal.</return>
    public bool Equals(DeletePathsResponse other) {
        if (other == null) {
            return false;
        }
        // Any two non-null instances are equal because there are no fields to compare.
        return    true;
    }

    ///<summary>Serializes the contents of this instance with the specified writer.</summary>
    ///<param name="writer">BinaryWriter to write the contents to.</param>
    public override void Pack(BinaryWriter writer) {
    }

    ///<summary>Deserializes the contents of this instance with the specified reader.</summary>
    ///<param name="reader">BinaryReader to read the contents from.</param>
    public override void Unpack(BinaryReader reader) {
    }

    ///<summary>Retrieves the number of bytes needed to serialize this instance.</summary>
    public virtual int GetByteLength() {
        int length = 0;
        return length;
    }
    #region Cloneable

    /// <summary>/// Creates a copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePathsResponse Clone() {
        // A new instance is enough, since there is no state to copy.
        DeletePathsResponse copy = new DeletePathsResponse();
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion
}
}
