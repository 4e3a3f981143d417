using System;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Holds one ONU scratchpad entry and its own OLT connection, so it can read and write the
    /// entry without a caller building messages.
    /// </summary>
    public class OnuNvsScratchpadUtil : PackableNotifyBase, ICloneable, IEquatable<OnuNvsScratchpadUtil>
    {
    
        private OltCommunication olt;

        Utilities.MacAddress onu;
        BoundedList<byte> data;

        /// <param name="olt">The OLT connection to use for GET and SET operations.</param>
        public OnuNvsScratchpadUtil(OltCommunication olt)
        {
            // The connection may be null; that is the parameterless constructor's path, and a
            // connection must be given before Get or Set is called.
            this.ReInitializeOltConnection(olt);

            this.onu = new Utilities.MacAddress();
            // The initial list fixes the bounds that every later Data value must match.
            this.data = new BoundedList<byte>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuNvsScratchpadUtil"/> class.
        /// </summary>
        public OnuNvsScratchpadUtil()
            : this(null)
        { }

        /// <summary>
        /// Gets or sets the ONU that has the I2c device.
        /// </summary>
        public Utilities.MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Assigning the value already held returns early and raises no change event.
                if (value == this.Onu)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        /// <summary>
        /// Gets or sets the scratchpad data from the ONU.
        /// </summary>
        public BoundedList<byte> Data
        {
            get
            {
                return this.data;
            }
            set
            {
                if (value == this.Data)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Bounds must equal the current list's, so the limits set at construction are kept
                // for the life of the object.
                if ((value.MinimumEntries != this.data.MinimumEntries) ||
                    (value.MaximumEntries != this.data.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.data = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }
        /// <summary>
        /// Changes the OLT that is used when this class sends requests on its own.
        /// </summary>
        /// <param name="olt">The new OLT connection to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Gets the values of all fields from the OLT.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// <para>The ONU did not respond before the olt's default timeout value.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltStatusCode.Success"/>.</para>
        /// </exception>
        public void Get()
        {
            // Same as TryGet, but any error status becomes an exception.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the values of all fields from the OLT.
        /// </summary>
        public GetOnuNvsScratchpadRequest.SendResult TryGet()
        {
            GetOnuNvsScratchpadRequest request =
                new GetOnuNvsScratchpadRequest();
            // Only the ONU goes out; the reply fills in the data.
            request.Onu = this.Onu;

            GetOnuNvsScratchpadRequest.SendResult result = request.TrySend(this.olt);

            // On failure the local fields are left as they were.
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
                // The response list must have the same bounds as the current one, or the setter
                // throws.
                this.Data = result.Response.Data;

            }

            return result;
        }

        /// <summary>
        /// Sets the values of all writable fields in the table entry.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// <para>The ONU did not respond before the olt's default timeout value.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltStatusCode.Success"/>.</para>
        /// </exception>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the values of all writable fields in the table entry.
        /// </summary>
        public SetOnuNvsScratchpadRequest.SendResult TrySet()
        {
            SetOnuNvsScratchpadRequest request =
                new SetOnuNvsScratchpadRequest();
            request.Onu = this.Onu;
            // The list instance itself is handed to the request; it is not copied.
            request.Data = this.Data;

            SetOnuNvsScratchpadRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // Only the ID field is echoed back by a write, so Data is left as sent.
                this.Onu = result.Response.Onu;

            }

            return result;
        }

        /// <summary>
        /// Creates a new clone of the a OnuNvsScratchpadUtil.  If available, all fields of
        /// the new instance are independent of the instance this method was called on.
        /// </summary>
        /// <returns>An independent copy of the entry; or <c>null</c> if a valid copy
        /// could not be made.</returns>
        public OnuNvsScratchpadUtil Clone()
        {
            OnuNvsScratchpadUtil result =
                new OnuNvsScratchpadUtil(olt);
            result.Onu = this.Onu.Clone();
            result.Data = this.Data.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines if two OnuNvsScratchpadUtil instances are equal.
        /// </summary>
        /// <param name="other">The other instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal; otherwise <c>false</c>.</returns>
        public bool Equals(OnuNvsScratchpadUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // Data is compared by entries, not by reference.
            return this.Onu.Equals(other.Onu) &&
                   this.Data.EntriesEqual(other.Data);
        }
        
        /// <summary>
        /// Packs this message into the output stream.
        /// </summary>
        /// <param name="writer">The BinaryWriter to send output to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Onu.Pack(writer);
            // Bytes are written with no length prefix; Unpack relies on them running to the end of
            // the stream.
            for (int i = 0; i < Data.Count; ++i)
            {
                writer.Write(Data[i]);
            }
        }

        /// <summary>
        /// Unpacks this message from an input stream.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Onu.Unpack(reader);
            }
            catch(Exception)
            {
                // The inner error is dropped; only the failing field name is reported.
                throw new MessageUnpackException("Onu");
            }

            
            try
            {
                // The list is cleared first, so an unpack failure can leave Data partly filled.
                Data.Clear();
                // All remaining bytes count as data, so this field must be last in the stream. An
                // empty remainder gives an empty list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte value = reader.ReadByte();
                    Data.Add(value);
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Data");
            }
            
        }
    }
}
