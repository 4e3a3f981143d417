using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;




namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to message 377. The body is a count-free run of PathUsage entries that fills the rest
    /// of the stream.
    /// </summary>
    public class GetAllPathsResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetAllPathsResponse>, ICloneable
    {
        private BoundedList<PathUsage> paths;

        /// <summary>
        /// Constructor for GetAllPaths message.
        /// </summary>
        public GetAllPathsResponse()
        {
            paths = new BoundedList<PathUsage>();
        }
        /// <summary>
        /// Path IDs with their usage counts
        /// </summary>
        public BoundedList<PathUsage> Paths
        {
            get { return paths; }
            set
            {
                // Assigning the same list instance is a no-op and raises no PropertyChanged.
                if (value == Paths) return;
                if (value == null) throw new ArgumentNullException();
                // The replacement list must carry the same entry bounds as the current one, so
                // list limits cannot be changed through this setter.
                if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                paths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
            }
        }

        ushort IMessagePart.MessageID { get { return 377; } }

        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(GetAllPathsResponse other)
        {
            if (other == null) return false;
            // Lists are compared entry by entry, not by reference.
            if (! Paths.EntriesEqual(other.Paths)) return false;

            return true;
        }

        /// <summary>
        /// Packs the object into a stream.
        /// </summary>
        /// <param name="writer">Writer object for the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // No count prefix is written; the reader finds the number of entries from the stream
            // length.
            for (int i = 0; i < Paths.Count; ++i) Paths[i].Pack(writer);
        }

        /// <summary>
        /// Unpacks a stream into this object.
        /// </summary>
        /// <param name="reader">Reader object for the stream.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Stream content was invalid</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Clearing first means a reused instance never keeps entries from an earlier
                // unpack.
                Paths.Clear();
                // Reads until the end of the stream, so the reader must hold exactly this message
                // body. Trailing bytes would be read as further entries.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    PathUsage val = new PathUsage();
                    val.Unpack(reader);
                    Paths.Add(val);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Adds "Paths" to the failure path of the nested error. Other exception types are
                // not wrapped.
                throw new MessageUnpackException("Paths", ex.FailurePath);
            }
        }

        /// <summary>
        /// Gets the length of the packed object.
        /// </summary>
        /// <returns>Length of the packed object.</returns>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            // Assumes 4 bytes per packed PathUsage; for example, 3 paths give 12.
            retVal += 4 * Paths.Count;
            return retVal;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public GetAllPathsResponse Clone()
        {
            GetAllPathsResponse retVal = new GetAllPathsResponse();
            // Clones the list so the copy does not share entries with the original.
            retVal.Paths = Paths.Clone();
            return retVal;
        }
        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
