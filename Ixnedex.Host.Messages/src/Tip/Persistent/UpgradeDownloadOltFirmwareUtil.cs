/*
 * Keeps a TFTP frame between sends to an OLT. TrySend hands the current frame to a fresh
 * UpgradeDownloadOltFirmwareRequest and sends it over the stored OltCommunication. On success it
 * replaces the frame with the one in the response, so each call carries forward whatever the OLT
 * returned last. Send does the same but throws on failure. The OLT handle can be swapped and is
 * shared by clones, while equality and packing look only at the frame bytes.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Starts/continues an OLT firmware upgrade sequence
    /// </summary>
    public class UpgradeDownloadOltFirmwareUtil : PackableNotifyBase, ICloneable, IEquatable<UpgradeDownloadOltFirmwareUtil>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Standard Constructor
        /// </summary>
        /// <param name="olt">Handle to the OLT for connection</param>
        public UpgradeDownloadOltFirmwareUtil(OltCommunication olt)
        {
            // Stores the handle as given, which may be null because the default constructor passes
            // null; TrySend calls Send on it, so a handle has to be set before sending.
            ReInitializeOltConnection(olt);
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UpgradeDownloadOltFirmwareUtil() : this((OltCommunication)null)
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// TFTP frame bytes
        /// </summary>
        [DisplayName("Tftp Frame")]
        [Description("TFTP frame bytes")]
        public BoundedList<byte> TftpFrame
        {
            get
            {
                return tftpFrame;
            }

            // Refuses null and any list whose MinimumEntries or MaximumEntries differ from the
            // current list's, so the bounds of the constructor's list stay in force; assigning an
            // equal value is a no-op with no event.
            set
            {
                if (value == this.TftpFrame)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                         value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    tftpFrame = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TftpFrame"));
                }
            }
        }


        #endregion

        #region Public Methods
        /// <summary>
        /// Re-Initialize the OLT Connection to a different OLT
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the handle changes; the frame is left untouched.
            this.olt = olt;
        }



            /// <summary>
            /// Send the command.  Throws an exception if the send fails(or times-out).
            /// </summary>
        public void Send()
        {
            // ThrowErrorExceptions raises the failure carried by the send result; on success
            // TrySend has already replaced the frame.
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>
        /// Try to send the command.  Does not throw an exception if the send fails(or times-out).
        /// The result can be queried with the isSuccess property.
        /// </summary>
        public UpgradeDownloadOltFirmwareRequest.SendResult TrySend()
        {
            UpgradeDownloadOltFirmwareRequest msgToSend = new UpgradeDownloadOltFirmwareRequest();

            // Hands over the same list instance, not a copy, so the request packs this object's
            // current bytes; the request's bound check passes because both lists keep the bounds
            // of a freshly constructed BoundedList<byte>.
            msgToSend.TftpFrame = this.TftpFrame;

            UpgradeDownloadOltFirmwareRequest.SendResult response = msgToSend.TrySend(this.olt);
            
            // Only a successful send replaces the frame; on failure the previous frame stays, so
            // the same bytes can be sent again.
            if (response.IsSuccess)
            {

                // Takes the response's list itself; going through the setter raises a TftpFrame
                // change event when it is a different list.
                this.TftpFrame = response.Response.TftpFrame;

            }

            return response;
        }

        #endregion

        #region ICloneable Members

        public UpgradeDownloadOltFirmwareUtil Clone()
        {
            // The clone shares the OLT handle but receives the list produced by BoundedList.Clone
            // rather than this object's list.
            UpgradeDownloadOltFirmwareUtil cln = new UpgradeDownloadOltFirmwareUtil(olt);

            cln.TftpFrame = this.TftpFrame.Clone();

            return cln;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region IEquatable<UpgradeDownloadOltFirmwareUtil> Members
        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(UpgradeDownloadOltFirmwareUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares frame entries only, so two utilities aimed at different OLTs are equal when
            // their bytes match.
            return this.TftpFrame.EntriesEqual(other.TftpFrame);
        }

        #endregion

        #region IBytePackable Members
        /// <summary>
        /// IBytePackable implementation
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes the raw bytes with no length prefix; Unpack relies on the end of the stream
            // to know where the frame stops.
            for (int i = 0; i < this.TftpFrame.Count; i++)
            {
                writer.Write(this.TftpFrame[i]);
            }
        }
        /// <summary>
        /// IBytePackable implementation
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Clears first so bytes from an earlier frame do not remain; everything up to the
                // stream end is taken as the frame, so a 516-byte stream yields 516 entries.
                this.TftpFrame.Clear();
 	            while (reader.BaseStream.Position < reader.BaseStream.Length)
                { 
                    byte newEntry = reader.ReadByte(); 

                    this.TftpFrame.Add(newEntry); 
                } 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TftpFrame");
            }
        }
        #endregion
        #region Persistant data members

        private OltCommunication olt;
        private BoundedList<byte> tftpFrame;
        #endregion
    }
}
