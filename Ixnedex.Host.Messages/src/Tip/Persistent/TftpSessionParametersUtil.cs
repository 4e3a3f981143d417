/*
 * Keeps a local copy of a TFTP session's parameters and syncs it over an OltCommunication
 * connection: a 16-bit session ID, an options structure and a bounded list of tagged device
 * labels. TryGet sends a GetTftpSessionParametersRequest for the current SessionID and on success
 * takes SessionID, Options and Devices from the response. TrySet sends all three in a
 * SetTftpSessionParametersRequest and on success takes back only SessionID. Get and Set call the
 * Try forms and then ThrowErrorExceptions on the result. The connection must first be supplied
 * through the constructor or ReInitializeOltConnection. The packed form is the session ID, the
 * options, a 16-bit device count and then each device.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using SessionID_t = System.UInt16;

    public class TftpSessionParametersUtil :
        MessageFramework.PackableNotifyBase,
        ICloneable,
        IEquatable<TftpSessionParametersUtil>
    {
        /// <summary>
        /// Left out of Equals and the packed form; Clone passes the same connection to the copy.
        /// </summary>
        private OltCommunication olt;

        private UInt16 sessionID;

        private Structures.TftpSessionOptionsBase options;

        private MessageFramework.BoundedList<Structures.TaggedLabelBase> devices;

        public TftpSessionParametersUtil(OltCommunication olt)
            : this()
        {
            ReInitializeOltConnection(olt);
        }

        public TftpSessionParametersUtil()
        {
            // Defaults are session 0, an options object of the Unknown kind and an empty device
            // list.
            sessionID = 0;

            options = new Structures.TftpSessionOptionsUnknown();

            devices = new MessageFramework.BoundedList<Structures.TaggedLabelBase>();
        }

        //################################################################################
        // Accessors
        //################################################################################
        #region Accessors
        public SessionID_t SessionID
        {
            get { return this.sessionID; }
            set
            {
                // SessionID is a value type, so it cannot be null, and only an actual change
                // raises the event.
                if (value == this.SessionID)
                    return;

                this.sessionID = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }

        public Structures.TftpSessionOptionsBase Options
        {
            get { return this.options; }
            set
            {
                // Compares by reference, so an equal but distinct options object still replaces
                // the field and fires the event.
                if (System.Object.ReferenceEquals(value, this.Options))
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                this.options = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }

        /// <summary>
        /// Computed from Devices.Count on each read rather than stored; it is the count Pack
        /// writes, and the cast to UInt16 means only counts up to 65535 fit.
        /// </summary>
        public UInt16 DevicesCount
        {
            get { return (UInt16)this.Devices.Count; }
        }

        public MessageFramework.BoundedList<Structures.TaggedLabelBase> Devices
        {
            get { return this.devices; }
            set
            {
                if (System.Object.ReferenceEquals(value, this.Devices))
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                // A replacement device list must keep the current bounds; TryGet's assignment of
                // the response's list goes through this check.
                if (value.MinimumEntries != this.devices.MinimumEntries ||
                    value.MaximumEntries != this.devices.MaximumEntries)
                {
                    throw new System.ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.devices = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Devices"));
            }
        }
        #endregion Accessors

        //################################################################################
        // Operators
        //################################################################################

        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        #region Get
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        public GetTftpSessionParametersRequest.SendResult TryGet()
        {
            GetTftpSessionParametersRequest request = new GetTftpSessionParametersRequest();

            // Only SessionID is sent; it selects which session's parameters come back.
            request.SessionID = this.SessionID;

            GetTftpSessionParametersRequest.SendResult result = request.TrySend(this.olt);

            // On failure nothing local changes; on success the response's Options and Devices
            // objects are taken as they are, not copied.
            if (result.IsSuccess)
            {
                this.SessionID = result.Response.SessionID;

                this.Options = result.Response.Options;

                this.Devices = result.Response.Devices;
            }
            return result;
        }
        #endregion Get

        #region Set
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        public SetTftpSessionParametersRequest.SendResult TrySet()
        {
            SetTftpSessionParametersRequest request = new SetTftpSessionParametersRequest();

            request.SessionID = this.SessionID;

            request.Options = this.Options;

            request.Devices = this.Devices;

            SetTftpSessionParametersRequest.SendResult result = request.TrySend(this.olt);

            // The Set reply updates only SessionID; Options and Devices keep the values that were
            // sent.
            if (result.IsSuccess)
            {
                this.SessionID = result.Response.SessionID;
            }
            return result;
        }
        #endregion Set

        //################################################################################
        // ICloneable Members
        //################################################################################
        #region ICloneable Members
        public TftpSessionParametersUtil Clone()
        {
            TftpSessionParametersUtil x = new TftpSessionParametersUtil(olt);

            x.SessionID = this.SessionID;

            // Options.Clone() returns object, so the result is cast back to the base options type
            // before assignment.
            x.Options = (Structures.TftpSessionOptionsBase)this.Options.Clone();

            x.Devices = this.Devices.Clone();

            return x;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion ICloneable Members

        //################################################################################
        // IEquatable<TftpSessionParametersUtil> Members
        //################################################################################
        #region IEquatable<TftpSessionParametersUtil> Members
        public bool Equals(TftpSessionParametersUtil other)
        {
            if (System.Object.ReferenceEquals(other, null))
                return false;

            // Compares SessionID by value, Options by its own Equals and Devices entry by entry;
            // the connection is ignored.
            return (
                this.SessionID.Equals(other.SessionID)
                &&
                this.Options.Equals(other.Options)
                &&
                this.Devices.EntriesEqual(other.Devices)
                );
        }
        #endregion IEquatable<TftpSessionParametersUtil> Members

        //################################################################################
        // IPackable Members
        //################################################################################
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 as two little-endian bytes. For two devices the
            // layout is the 2-byte session ID, the packed options, the count 2 as two bytes, then
            // the two packed labels in list order.
            writer.Write(this.SessionID);

            this.Options.Pack(writer);

            writer.Write(this.DevicesCount);
            for (int i = 0; i < this.Devices.Count; i++)
                this.Devices[i].Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.SessionID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("SessionID");
            }

            try
            {
                // The object StaticUnpack returns is assigned through the setter. Only a
                // MessageUnpackException is rewrapped, with "Options" added to its failure path;
                // other exception types pass through unwrapped.
                this.Options = Structures.TftpSessionOptionsBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException ex)
            {
                throw new MessageFramework.MessageUnpackException("Options", ex.FailurePath);
            }

            // Read into a local because the devices form a counted list, unlike the scratchpad
            // data, which runs to the end of the stream.
            UInt16 count = 0;
            try
            {
                count = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("DevicesCount");
            }

            try
            {
                this.Devices.Clear();
                // Reads exactly count labels: a count of 0 leaves the list empty, and a count of 3
                // makes three StaticUnpack calls, adding each label in order.
                while (this.Devices.Count < count)
                {
                    Structures.TaggedLabelBase x = Structures.TaggedLabelBase.StaticUnpack(reader);
                    this.Devices.Add(x);
                }
            }
            catch (MessageFramework.MessageUnpackException ex)
            {
                // The failure path is extended under "Devices"; exceptions other than
                // MessageUnpackException propagate unchanged.
                throw new MessageFramework.MessageUnpackException("Devices", ex.FailurePath);
            }
        }
        #endregion IPackable Members
    }
}
