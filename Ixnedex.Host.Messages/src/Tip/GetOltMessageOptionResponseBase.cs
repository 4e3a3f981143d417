using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Payload holding a counted list of OltMessageOption entries: a 16-bit count followed by 5
    /// bytes per entry. The set request reuses it as its body.
    /// </summary>
    public class GetOltMessageOptionResponseBase : PackableNotifyBase, IEquatable<GetOltMessageOptionResponseBase>
    {
        BoundedList<OltMessageOption> messageOptionGroup;

        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public GetOltMessageOptionResponseBase()
            : base()
        {
            this.messageOptionGroup = new BoundedList<OltMessageOption>();
        }

        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="messageOptionGroup">enumerable of objects</param>
        public GetOltMessageOptionResponseBase(IEnumerable<OltMessageOption> messageOptionGroup)
            : this()
        {
            // Entries are appended to the default list, so its bounds stay in force.
            MessageOptionGroup.AddRange(messageOptionGroup);
        }
        /// <summary>
        /// Basic constructor that initializes the object with given values.
        /// </summary>
        /// <param name="messageOptionGroup">params array of objects</param>
        public GetOltMessageOptionResponseBase(params OltMessageOption[] messageOptionGroup)
            : this()
        {
            MessageOptionGroup.AddRange(messageOptionGroup);
        }

        #region Properties
        /// <summary>
        /// The number of entries being returned with this message
        /// </summary>
        public ushort NumberOfEntries
        {
            get
            {
                // Derived from the list, so it cannot drift from the entries. A count above 65535
                // would wrap when cast to ushort.
                return (ushort)MessageOptionGroup.Count;
            }
        }
        /// <summary>
        /// Supported OLT message options
        /// </summary>
        public BoundedList<OltMessageOption> MessageOptionGroup
        {
            get
            {
                return this.messageOptionGroup;
            }
            set
            {
                //If we are setting the same value, ignore the rest of this
                if (value == MessageOptionGroup) { return; }

                if (value == null) { throw new ArgumentNullException(); }
                // The replacement list must have the same bounds as the current one, which keeps
                // the limits fixed for the message's lifetime.
                if (value.MinimumEntries != this.messageOptionGroup.MinimumEntries ||
                    value.MaximumEntries != this.messageOptionGroup.MaximumEntries)
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                this.messageOptionGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MessageOptionGroup"));
            }
        }
        #endregion

        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(GetOltMessageOptionResponseBase other)
        {
            if ((object)other == null) { return false; }


            // EntriesEqual compares entries rather than list identity.
            return
                MessageOptionGroup.EntriesEqual(other.MessageOptionGroup);
        }


        #region PackableBase Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The count goes first so Unpack knows how many entries follow. For example, 3 entries
            // pack as 2 + 3×5 = 17 bytes.
            writer.Write((UInt16)NumberOfEntries);
            for(int i = 0; i < MessageOptionGroup.Count; ++i)
            {
                MessageOptionGroup[i].Pack(writer);
            }
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(BinaryReader reader)
        {
            UInt16 count = 0;
            try
            {
                count = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumberOfEntries");
            }
            try
            {
                // Cleared before reading so a reused object does not keep old entries. If an entry
                // fails partway, the list is left partially filled.
                MessageOptionGroup.Clear();
                while (MessageOptionGroup.Count < count)
                {
                    OltMessageOption o = new OltMessageOption();
                    o.Unpack(reader);
                    MessageOptionGroup.Add(o);
                }
            }
            catch (MessageUnpackException failure)
            {
                throw new MessageUnpackException("MessageOptionGroup", failure.FailurePath);
            }
        }
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 2;//NumberOfEntries
            // Assumes every OltMessageOption packs to exactly 5 bytes.
            length += 5 * MessageOptionGroup.Count; //MessageOptionGroup
            return length;
        }
        #endregion
    }
}
