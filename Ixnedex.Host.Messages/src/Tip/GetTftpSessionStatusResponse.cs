/*
 * Holds the reply to message 556: the session ID returned with the reply and a bounded list of
 * per-device status entries. On the wire the layout is the session ID, a 16-bit entry count, then
 * each entry packed in order. Unpack reads the same layout, and GetByteLength adds up the same
 * parts. The count is never stored; it is derived from the list, so the count Pack writes always
 * matches the number of entries it writes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTftpSessionStatusResponse : PackableNotifyBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetTftpSessionStatusResponse>
    {
        #region Private Members
        private ushort sessionID;
        private BoundedList<TftpSessionDeviceStatus> deviceStatus;
        #endregion

        #region Constructors
        public GetTftpSessionStatusResponse()
        {
            sessionID = 0;
            deviceStatus = new BoundedList<TftpSessionDeviceStatus>();
        }
        #endregion

        #region Public Properties
        public ushort SessionID
        {
            get { return sessionID; }
            set
            {
                if (value == SessionID)
                    return;
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }

        /// <summary>
        /// The count is narrowed to ushort to fit the 16-bit count field that Pack writes before
        /// the entries.
        /// </summary>
        public ushort DeviceStatusCount
        {
            get { return (ushort)DeviceStatus.Count; }
        }
        public BoundedList<TftpSessionDeviceStatus> DeviceStatus
        {
            get { return deviceStatus; }
            // Returns early when the current value is assigned again, rejects null, and rejects
            // lists whose MinimumEntries or MaximumEntries differ from the current list's, so the
            // bounds of the constructor's list stay in force.
            set
            {
                if (value == DeviceStatus)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if ((value.MinimumEntries != deviceStatus.MinimumEntries) || (value.MaximumEntries != deviceStatus.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                deviceStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeviceStatus"));
            }
        }
        #endregion

        #region IMessageResponse Implementation
        ushort IMessagePart.MessageID
        {
            get { return 556; }
        }
        #endregion

        #region IEquatable<GetTftpSessionStatusResponse> Members

        /// <summary>
        /// Two responses are equal when their SessionIDs match and EntriesEqual reports their lists
        /// as equal; null gives false.
        /// </summary>
        public bool Equals(GetTftpSessionStatusResponse other)
        {
            if (other == null)
                return false;
            if (!this.SessionID.Equals(other.SessionID))
                return false;
            if (!this.DeviceStatus.EntriesEqual(other.DeviceStatus))
                return false;
            return true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // For SessionID 5 and three entries, the output is two bytes for 5, two bytes for 3,
            // then the three packed entries.
            writer.Write(SessionID);
            writer.Write(DeviceStatusCount);
            for (int i = 0; i < DeviceStatus.Count; i++)
                DeviceStatus[i].Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { SessionID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SessionID"); }
            ushort deviceStatusCount = 0;
            try { deviceStatusCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DeviceStatusCount"); }
            // Only a MessageUnpackException from an entry is rethrown, with DeviceStatus added in
            // front of its failure path; other exception types pass through unchanged.
            try
            {
                // The list is cleared before reading, so unpacking into a used response replaces
                // its entries instead of appending, and a count of zero leaves it empty.
                DeviceStatus.Clear();
                while (DeviceStatus.Count < deviceStatusCount)
                {
                    TftpSessionDeviceStatus tmp = new TftpSessionDeviceStatus();
                    tmp.Unpack(reader);
                    DeviceStatus.Add(tmp);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("DeviceStatus", e.FailurePath); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Mirrors Pack: four bytes of fixed header plus each entry's own length, so an empty list
        /// gives 4.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(ushort);  // sessionID
            length += sizeof(ushort); // DeviceStatusCount
            for (int i = 0; i < DeviceStatus.Count; i++)
                length += DeviceStatus[i].GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        public GetTftpSessionStatusResponse Clone()
        {
            GetTftpSessionStatusResponse result = new GetTftpSessionStatusResponse();
            result.SessionID = this.SessionID;
            // The list is copied with its own Clone and assigned through the setter, so its bounds
            // must still match those of the new response's list.
            result.DeviceStatus = this.DeviceStatus.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
