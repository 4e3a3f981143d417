using System;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Stateful wrapper for message 74. It keeps a link, a frame and an OLT connection, and after a
    /// successful send it takes the link and frame from the reply. It has no GetByteLength.
    /// </summary>
    public class TransmitVendorOamPduUtil : PackableNotifyBase,
        ICloneable, IEquatable<TransmitVendorOamPduUtil>
    {
        /// <summary>
        /// Communication protocol for olt
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Never null after construction. The setter rejects null.
        /// </summary>
        private MacAddress link;
        private BoundedList<byte> toSend;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransmitVendorOamPduUtil"/> class.
        /// </summary>
        /// <param name="olt">Communication protocol for olt</param>
        public TransmitVendorOamPduUtil(OltCommunication olt)
        {
            // The connection may be null. That is only found when TrySend passes it to the
            // request.
            ReInitializeOltConnection(olt);
            this.link = new MacAddress();
            // Both fields are created up front, so the setters can compare against them and check
            // bounds.
            this.toSend = new BoundedList<Byte>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransmitVendorOamPduUtil"/> class.
        /// </summary>
        public TransmitVendorOamPduUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target link
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Assigning an equal link raises no notification.
                if (value == this.Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Frame contents
        /// </summary>
        public BoundedList<Byte> ToSend
        {
            get { return this.toSend; }
            set
            {
                // Reference check only.
                if (object.ReferenceEquals(value, this.ToSend))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                // A replacement list must have the same entry bounds as the current one.
                if (value.MinimumEntries != this.toSend.MinimumEntries ||
                    value.MaximumEntries != this.toSend.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.toSend = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
            }
        }

        /// <summary>
        /// Reinitializes olt communication connection.
        /// </summary>
        /// <param name="olt">Communication protocol for olt.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection used by later sends. The link and frame are left as they
            // are.
            this.olt = olt;
        }

        /// <summary>
        /// Sends this message and updates its data.
        /// </summary>
        /// <exception cref="MessageFramework.ChildRequestFailedException{T}"><paramref name="T"/> is not <see langword="null" />(<see langword="Nothing" /> in Visual Basic)</exception>
        public void Send()
        {
            // Sends the message and rethrows any recorded errors. On success the fields have
            // already been updated from the reply.
            this.TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends this message, sets its fields based on the response, and returns a <see cref="TransmitVendorOamPduRequest.SendResult" />.
        /// This method does not throw non-fatal exceptions, nor does it throw <see cref="MessageFramework.ChildRequestFailedException{T}" />
        /// </summary>
        public TransmitVendorOamPduRequest.SendResult TrySend()
        {
            var request = new TransmitVendorOamPduRequest();
            // The request is given the same MacAddress instance, not a copy.
            request.Link = this.Link;
            // The request is given the same list instance. The request's new list has the same
            // bounds as this one, so the setter's check passes unless the bounds were changed.
            request.ToSend = this.ToSend;
            
            var result = request.TrySend(this.olt);
            // Fields are only overwritten after success, so a failed send leaves the current
            // values untouched.
            if (result.IsSuccess)
            {
                this.Link = result.Response.Link;
                // After this line ToSend is the response's list instance, so later changes to it
                // also change that response.
                this.ToSend = result.Response.ToSend;
            }
            return result;
        }


    #region ICloneable<TransmitVendorOamPduUtil> Members

        /// <summary>
        /// Clones this instance
        /// </summary>
        /// <returns>A new <see cref="TransmitVendorOamPduUtil" /> with the same values as this instance</returns>
        public TransmitVendorOamPduUtil Clone()
        {
            // The clone shares the same OLT connection, while the link and frame are copied.
            TransmitVendorOamPduUtil tmp = new TransmitVendorOamPduUtil(this.olt);
            tmp.Link = this.Link.Clone();
            tmp.ToSend = this.ToSend.Clone();
            return tmp;
        }

        #endregion


        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    #region IEquatable<TransmitVendorOamPduUtil> Members

            /// <summary>
            /// Returns true if all fields in the supplied instance equals that of this instance
            /// </summary>
            /// <param name="other"><see cref="TransmitVendorOamPduUtil" /> to compare to</param>
            /// <returns><see langword="true" /> if all fields equal, <see langword="false" /> if they do not</returns>
            public bool Equals(TransmitVendorOamPduUtil other)
            {
                if (ReferenceEquals(other, null))
                    return false;

                // The connection is not part of equality. Only the link and frame bytes are
                // compared.
                return this.Link.Equals(other.Link) && this.ToSend.EntriesEqual(other.ToSend);
            }

    #endregion

    #region IBytePackable Members

            /// <summary>
            /// Writes an object to the supplied <see cref="BinaryWriter" />
            /// </summary>
            /// <param name="writer">Object to write self to</param>
            public override void Pack(BinaryWriter writer)
            {
        // Same layout as the request: the 6-byte link, then the raw frame bytes with no count.
        this.Link.Pack(writer);
        for(int i = 0; i < this.ToSend.Count; i++)
            writer.Write(this.ToSend[i]);

            }
    
            /// <summary>
            /// Reads an object from the supplied <see cref="BinaryReader" />
            /// </summary>
            /// <param name="reader">Object to read self from</param>
            public override void Unpack(BinaryReader reader)
            {
        try
        {
            this.Link.Unpack(reader);
        }
        catch (Exception)
        {
            throw new MessageUnpackException("Link");
        }

        try
        {
            this.ToSend.Clear();
            // Every remaining byte in the stream becomes frame content.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                this.ToSend.Add(item);
            }
        }
        catch (Exception)
        {
            throw new MessageUnpackException("ToSend");
        }

            }

    #endregion
    }
}
