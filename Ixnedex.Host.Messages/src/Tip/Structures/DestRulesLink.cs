/*
 * Holds one link entry: a 16-bit offset and a bounded list of paths. It is serialised as the
 * offset, one count byte, then each path in order. Unpack reads the same layout back, clearing
 * Paths and reading as many paths as the count byte states. Each read failure becomes a
 * MessageUnpackException that names the field. GetByteLength sums the same parts, so it must
 * change whenever Pack does. The setters raise PropertyChanged only when a value actually changes.
 */
using System.Collections.Generic;
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    
    public class DestRulesLink : PackableNotifyBase, ICustomType, ICloneable, IEquatable<DestRulesLink>                       
    {
        public DestRulesLink()
        {
            _linkOffset = 0;
            // The list is created with bounds -1 and 8. The Paths setter later refuses any list
            // whose bounds differ from these.
            _paths = new BoundedList<DestRulesPath>(-1, 8);
        }
                public DestRulesLink(ushort linkOffset, IEnumerable<DestRulesPath> paths) : this()
                {
                    LinkOffset = linkOffset;
                    this.Paths.AddRange(paths);
                }
                public DestRulesLink(ushort linkOffset, params DestRulesPath[] paths) : this()
                {
                    LinkOffset = linkOffset;
                    this.Paths.AddRange(paths);
                }

        #region Properties
        
        private ushort _linkOffset;
                /// <summary>
        /// Link offset within the destinations's list of links
        /// </summary>
        public ushort LinkOffset
        {
            get { return _linkOffset; }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing when nothing changed;
                // for example, setting 5 when the offset is already 5 does nothing.
                if (value == LinkOffset) return;
                _linkOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkOffset"));
            }
        }
        /// <summary>
        /// Number of elements in Paths
        /// </summary>
        public byte PathsCount { get { return (byte)Paths.Count; } }

        
        private BoundedList<DestRulesPath> _paths;
                /// <summary>
        /// Paths and rules within this link
        /// </summary>
        public BoundedList<DestRulesPath> Paths
        {
            get { return _paths; }
            set
            {
                // Null is rejected, and a replacement must carry the same MinimumEntries and
                // MaximumEntries as the current list. Clone therefore relies on Paths.Clone
                // keeping those bounds.
                if (value == Paths) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != _paths.MinimumEntries || value.MaximumEntries != _paths.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                _paths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
            }
        }
        #endregion
#region IEquatable<DestRulesLink> members
        public bool Equals(DestRulesLink other)
        {
            if (other == null) return false;

            // Paths are compared entry by entry with EntriesEqual, not by list identity.
            if (this.LinkOffset.Equals(other.LinkOffset)
            && this.Paths.EntriesEqual(other.Paths))
                return true;

            return false;
        }
#endregion
#region PackableNotifyBase members
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(LinkOffset);
            // The count byte comes from Paths.Count cast to byte. It must precede the paths so
            // that Unpack knows how many to read.
            writer.Write(PathsCount);
            for (int _pathsCount = 0; _pathsCount < this.Paths.Count; _pathsCount++)
                Paths[_pathsCount].Pack(writer);
        }
#endregion
#region ICloneable members

                /// <summary>
        /// Create a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public DestRulesLink Clone()
        {
            DestRulesLink result = new DestRulesLink();
            result.LinkOffset = this.LinkOffset;
            result.Paths = this.Paths.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
#endregion
#region IHasByteLength members
        public int GetByteLength()
        {
            int result = 0;
            // Worked example: an offset plus two paths of 4 bytes each gives 2 + 1 + 8 = 11 bytes.
            result += 2; //LinkOffset
            result += 1; //PathsCount
            for (int _pathsCount = 0; _pathsCount < this.Paths.Count; _pathsCount++)
                result += Paths[_pathsCount].GetByteLength();
            return result;
        }
#endregion
#region PackableBase members
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.LinkOffset = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkOffset");
            }
            byte _pathsCount = 0;
            try
            {
                _pathsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PathsCount");
            }
            try
            {
                // Clearing first means the list ends up holding only the unpacked paths. A failure
                // partway leaves LinkOffset and any paths already read in place.
                this.Paths.Clear();
                while(this.Paths.Count < _pathsCount)
                {
                    DestRulesPath paths = new DestRulesPath();

                    paths.Unpack(reader);
                    this.Paths.Add(paths);
                }
            }
            catch (MessageUnpackException mex)
            {
                // Only MessageUnpackException is rewrapped here, with "Paths" prefixed to the
                // inner failure path. Other exceptions from the loop pass through unchanged.
                throw new MessageUnpackException("Paths", mex.FailurePath);
            }
        }
#endregion
    }

}
