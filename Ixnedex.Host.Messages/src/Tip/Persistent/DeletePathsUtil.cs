using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent {
/// <summary>
/// Holds a path list and a connection for a Delete Paths request; its Pack layout matches
/// DeletePathsRequest.
/// </summary>
public class DeletePathsUtil : PackableNotifyBase, ICloneable, IEquatable<DeletePathsUtil> {
    private OltCommunicationLib.OltCommunication olt;

    /// <summary>Standard constructor.</summary>
    /// <param name="olt">The OltCommunication instance to manipulate objects on.</param>
    public DeletePathsUtil(OltCommunicationLib.OltCommunication olt) {
        ReInitializeOltConnection(olt);
        // Paths starts as an empty list and never as null, so Pack and Equals can use it directly.
        paths = new BoundedList<ushort>();
    }

    /// <summary>Minimal constructor.</summary>
    public DeletePathsUtil() : this(null) {}

    #region Object Properties

    private BoundedList<UInt16> paths;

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
            if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries) {
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            }
            paths = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
        }
    }
    #endregion

    /// <summary>Replaces the connection for this instance with the new one.</summary>
    /// <param name="olt">The new OltCommunication.</param>
    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
        this.olt = olt;
    }

    /// <summary>Executes a Delete Paths Request utilizing the current instance values.<para /> Note: Throws exception on failure.</summary>
    /// <exception cref="RequestNotSentException">The request could not be sent. Retry attempts were exhausted.</exception>
    /// <exception cref="RequestDataSetException">A data set error occurred. See the inner exception for details.</exception>
    public void Delete() {
        TryDelete().ThrowErrorExceptions();
    }

    /// <summary>Executes a Delete Paths Request utilizing the current instance values.<para /> Note: Doesn't throw exception on failure.</summary>
    /// <return>Results of the execution.</return>
    public DeletePathsRequest.SendResult TryDelete() {
        DeletePathsRequest request = new DeletePathsRequest();
        // The request gets this same list object, not a copy, so its bounds match and the setter
        // accepts it.
        request.Paths = Paths;
        // olt must already be set; the constructor allows null.
        DeletePathsRequest.SendResult result = request.TrySend(olt);
        return result;
    }
    #region Cloneable

    /// <summary>Makes a deep copy of this instance.</summary>
    /// <return>The copy of this instance.</return>
    public DeletePathsUtil Clone() {
        DeletePathsUtil copy = new DeletePathsUtil(olt);
        copy.Paths = Paths.Clone();
        return copy;
    }

    object ICloneable.Clone() {
        return Clone();
    }
    #endregion

    ///<summary>Checks for object equality with the other DeletePathsUtil.</summary>
    ///<returns>True if equal, false if not equal.</returns>
    public bool Equals(DeletePathsUtil other) {
        if (other == null) {
            return false;
        }
        return    Paths.EntriesEqual(other.Paths);
    }

    ///<summary>Serializes this objects fields in the specified binary writer.</summary>
    ///<param name="writer">The writer to serialize the fields in.</param>
    public override void Pack(BinaryWriter writer) {
        for (Int32 i = 0; i < Paths.Count; i++) {
            writer.Write(Paths[i]);
        }
    }

    ///<summary>Initializes this instance from the specified binary reader.</summary>
    ///<param name="reader">The reader for unpacking the data.</param>
    ///<exception cref="MessageUnpackException">Unable to unpack data from the reader.</exception>
    public override void Unpack(BinaryReader reader) {
        try {
            // Clearing and reading until the end of the stream works as in
            // DeletePathsRequest.Unpack, and a failure is reported as "Paths".
            Paths.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length) {
                UInt16 @pathsItem = reader.ReadUInt16();
                Paths.Add(@pathsItem);
            }
        }
        catch (Exception) {
            throw new MessageUnpackException("Paths");
        }
    }
}
}
