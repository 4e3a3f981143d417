using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class to encapsulate a set of messages
    /// </summary>
    public class LinkEncryptionDataUtil :
        PackableNotifyBase,
        ICloneable<LinkEncryptionDataUtil>,
        IEquatable<LinkEncryptionDataUtil>
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; ReInitializeOltConnection must
        /// set it before Get or Set can send anything.
        /// </summary>
        private OltCommunication olt;
        MacAddress linkMac;
        BoundedList<byte> data;

        /// <summary>
        /// Keeps a local copy of one link's encryption data and moves it to or from the unit
        /// through get and set messages.
        /// </summary>
        public LinkEncryptionDataUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            linkMac = new MacAddress();
            data = new BoundedList<byte>();
        }

        public LinkEncryptionDataUtil() : this(null) { }

        #region Fields

        /// <summary>
        /// OLT SET will always return the OLT MAC, 00-00-00-00-00-00
        /// OLT GET can request a specific ONU.
        /// </summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == LinkMac)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// Not directly modifiable.  Equals Data.Count
        /// </summary>
        public ushort Length
        {
            get { return (ushort)Data.Count; }
        }

        public BoundedList<byte> Data
        {
            get { return data; }
            set
            {
                if (ReferenceEquals(value, Data))
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }
        #endregion

        /// <summary>
        /// Changes the OLT connection used for messages send through this object
        /// </summary>
        /// <param name="olt">Sets the OLT that this object sends messages to</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the get message to the connected OLT
        /// </summary>
        /// <exception cref="SessionLockedException">Thrown when the OLT is locked by another host</exception>
        /// <exception cref="TipTimeoutException">Thrown when the TIP message times out</exception>
        /// <exception cref="IOException">Thrown when a serial port communication error occurs</exception>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets a value indicating whether the get operation completed successfully
        /// </summary>
        /// <returns>A value indicating whether the get operation completed successfully</returns>
        /// <exception cref="SessionLockedException">Thrown when the OLT is locked by another host</exception>
        /// <exception cref="TipTimeoutException">Thrown when the TIP message times out</exception>
        /// <exception cref="IOException">Thrown when a serial port communication error occurs</exception>
        public GetLinkEncryptionDataRequest.SendResult TryGet()
        {
            GetLinkEncryptionDataRequest request = new GetLinkEncryptionDataRequest();

            #region IDENTITY FIELDS
            // Only the MAC identifies the link to read, so the request carries nothing else.
            request.LinkMac = LinkMac;
            #endregion

            GetLinkEncryptionDataRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Updates local state only on success; on failure the previous values stay and the
                // caller inspects the result.
                LinkMac = result.Response.LinkMac;
                // Takes the response's list instance itself rather than a copy, so later changes
                // to the response also show here.
                Data = result.Response.Data;
            }
            return result;
        }

        /// <summary>
        /// Sends the set message to the connected OLT
        /// </summary>
        /// <exception cref="SessionLockedException">Thrown when the OLT is locked by another host</exception>
        /// <exception cref="TipTimeoutException">Thrown when the TIP message times out</exception>
        /// <exception cref="IOException">Thrown when a serial port communication error occurs</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets a value indicating whether the set operation completed successfully
        /// </summary>
        /// <returns>A value indicating whether the set operation completed successfully</returns>
        /// <exception cref="SessionLockedException">Thrown when the OLT is locked by another host</exception>
        /// <exception cref="TipTimeoutException">Thrown when the TIP message times out</exception>
        /// <exception cref="IOException">Thrown when a serial port communication error occurs</exception>
        public SetLinkEncryptionDataRequest.SendResult TrySet()
        {
            SetLinkEncryptionDataRequest request = new SetLinkEncryptionDataRequest();

            #region IDENTITY FIELDS
            request.LinkMac = LinkMac;
            // The same list instance is handed to the request rather than a copy.
            request.Data = Data;
            #endregion

            SetLinkEncryptionDataRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only the MAC is copied back; the data sent is kept locally because the set
                // response carries no data here.
                LinkMac = result.Response.LinkMac;
            }
            return result;
        }

        #region ICloneable Members

        public LinkEncryptionDataUtil Clone()
        {
            // The clone keeps the same connection but gets its own copies of the MAC and the data.
            LinkEncryptionDataUtil result = new LinkEncryptionDataUtil(olt);
            #region IDENTITY FIELDS
            result.LinkMac = this.LinkMac.Clone();
            result.Data = Data.Clone();
            #endregion
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<LinkEncryptionDataUtil> Members

        public bool Equals(LinkEncryptionDataUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return LinkMac.Equals(other.LinkMac)
                && Data.EntriesEqual(other.Data);
        }
        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            writer.Write(Length);
            for (int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }
        }

        /// <summary>
        /// The body is the same as the response base: MAC, a 2-byte count, then that many bytes,
        /// with failures reported per field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // LinkMac
            try
            {
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }

            // Length
            ushort len = 0;
            try
            {
                len = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }

            // Data
            try
            {
                Data.Clear();
                while (Data.Count < len)
                {
                    byte v = reader.ReadByte();
                    Data.Add(v);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Data");
            }
        }

        #endregion
    }
}
