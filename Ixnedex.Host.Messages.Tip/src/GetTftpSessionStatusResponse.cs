/*
 * Holds the reply to message 556: the session ID echoed back and a bounded list of per-device TFTP
 * session status entries. On the wire it is the session ID, a 16-bit entry count taken from the
 * list, then each entry packed in order. Unpack reads the same layout and GetByteLength sums it.
 * The DeviceStatus setter keeps the list bounds fixed at those of the list made in the
 * constructor, and Clone goes through that setter too.
 */
namespace Ixnedex.Host.Messages.Tip
{
    #region Using Directives

using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

    #endregion

    public sealed class GetTftpSessionStatusResponse : PackableBase, IMessageResponse, IEquatable<GetTftpSessionStatusResponse>
    {
		#region Fields
        private UInt16 sessionID;
        private BoundedList<Structures.TftpSessionDeviceStatus> deviceStatus;
		#endregion
		#region Constructors
        public GetTftpSessionStatusResponse()
        {
            sessionID = 0;
            deviceStatus = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.TftpSessionDeviceStatus>();
        }
		#endregion

		#region Members
        public UInt16 SessionID
        {
            get
            {
                return sessionID;
            }
            set
            {
                sessionID = value;
            }
        }

        /// <summary>
        /// Derived from the list rather than stored. Pack writes this value as the entry count, so
        /// the list must hold at most 65535 entries for the count and the entries to agree.
        /// </summary>
        public UInt16 DeviceStatusCount
        {
            get
            {
                return (UInt16)this.deviceStatus.Count;
            }

        }

        public BoundedList<Structures.TftpSessionDeviceStatus> DeviceStatus
        {
            get
            {
                return deviceStatus;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must keep the MinimumEntries and MaximumEntries of the
                // current one. This way the bounds of the list built by the constructor carry over
                // to every later list.
                if ((value.MinimumEntries != this.deviceStatus.MinimumEntries)
                    || (value.MaximumEntries != this.deviceStatus.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                deviceStatus = value;
            }
        }
        #endregion

		#region IMessagePart Members
		UInt16 IMessagePart.MessageID
		{
            get { return 556; }
		}
		#endregion

        #region IEquatable<GetTftpSessionStatusResponse> Members
        public bool Equals(GetTftpSessionStatusResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // List contents are compared entry by entry with EntriesEqual, not by reference.
            return SessionID.Equals(other.SessionID) &&
                DeviceStatus.EntriesEqual(other.DeviceStatus);
        }
        #endregion
		#region PackableBase Overrides

		public override void Pack(BinaryWriter writer)
		{
            writer.Write(SessionID);

            writer.Write(DeviceStatusCount);
            for (Int32 i = 0; i < DeviceStatus.Count; i++)
            {
                DeviceStatus[i].Pack(writer);
            }
		}

		public override void Unpack(BinaryReader reader)
		{
            SessionID = reader.ReadUInt16();
            UInt16 deviceStatusCount = reader.ReadUInt16();
            // Clearing first stops entries from an earlier Unpack or assignment from remaining.
            // With a count of 3, the loop then unpacks exactly three entries in stream order.
            DeviceStatus.Clear();
            while (DeviceStatus.Count < deviceStatusCount)
            {
                Structures.TftpSessionDeviceStatus tmp = new Ixnedex.Host.Messages.Tip.Structures.TftpSessionDeviceStatus();
                tmp.Unpack(reader);
                DeviceStatus.Add(tmp);
            }
		}

        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            // Two bytes each for SessionID and the count. Three entries of n bytes each therefore
            // give 4 + 3n.
            retVal += 2;
            retVal += 2;
            for (Int32 i = 0; i < DeviceStatus.Count; i++)
            {
                retVal += DeviceStatus[i].GetByteLength();
            }
            return retVal;
        }
        #endregion

        #region ICloneable Members
        public new GetTftpSessionStatusResponse Clone()
        {
            GetTftpSessionStatusResponse retVal = new GetTftpSessionStatusResponse();
            retVal.SessionID = this.SessionID;
            // The cloned list is assigned through the setter, so it must carry the same bounds as
            // the new instance's empty list.
            retVal.DeviceStatus = this.DeviceStatus.Clone();
            return retVal;
        }

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion
    }
}
