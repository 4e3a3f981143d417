/*
 * Contract for an ordered, editable list of message records tied to a file, with a modified flag,
 * reordering, time shifting, merging, correlation-tag renumbering, and MAC lookup and replacement
 * that use a MessageManagement to read message contents.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace PlaybackEditor
{
    public interface IMessageRecordList : IList<MessageRecord>
    {
        String File { get; set; }
        String Name { get; }
        bool IsModified { get; set; }

        MessageRecord First { get; }
        MessageRecord Last { get; }

        void Load(String filename);
        void Save(String filename);

        void Add(decimal time, byte[] msgBytes, bool sent, bool ignore, IList<string> comments);
        void Add(decimal time, byte[] msgBytes, bool sent, bool ignore);
        void Add(decimal time, byte[] msgBytes, bool sent);
        void Add(decimal time, byte[] msgBytes);

        void MoveUp(MessageRecord msg);
        void MoveDown(MessageRecord msg);

        /// <summary>
        /// Both time methods take a filter so the change can be limited to some records.
        /// </summary>
        void AdjustStartTime(decimal delta, Func<MessageRecord, bool> filter);
        void StepTime(decimal start, decimal interval, Func<MessageRecord, bool> filter);
        /// <summary>
        /// The mode and offset decide how the other list's records are placed.
        /// </summary>
        void Merge(IMessageRecordList list, MergeMode mode, decimal offset);

        IEnumerable<MacAddress> GetMacs(MessageManagement msgMgmt);
        void ReplaceMacs(MessageManagement msgMgmt, params Pair<MacAddress, MacAddress>[] macs);
        void AdjustCorrTags(ushort start, ushort step);
    }
}
