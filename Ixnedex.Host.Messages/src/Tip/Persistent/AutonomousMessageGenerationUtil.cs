/*
 * Keeps a local list of autonomous message generation entries and moves it to and from an OLT
 * connection. TryGet sends a GetAutonomousMessageGenerationRequest and, on success, takes the
 * Entries list from the response. TrySet puts the current list into a
 * SetAutonomousMessageGenerationRequest and sends it. The connection is null after the
 * parameterless constructor, so ReInitializeOltConnection must supply one before Get or Set. Pack
 * and Unpack use a ushort count followed by each entry in order.
 */
#pragma warning disable 108 // new keyword hiding

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.IO;

    using Ixnedex.Host.Messages.Tip.Structures;

    using Ixnedex.Host.MessageFramework;

    using OltCommunicationLib;

    using Utilities;

    #endregion

    /// <summary>
    /// Persistent message type for Autonomous Message Generation.
    /// </summary>
    public class AutonomousMessageGenerationUtil : PackableNotifyBase, ICloneable, IEquatable<AutonomousMessageGenerationUtil>
    {
        #region Field Variables

        private OltCommunication olt;

        private BoundedList<AutoMsgGenerationEntry> entries;
        #endregion

        #region Constructors

        public AutonomousMessageGenerationUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.entries = new BoundedList<AutoMsgGenerationEntry>();
        }

        public AutonomousMessageGenerationUtil()
            : this((OltCommunication)null)
        { }

        #endregion

        #region Field Properties
        
        /// <summary>
        /// Gets the count of elements in Entries
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                // In an unchecked context the cast keeps only the low 16 bits, so 65,536 entries
                // would be reported as a count of 0.
                return (ushort)this.Entries.Count;
            }
        }

        /// <summary>
        /// Gets or sets the Per-message generation options
        /// </summary>
        public BoundedList<AutoMsgGenerationEntry> Entries
        {
            get
            {
                return this.entries;
            }

            set
            {
                // Assigning the same list does nothing and raises no PropertyChanged. A
                // replacement must have the same MinimumEntries and MaximumEntries as the list the
                // constructor built, or it is rejected with ArgumentException.
                if (ReferenceEquals(value, this.Entries)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != this.entries.MinimumEntries) || (value.MaximumEntries != this.entries.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.entries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        #endregion

        #region OLT Communications

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetAutonomousMessageGenerationRequest.SendResult TryGet()
        {
            var request = new GetAutonomousMessageGenerationRequest();
            // With a null connection, TrySend calls olt.Send on null and throws
            // NullReferenceException.
            var results = request.TrySend(this.olt);

            if (results.IsSuccess)
            {
                // This goes through the Entries setter, so the response's list is kept by
                // reference rather than copied. A list with different bounds raises
                // ArgumentException out of TryGet.
                this.Entries = results.Response.Entries;
            }

            return results;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetAutonomousMessageGenerationRequest.SendResult TrySet()
        {
            var request = new SetAutonomousMessageGenerationRequest();
            // The request gets this object's own list, not a copy.
            request.Entries = this.Entries;
            var results = request.TrySend(this.olt);

            return results;
        }
        #endregion

        #region Clone / Equals / Pack / Unpack

        public AutonomousMessageGenerationUtil Clone()
        {
            var res = new AutonomousMessageGenerationUtil(this.olt);

            // Assigned through the setter, so the clone shares the connection but holds the list
            // returned by Entries.Clone().
            res.Entries = this.Entries.Clone();
            return res;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(AutonomousMessageGenerationUtil other)
        {
            if (other == null) return false;
            // Only Entries are compared; the connection is ignored.
            return true
                   && this.Entries.EntriesEqual(other.Entries)
                   ;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.EntriesCount);
            for (int _i = 0; _i < this.Entries.Count; _i++)
            {
                this.Entries[_i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            ushort tmpEntriesCount = 0;
            try
            {
                tmpEntriesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }

            try
            {
                // Clearing happens only after the count has been read, so a stream too short for
                // the count leaves the old entries intact. A failure partway through the loop
                // leaves only the entries read so far. For the bytes 02 00 the count is 2, so the
                // loop unpacks two entries.
                this.Entries.Clear();
                while (this.Entries.Count < tmpEntriesCount)
                {
                    var unpackedStruct = new AutoMsgGenerationEntry();
                    unpackedStruct.Unpack(reader);
                    this.Entries.Add(unpackedStruct);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped here, adding "Entries" in front of the
                // failing entry's FailurePath; other exceptions from this block pass through
                // unchanged.
                throw new MessageUnpackException("Entries", ex.FailurePath);
            }
        }
        #endregion
    }
}
