/*
 * Keeps a local copy of one ONU's NVS scratchpad, its address plus data bytes, and syncs it with
 * the device over an OltCommunication connection. TryGet sends a GetOnuNvsScratchpadRequest for
 * the current Onu and, on success, takes the response's Onu and Data. TrySet sends the current Onu
 * and Data in a SetOnuNvsScratchpadRequest and on success takes back only Onu. Get and Set call
 * these and then ThrowErrorExceptions. The connection must be set, through the constructor or
 * ReInitializeOltConnection, before either is used. The packed form matches the Get response:
 * address bytes, then all remaining bytes as data.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using Data_t = MessageFramework.BoundedList<byte>;

    public class OnuNvsScratchpadUtil :
        MessageFramework.PackableNotifyBase,
        ICloneable,
        IEquatable<OnuNvsScratchpadUtil>
    {
        /// <summary>
        /// Not part of equality or the packed form; it stays unset after the parameterless
        /// constructor until ReInitializeOltConnection assigns it.
        /// </summary>
        private OltCommunication olt;

        private MacAddress onu;

        private Data_t data;

        /// <summary>
        /// Chains to the parameterless constructor first, so Onu and Data exist before the
        /// connection is stored.
        /// </summary>
        public OnuNvsScratchpadUtil(OltCommunication olt) : this()
        {
            this.ReInitializeOltConnection(olt);
        }

        public OnuNvsScratchpadUtil()
        {
            onu = new MacAddress();

            data = new Data_t();
        }

        //################################################################################
        // Accessors
        //################################################################################
        #region Accessors
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                this.onu = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        public Data_t Data
        {
            get { return this.data; }
            set
            {
                if (object.ReferenceEquals(value, this.Data))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Same bounds rule as the response's Data: a replacement list must keep
                // MinimumEntries and MaximumEntries, and TryGet's assignment of the response's
                // list goes through this check too.
                if (value.MinimumEntries != this.data.MinimumEntries ||
                    value.MaximumEntries != this.data.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.data = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }
        #endregion Accessors

        //################################################################################
        // Operations
        //################################################################################

        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        #region Get
        /// <summary>
        /// Sends a GetOnuNvsScratchpadRequest message and updates properties with the 
        /// response. Raises an exception should an error occur.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetOnuNvsScratchpadRequest message and updates properties with the 
        /// response. Exceptions should an error occur are contained within the SendResult.
        /// </summary>
        public GetOnuNvsScratchpadRequest.SendResult TryGet()
        {
            GetOnuNvsScratchpadRequest request = new GetOnuNvsScratchpadRequest();

            request.Onu = this.Onu;

            // Uses the untimed TrySend; a reply with a different Onu makes the SendResult
            // constructor throw, so that case surfaces as an exception even here.
            GetOnuNvsScratchpadRequest.SendResult result = request.TrySend(this.olt);

            // On failure the local Onu and Data are left as they were.
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;

                // Takes the response's list object itself rather than copying its bytes, so later
                // changes through either one show in the other.
                this.Data = result.Response.Data;
            }
            return result;
        }
        #endregion Get

        #region Set
        /// <summary>
        /// Sends a SetOnuNvsScratchpadRequest message and updates properties with the 
        /// response. Raises an exception should an error occur.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetOnuNvsScratchpadRequest message and updates properties with the
        /// response. Exceptions should an error occur are contained within the SendResult.
        /// </summary>
        public SetOnuNvsScratchpadRequest.SendResult TrySet()
        {
            SetOnuNvsScratchpadRequest request = new SetOnuNvsScratchpadRequest();

            request.Onu = this.Onu;

            request.Data = this.Data;

            SetOnuNvsScratchpadRequest.SendResult result = request.TrySend(this.olt);

            // Only Onu is taken from the Set reply; Data keeps the local values that were sent.
            if (result.IsSuccess)
            {
                this.Onu = result.Response.Onu;
            }
            return result;
        }
        #endregion Set

        //################################################################################
        // ICloneable Members
        //################################################################################
        #region ICloneable Members
        public OnuNvsScratchpadUtil Clone()
        {
            // The clone shares this object's connection and gets Onu.Clone() and Data.Clone()
            // through the setters.
            OnuNvsScratchpadUtil x = new OnuNvsScratchpadUtil(this.olt);

            x.Onu = this.Onu.Clone();

            x.Data = this.Data.Clone();

            return x;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion ICloneable Members

        //################################################################################
        // IEquatable<OnuNvsScratchpadUtil> Members
        //################################################################################
        #region IEquatable<OnuNvsScratchpadUtil> Members
        public bool Equals(OnuNvsScratchpadUtil other)
        {
            if (System.Object.ReferenceEquals(other, null))
                return false;

            // Compares Onu and the data entries only, so two utilities on different connections
            // can still be equal.
            return (
                this.Onu.Equals(other.Onu)
                &&
                this.Data.EntriesEqual(other.Data)
                );
        }
        #endregion IEquatable<OnuNvsScratchpadUtil> Members

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // Same layout as the Get response: the address, then raw data bytes with no count,
            // which is why Unpack reads data until the stream ends.
            this.Onu.Pack(writer);

            for (int i = 0; i < this.Data.Count; i++)
                writer.Write(this.Data[i]);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Onu");
            }

            try
            {
                // Cleared before reading, so unpacking replaces rather than appends; any read
                // failure is reported as a Data unpack error.
                this.Data.Clear();

                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Byte x = reader.ReadByte();
                    this.Data.Add(x);
                }
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Data");
            }
        }
        #endregion IPackable Members
    }
}
