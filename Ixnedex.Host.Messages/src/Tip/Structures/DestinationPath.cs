/*
 * Represents one destination path: a path ID, a downstream and an upstream table size, and two
 * lists of OltRuleEntry classification rules, each created with a 64-entry maximum. Pack writes
 * the fields in a fixed order with a one-byte element count before each rule list. Unpack reads
 * the same order back and rebuilds the lists, and GetByteLength adds up the same layout. Property
 * setters raise PropertyChanged only when the value changes, and the list setters refuse lists
 * whose bounds differ from the current ones.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A destination path plus the rules that go with it
    /// </summary>
    public class DestinationPath : PackableNotifyBase,
        ICustomType,
        IHasByteLength,
        ICloneable,
        IEquatable<DestinationPath>
    {
        #region Constructors
	    /// <summary>
        /// Constructs a new DestinationPath.
        /// </summary>
        public DestinationPath()
        : base()
		{
			

			// Both rule lists are created here with bounds (-1, 64); the list setters later
			// compare any replacement list against these bounds.
			this.downRules = new BoundedList<OltRuleEntry>(-1, 64);

			this.upRules = new BoundedList<OltRuleEntry>(-1, 64);



            // Scalar fields start at zero; these assign the backing fields directly, so no
            // PropertyChanged is raised during construction.
            pathId = 0;
            downTableSize = 0;
            upTableSize = 0;
		}

	    /// <summary>
        /// Constructs a new DestinationPath, with selected properties set.
        /// </summary>
        public DestinationPath(
			UInt16 pathId,
			byte downTableSize,
			IEnumerable<OltRuleEntry> downRules,
			byte upTableSize,
			IEnumerable<OltRuleEntry> upRules)
            : this()
        {
			this.PathId = pathId;
			this.DownTableSize = downTableSize;
			// Rules are appended to the empty bounded lists made by this() rather than replacing
			// them, so the lists keep their (-1, 64) bounds.
			this.DownRules.AddRange(downRules);
			this.UpTableSize = upTableSize;
			this.UpRules.AddRange(upRules);
		}

	    /// <summary>
        /// Constructs a new DestinationPath, with selected properties set.
        /// </summary>
        public DestinationPath(
			UInt16 pathId,
			byte downTableSize,
			IEnumerable<OltRuleEntry> downRules,
			byte upTableSize,
			params OltRuleEntry[] upRules)
            : this()
        {
			// Same as the constructor above, but the upstream rules may be passed inline as
			// separate arguments.
			this.PathId = pathId;
			this.DownTableSize = downTableSize;
			this.DownRules.AddRange(downRules);
			this.UpTableSize = upTableSize;
			this.UpRules.AddRange(upRules);
        }
        #endregion //Constructors
        #region Properties
	
		private UInt16 pathId;
        /// <summary>
        /// The path ID
        /// </summary>		
        public UInt16 PathId
		{
			get
			{
				return pathId;
			}
			set
			{
				if (value == this.PathId) { return; }

				this.pathId = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("PathId"));
			}
		}


		private byte downTableSize;
        /// <summary>
        /// Downstream table size
        /// </summary>		
        public byte DownTableSize
		{
			get
			{
				return downTableSize;
			}
			set
			{
				if (value == this.DownTableSize) { return; }

				this.downTableSize = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("DownTableSize"));
			}
		}
		
	    /// <summary>
	    /// Current number of elements in DownRules
	    /// </summary>
		public byte DownRulesCount
		{
		    // Narrowed to a byte to match the one-byte count Pack writes; a list of up to 64
		    // entries fits.
		    get { return (byte)this.DownRules.Count; }
		}

		private BoundedList<OltRuleEntry> downRules;
        /// <summary>
        /// Downstream classification rules
        /// </summary>		
        public BoundedList<OltRuleEntry> DownRules
		{
			get
			{
				return downRules;
			}
			set
			{
				if (value == this.DownRules) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement list must carry the same minimum and maximum entry counts as the
				// current list, so swapping lists cannot change the 64-entry limit.
				if (value.MinimumEntries != this.downRules.MinimumEntries
				 || value.MaximumEntries != this.downRules.MaximumEntries)
				{
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }

				this.downRules = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("DownRules"));
			}
		}


		private byte upTableSize;
        /// <summary>
        /// Upstream table size
        /// </summary>		
        public byte UpTableSize
		{
			get
			{
				return upTableSize;
			}
			set
			{
				if (value == this.UpTableSize) { return; }

				this.upTableSize = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("UpTableSize"));
			}
		}
		
	    /// <summary>
	    /// Current number of elements in UpRules
	    /// </summary>
		public byte UpRulesCount
		{
		    get { return (byte)this.UpRules.Count; }
		}

		private BoundedList<OltRuleEntry> upRules;
        /// <summary>
        /// Upstream classification rules
        /// </summary>		
        public BoundedList<OltRuleEntry> UpRules
		{
			get
			{
				return upRules;
			}
			set
			{
				if (value == this.UpRules) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				if (value.MinimumEntries != this.upRules.MinimumEntries
				 || value.MaximumEntries != this.upRules.MaximumEntries)
				{
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }

				this.upRules = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("UpRules"));
			}
		}
		#endregion


		#region IEquatable implementation

        public bool Equals(DestinationPath other)
        {
            if ((object) other == null) { return false; }

            // Rule lists are compared through EntriesEqual rather than by list reference; the
            // table sizes are compared as stored and are not tied to the rule counts.
            return (this.PathId.Equals(other.PathId)
                 && this.DownTableSize.Equals(other.DownTableSize)
			     && this.DownRules.EntriesEqual(other.DownRules)
                 && this.UpTableSize.Equals(other.UpTableSize)
			     && this.UpRules.EntriesEqual(other.UpRules) );
        }

        #endregion //IEquatable implementation

        #region Packing/Unpacking

        public override void Pack(BinaryWriter writer)
        {
            // Layout: PathId (2 bytes), DownTableSize (1), down count (1), down rules, UpTableSize
            // (1), up count (1), up rules; Unpack and GetByteLength follow this exact order.
            writer.Write(this.PathId);
		    writer.Write(this.DownTableSize);

			// The count precedes the entries so Unpack knows how many OltRuleEntry items to read
			// back.
			writer.Write(this.DownRulesCount);
            for (int downRulesIndex = 0; downRulesIndex < this.DownRules.Count; downRulesIndex++)
			{
			    this.DownRules[downRulesIndex].Pack(writer);
			}


		    writer.Write(this.UpTableSize);

			writer.Write(this.UpRulesCount);
            for (int upRulesIndex = 0; upRulesIndex < this.UpRules.Count; upRulesIndex++)
			{
			    this.UpRules[upRulesIndex].Pack(writer);
			}

        }

        #endregion

        #region ICloneable Members

        public DestinationPath Clone()
        {
            DestinationPath newObj = new DestinationPath();
			newObj.PathId = this.PathId;
			newObj.DownTableSize = this.DownTableSize;
			// Lists are cloned and assigned through the setters, whose bound check requires the
			// clones to keep the same minimum and maximum.
			newObj.DownRules = this.DownRules.Clone();
			newObj.UpTableSize = this.UpTableSize;
			newObj.UpRules = this.UpRules.Clone();
            return newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// The fixed part is 6 bytes (2 + 1 + 1 + 1 + 1), and each rule adds its own GetByteLength.
        /// A path with no rules is 6 bytes; one with a single 10-byte rule is 16.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            //PathId
            length += 2;


            //DownTableSize
            length += 1;

		    //Element count for DownRules
            length += 1;
		    for (int downRulesIndex = 0; downRulesIndex < this.DownRules.Count; downRulesIndex++)
			{
			    length += this.DownRules[downRulesIndex].GetByteLength();
			}

            //UpTableSize
            length += 1;

		    //Element count for UpRules
            length += 1;
		    for (int upRulesIndex = 0; upRulesIndex < this.UpRules.Count; upRulesIndex++)
			{
			    length += this.UpRules[upRulesIndex].GetByteLength();
			}

            return length;
        }

        #endregion

        #region Unpacking

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.PathId = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                // Each scalar read failure becomes a MessageUnpackException naming that field, so
                // callers can tell where reading the stream stopped.
                throw new MessageUnpackException("PathId");
            }

            try
            {
		        this.DownTableSize = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("DownTableSize");
            }

		    byte downRulesCount = 0;
		    try
		    {
		        downRulesCount = reader.ReadByte();
		    }
		    catch (Exception ex)
		    {
		        throw new MessageUnpackException("DownRulesCount");
		    }

		    try
			{
			    // Existing rules are cleared first, so unpacking into a reused instance replaces
			    // them. Entries are then read until the list holds the count from the stream; for
			    // example, a count of 3 reads three entries.
			    this.DownRules.Clear();
			    while (this.DownRules.Count < downRulesCount)
			    {
			        OltRuleEntry item = new OltRuleEntry();
			        item.Unpack(reader);
			        this.DownRules.Add(item);
			    }
			}
			catch (MessageUnpackException ex)
			{
				// Only a MessageUnpackException from an entry is re-wrapped here, keeping that
				// entry's FailurePath under the DownRules name.
				throw new MessageUnpackException("DownRules", ex.FailurePath);
			}


            try
            {
		        this.UpTableSize = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("UpTableSize");
            }

		    byte upRulesCount = 0;
		    try
		    {
		        upRulesCount = reader.ReadByte();
		    }
		    catch (Exception ex)
		    {
		        throw new MessageUnpackException("UpRulesCount");
		    }

		    try
			{
			    // Same as the downstream list: clear it, then read as many entries as the count
			    // byte says.
			    this.UpRules.Clear();
			    while (this.UpRules.Count < upRulesCount)
			    {
			        OltRuleEntry item = new OltRuleEntry();
			        item.Unpack(reader);
			        this.UpRules.Add(item);
			    }
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("UpRules", ex.FailurePath);
			}

        }
		#endregion

    }
}
