namespace Ixnedex.Host.Messages.Version1.Persistent
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.IO;
    using MessageFramework;
    using OltCommunicationLib;
    using Utilities;

    #endregion

    /// <summary />
    public class UpgradeOltFirmwareUtil : PackableNotifyBase, System.ICloneable, IEquatable<UpgradeOltFirmwareUtil>
    {
        #region Constructors

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public UpgradeOltFirmwareUtil(OltCommunication olt)
        {
            // Runs before the list is made; a null connection is accepted here and only used later
            // by TrySend.
            ReInitializeOltConnection(olt);
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        ///   Constructor with initialization as nesesary
        /// </summary>
        public UpgradeOltFirmwareUtil()
            : this(null)
        {
        }

        #endregion

        #region Variables

        /// <summary>
        /// May be null; a null connection is handed straight to the request's TrySend.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<byte> tftpFrame;

        #endregion

        #region Fields

        /// <summary />
        public BoundedList<byte> TftpFrame
        {
            get { return tftpFrame; }
            set
            {
                if (value == TftpFrame) return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // Same bounds rule as the message classes, so a response frame can be assigned
                // back only if its bounds match.
                if ((value.MinimumEntries != tftpFrame.MinimumEntries) || (value.MaximumEntries != tftpFrame.MaximumEntries))
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        #endregion

        /// <summary>
        ///   Re-initialize OLT that is in use
        /// </summary>
        /// <param name="olt">OLT Communication object. May be null.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send the message using attached OLT connection
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send the message using attached OLT connection
        /// </summary>
        public UpgradeOltFirmwareRequest.SendResult TrySend()
        {
            UpgradeOltFirmwareRequest request = new UpgradeOltFirmwareRequest();
            // The request shares this list rather than a copy, so changes made through the request
            // show up in this object.
            request.TftpFrame = TftpFrame;

            UpgradeOltFirmwareRequest.SendResult sendResult = request.TrySend(olt);
            if (sendResult.IsSuccess)
            {
                // Only a successful exchange replaces the frame; on failure the sent frame stays
                // in place.
                TftpFrame = sendResult.Response.TftpFrame;
            }

            return sendResult;
        }

        #region Generated
        /// <summary>
        ///   Returns a deep copy of this message. Note that only fields represented by this interface will be copied.
        /// </summary>
        /// <returns>New clone</returns>
        public UpgradeOltFirmwareUtil Clone()
        {
            // The clone shares the connection but copies the frame list.
            UpgradeOltFirmwareUtil toReturn = new UpgradeOltFirmwareUtil(olt);
            toReturn.TftpFrame = TftpFrame.Clone();
            return toReturn;
        }

        /// <summary>
        ///   Tests equality with another message
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if field values are equal, otherwise false</returns>
        public bool Equals(UpgradeOltFirmwareUtil other)
        {
            if(other == null) return false;
            unchecked
            {
                return
                    TftpFrame.EntriesEqual(other.TftpFrame);
            }
        }

        /// <summary>
        ///   Packs message into a binary stream
        /// </summary>
        /// <param name="writer">BinaryWriter to write into</param> 
        public override void Pack(BinaryWriter writer)
        {
            unchecked
            {
                for (int i = 0, count = TftpFrame.Count; i < count; ++i)
                {
                    writer.Write(TftpFrame[i]);
                }
            }
        }

        /// <summary>
        ///   Unpacks message from a binary stream
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Bytes to unpack are not formatted correctly</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TftpFrame.Clear();
                // Every remaining byte is taken as frame data, as in the message classes.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value;
                    value = reader.ReadByte();
                    TftpFrame.Add(value);
                }
            }
            catch(System.Exception ex)
            {
                throw new MessageUnpackException("TftpFrame");
            }
        }
        #endregion


        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
}
