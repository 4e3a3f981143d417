using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Base Message Class

    /// <summary>
    /// Base class for \ref Ixnedex::Host::Messages::Tip::GetAutonomousMessageGenerationResponse "Get Autonomous Message Generation Response" and related messages.<br />
    /// </summary>
    /// <remarks>Documentation for this class was generated from the following file:
    /// - /Tip/GetAutonomousMessageGenerationResponse.cs</remarks>
    public class GetAutonomousMessageGenerationResponseBase : PackableNotifyBase, IEquatable<GetAutonomousMessageGenerationResponseBase>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public GetAutonomousMessageGenerationResponseBase()
        {
            // This holds the list of entries. The setter below only accepts replacements with the
            // same minimum and maximum bounds as this list.
            entries = new BoundedList<AutoMsgGenerationEntry>();
        }

        /// <summary>
        /// Initializing constructor from a list.<br />
        /// </summary>
        /// <param name="entries">List of AutoMsgGenerationEntry elements</param>
        public GetAutonomousMessageGenerationResponseBase(
            IEnumerable<AutoMsgGenerationEntry> entries) : this()
        {
            // AddRange adds to the empty list made by the default constructor. Whether the list's
            // bounds are enforced here depends on BoundedList.
            Entries.AddRange(entries);
        }

        /// <summary>
        /// Initializing constructor from params.<br />
        /// </summary>
        /// <param name="entries">List of AutoMsgGenerationEntry elements</param>
        public GetAutonomousMessageGenerationResponseBase(
            params AutoMsgGenerationEntry[] entries) : this()
        {
            // This is the same as the IEnumerable constructor, but the entries can be passed
            // inline.
            Entries.AddRange(entries);
        }


        /// <summary>
        /// Access: Read-Only.<br/>
        /// Entries count
        /// </summary>
        public UInt16 EntriesCount { get { return unchecked((UInt16)Entries.Count); } }

        /// <summary>
        /// Access: Read-Write.<br/>
        /// List of Autonomous Message Generation Entries
        /// </summary>
        public BoundedList<AutoMsgGenerationEntry> Entries
        {
            get { return entries; }
            set
            {
                if (Object.ReferenceEquals(value, this.Entries)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must have the same bounds as the current one, so the size
                // limits cannot be changed by swapping the list.
                if (value.MinimumEntries != this.entries.MinimumEntries
                    || value.MaximumEntries != this.entries.MaximumEntries)
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                entries = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
            }
        }

        private BoundedList<AutoMsgGenerationEntry> entries;


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(GetAutonomousMessageGenerationResponseBase other)
        {
            if ((object)other == null) { return false; }

            // EntriesEqual compares the contents, so two messages with equal entries in the same
            // order compare equal even if the lists are different objects.
            if (!Entries.EntriesEqual(other.Entries)) { return false; }
            return true;
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        ///
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The count goes first as a UInt16. It is cast unchecked, so a list longer than 65535
            // would write a wrapped count that does not match the entries that follow.
            writer.Write(EntriesCount);	// Entries count
            for (int i = 0; i < Entries.Count; ++i)
            {
                Entries[i].Pack(writer);
            }
        }


        /// <summary>
        /// Unpacks state from a binary reader.<br />
        /// </summary>
        ///
        /// <param name="reader">Binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The count is read into a local, so the list is not cleared if reading the count
            // fails.
            UInt16 EntriesCount_NEW = 0;
            try
            {
                EntriesCount_NEW = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            try
            {
                // The list is cleared only after the count has been read. If an entry fails, the
                // list is left partly filled.
                Entries.Clear();
                // The loop runs until the list reaches the read count. A count of 0 leaves the
                // list empty.
                while (Entries.Count < EntriesCount_NEW)
                {
                    AutoMsgGenerationEntry tmp = new AutoMsgGenerationEntry();
                    tmp.Unpack(reader);
                    Entries.Add(tmp);
                }
            }
            catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("Entries", mue.FailurePath);
            }
        }


        /// <summary>
        /// Gets the serialized length of this response.<br />
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            len += 2;	// Entries count
            // Each entry is counted as 3 bytes. For example, 4 entries give 2 + 3 * 4 = 14 bytes.
            len += 3 * Entries.Count;	// List of Autonomous Message Generation Entries
            return len;
        }
    }

    #endregion
}
