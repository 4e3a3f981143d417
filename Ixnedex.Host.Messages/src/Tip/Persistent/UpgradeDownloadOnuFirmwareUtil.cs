namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using Ixnedex.Host.Messages.Tip;
    using OltCommunicationLib;

    /// <summary>
    /// A wrapper object representing a UpgradeDownloadOnuFirmware message.
    /// </summary>
    public class UpgradeDownloadOnuFirmwareUtil : PackableNotifyBase, ICloneable, IEquatable<UpgradeDownloadOnuFirmwareUtil>
    {
        private OltCommunication olt;
        private MacAddress onuMac;
        private BoundedList<byte> tftpFrame;

        /// <summary>
        /// Initializes a new instance of the UpgradeDownloadOnuFirmwareUtil class.
        /// </summary>
        public UpgradeDownloadOnuFirmwareUtil(OltCommunication olt)
        {
            // A null connection is accepted here; sending needs a connection set later through
            // ReInitializeOltConnection.
            this.olt = olt;
            onuMac = new MacAddress();
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        /// Initializes a new instance of the UpgradeDownloadOnuFirmwareUtil class.
        /// </summary>
        public UpgradeDownloadOnuFirmwareUtil() : this(null) { }

        /// <summary>
        /// Gets ONU MAC address to program
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }

            set
            {
                if (value == OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Gets TFTP frame (if any) to receive as part of upgrade 
        /// </summary>
        public BoundedList<byte> TftpFrame
        {
            get
            {
                return tftpFrame;
            }

            set
            {
                if (value == TftpFrame)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                    value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection used by later sends; field values are kept.
            this.olt = olt;
        }

        /// <summary>
        /// Throws an exception is an error occurs.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to send the message, if errors occur they go into the ErrorMessage property.
        /// </summary>
        /// <returns>Returns a reference to the associated UpgradeDownloadOnuFirmwareRequest details of the calls made to send the message.</returns>
        public UpgradeDownloadOnuFirmwareRequest.SendResult TrySend()
        {
            UpgradeDownloadOnuFirmwareRequest request = new UpgradeDownloadOnuFirmwareRequest();
            request.OnuMac = OnuMac;
            // The request receives this object's own frame list rather than a copy, so the request
            // and this wrapper share it during the send.
            request.TftpFrame = TftpFrame;
            var result = request.TrySend(olt);
            // On success the stored MAC and frame become the values from the reply, so the next
            // send continues from what the ONU returned; on failure they stay as they were.
            if (result.IsSuccess)
            {
                OnuMac = result.Response.OnuMac;
                TftpFrame = result.Response.TftpFrame;
            }
            return result;
        }

        /// <summary>
        /// Performs a deep copy, the copy of the original Utilities object will
        /// contain the same values in separate objects.
        /// </summary>
        /// <returns>A deep copy of the original.</returns>
        public UpgradeDownloadOnuFirmwareUtil Clone()
        {
            // The clone keeps the same connection object; only the MAC and frame are copied.
            var n = new UpgradeDownloadOnuFirmwareUtil(olt);
            n.OnuMac = this.OnuMac.Clone();
            n.TftpFrame = this.TftpFrame.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(UpgradeDownloadOnuFirmwareUtil other)
        {
            if (other == null) { return false; }

            return
                OnuMac.Equals(other.OnuMac) &&
                TftpFrame.EntriesEqual(other.TftpFrame);
        }

        /// <summary>
        /// Packs (Serializes) this Message into the given writer.
        /// </summary>
        /// <param name="writer">Where this Message will be packed.</param>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            for (int ii = 0; ii < TftpFrame.Count; ii++)
            {
                writer.Write(TftpFrame[ii]);
            }

        }

        /// <summary>
        /// Unpacks this Message from the give reader.
        /// </summary>
        /// <param name="reader">Where the Message comes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

            try
            {
                TftpFrame.Clear();
                // Takes all bytes left in the stream as the frame, so the reader must hold only
                // this object's data.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte val = reader.ReadByte();
                    TftpFrame.Add(val);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TftpFrame");
            }

        }
    }
}
