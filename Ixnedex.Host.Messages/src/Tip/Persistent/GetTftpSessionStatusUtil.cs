/*
 * Keeps a local copy of a TFTP session's status and refreshes it over an OLT connection held in a
 * field. The caller sets SessionID, and then Get or TryGet builds a GetTftpSessionStatusRequest
 * from it and sends it. On success the response's SessionID and device status list are copied into
 * this object. A connection has to be supplied, through the constructor or
 * ReInitializeOltConnection, before TryGet sends anything. Pack and Unpack use the same layout as
 * GetTftpSessionStatusResponse.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetTftpSessionStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetTftpSessionStatusUtil>
    {
        #region Private Members
        private OltCommunication olt = null;
        private ushort sessionID;
        private BoundedList<TftpSessionDeviceStatus> deviceStatus = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The connection is stored first, and the status list starts empty; its bounds are the
        /// ones that later assignments to DeviceStatus must match.
        /// </summary>
        public GetTftpSessionStatusUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            sessionID = 0;
            deviceStatus = new BoundedList<TftpSessionDeviceStatus>();
        }
        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection has to be called before Get or
        /// TryGet.
        /// </summary>
        public GetTftpSessionStatusUtil()
            : this((OltCommunication)null)
        { }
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

        public ushort DeviceStatusCount
        {
            get { return (ushort)DeviceStatus.Count; }
        }
        public BoundedList<TftpSessionDeviceStatus> DeviceStatus
        {
            get { return deviceStatus; }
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

        #region Public Methods
        /// <summary>
        /// Only replaces the stored connection; nothing is sent, and the cached status is kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Throws any errors recorded in the result; on success, TryGet has already updated the
            // properties.
            TryGet().ThrowErrorExceptions();
        }
        public GetTftpSessionStatusRequest.SendResult TryGet()
        {
            GetTftpSessionStatusRequest request = new GetTftpSessionStatusRequest();
            request.SessionID = SessionID;
            GetTftpSessionStatusRequest.SendResult result = request.TrySend(olt);
            // On failure the previous SessionID and DeviceStatus are kept, and the result is still
            // returned for the caller to inspect.
            if (result.IsSuccess)
            {
                // SendResult has already thrown if the response SessionID differs from the one
                // sent, so copying it back does not change it.
                SessionID = result.Response.SessionID;
                // The response's list instance is assigned through the setter, which raises
                // PropertyChanged and requires matching MinimumEntries and MaximumEntries.
                DeviceStatus = result.Response.DeviceStatus;
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        public GetTftpSessionStatusUtil Clone()
        {
            // The copy uses the same connection object, while the list goes through its own Clone.
            GetTftpSessionStatusUtil result = new GetTftpSessionStatusUtil(olt);
            result.SessionID = this.SessionID;
            result.DeviceStatus = this.DeviceStatus.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IEquatable<GetTftpSessionStatusUtil> Members

        /// <summary>
        /// Equality ignores the connection and compares only SessionID and the list entries.
        /// </summary>
        public bool Equals(GetTftpSessionStatusUtil other)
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
            try
            {
                // Clearing first makes Unpack replace the cached entries instead of extending
                // them.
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
    }
}
