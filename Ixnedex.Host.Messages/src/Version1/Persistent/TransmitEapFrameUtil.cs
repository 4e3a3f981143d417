using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// TransmitEapFrame message utility class
    /// </summary>
    public class TransmitEapFrameUtil : PackableNotifyBase, ICloneable, IEquatable<TransmitEapFrameUtil>
    {
        // Field storage vars
        private OltCommunication olt;
        private LogLink link;
        private BoundedList<byte> toSend;


        //----------------------------------------------------------------------
        #region Constructors
        public TransmitEapFrameUtil(OltCommunication olt)
        {
            // Accepts null; sending fails later rather than here, so the parameterless constructor
            // can build an unconnected instance.
            ReInitializeOltConnection(olt);
            this.link = new LogLink();
            this.toSend = new BoundedList<byte>();
        }

        /// <summary>
        /// Constructs TransmitEapFrameUtil without an Olt connection (only the Olt connection will be uninitialized)
        /// </summary>
        public TransmitEapFrameUtil()
            : this(null) { }
        #endregion
        //----------------------------------------------------------------------

        #region Fields
        public LogLink Link
        {
            get { return link; }
            set
            {
                if (value == this.Link) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        public BoundedList<byte> ToSend
        {
            get { return toSend; }
            set
            {
                if (value == this.ToSend) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if ((value.MinimumEntries != toSend.MinimumEntries) || (value.MaximumEntries != toSend.MaximumEntries))
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                this.toSend = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
            }
        }
        #endregion
        //----------------------------------------------------------------------
        #region Unpersistent Actions
        /// <summary>
        /// Change the OltCommunication object that this utility connects to with automatic actions (TrySend, etc...)
        /// </summary>
        /// <param name="olt">OltCommunication instance</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the connection changes; Link and ToSend are kept, and the connection is
            // excluded from Equals and packing.
            this.olt = olt;
        }

        // Send throws an exception if the olt is not setup correctly
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the frame to the OLT. Does no error checking, SendResult.ThrowErrorExceptions() will throw appropriate exceptions
        /// </summary>
        /// <returns></returns>
        public TransmitEapFrameRequest.SendResult TrySend()
        {
            TransmitEapFrameRequest request = new TransmitEapFrameRequest();
            request.Link = this.Link;
            // The request shares this instance's ToSend list rather than a copy, so changes made
            // to it during the send are visible here.
            request.ToSend = this.ToSend;
            TransmitEapFrameRequest.SendResult result = request.TrySend(olt);
            // On success the link echoed by the OLT replaces the local one; on failure Link is
            // left as it was.
            if (result.IsSuccess)
            {
                // Assume that if the resquest/reponse went through then the ToSend frame is valid and write back the link.
                this.Link = result.Response.Link;
            }

            return result;
        }
        #endregion
        #region  Packing/Unpacking
        public TransmitEapFrameUtil Clone()
        {
            // The clone shares the same OLT connection object, while Link and ToSend are deep
            // copies.
            TransmitEapFrameUtil newInstance = new TransmitEapFrameUtil(olt);
            newInstance.Link = this.Link.Clone();
            newInstance.ToSend = this.ToSend.Clone();
            return newInstance;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Equivalance definition, does not include non-persistant data
        /// </summary>
        /// <param name="other">Other instance to compare against</param>
        /// <returns>True if persistent data is equivalant</returns>
        public bool Equals(TransmitEapFrameUtil other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // The OLT connection is deliberately left out, so two utilities bound to different
            // connections can still be equal.
            return (
                Link.Equals(other.Link)
                && this.ToSend.EntriesEqual(other.ToSend));
        }

        public override void Pack(BinaryWriter writer)
        {
            // Same layout as TransmitEapFrameRequest: Link, then the raw frame bytes with no
            // length prefix.
            Link.Pack(writer);
            for (int i = 0; i < ToSend.Count; i++) { writer.Write(ToSend[i]); }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Link.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
            try
            {
                ToSend.Clear();
                // Takes all remaining bytes as the frame, so this must be the last field in the
                // stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte item = reader.ReadByte();
                    ToSend.Add(item);
                }
            }
            catch (Exception) { throw new MessageUnpackException("ToSend"); }
        }
        #endregion
    }
}
