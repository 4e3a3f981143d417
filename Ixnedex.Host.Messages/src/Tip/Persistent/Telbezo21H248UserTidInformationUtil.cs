using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Reads and writes the TELBEZO 2.1 H248 User TID Information.
    /// </summary>
    public class Telbezo21H248UserTidInformationUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21H248UserTidInformationUtil>
    {
        /// <summary>
        /// Holds a connection object that may be null; sends go through whatever was last passed to
        /// ReInitializeOltConnection.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Initializes a new instance of the <see cref="Telbezo21H248UserTidInformationUtil"/> class.
        /// </summary>
        /// <param name="olt">The olt connection to use.  Can be null.</param>
        public Telbezo21H248UserTidInformationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.targetPort = new TelbezoOnuPortLabel21();
            // Fixed 32-entry list; the Name setter later rejects any list whose bounds differ, so
            // this sets the shape for the object's whole life.
            name = new BoundedList<Byte>(32, 32);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Telbezo21H248UserTidInformationUtil"/> class.
        /// </summary>
        public Telbezo21H248UserTidInformationUtil()
            : this(null)
        {
        }

        private TelbezoOnuPortLabelBase targetPort;
        /// <summary>
        /// Gets or sets the target port.
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same reference is a no-op and raises no change event; null is
                // refused.
                if (targetPort == value) return;
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        private BoundedList<Byte> name;
        public BoundedList<Byte> Name
        {
            get { return name; }
            set
            {
                if (name == value) return;
                if (value == null) throw new ArgumentNullException();
                // Only a list with the same 32/32 bounds is accepted, keeping Pack and Unpack at
                // exactly 32 name bytes.
                if (value.MinimumEntries != name.MinimumEntries || value.MaximumEntries != name.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Reconnects to a new communicator.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Attempts to read the TELBEZO 2.1 H248 User TID Information of the OLT and throws on failure.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to read the TELBEZO 2.1 H248 User TID Information of the OLT and returns the message response.
        /// </summary>
        /// <returns>The message response.</returns>
        public GetTelbezo21H248UserTidInformationRequest.SendResult TryGet()
        {
            // The request carries the current TargetPort; the reply's values only replace local
            // state after a successful send.
            var request = new GetTelbezo21H248UserTidInformationRequest();
            request.TargetPort = TargetPort;
            var rv = request.TrySend(olt);
            if (rv.IsSuccess)
            {
                // The port and name objects from the reply are adopted directly, so this object
                // now shares them with the response.
                TargetPort = rv.Response.TargetPort;
                Name = rv.Response.Name;
            }
            return rv;
        }

        /// <summary>
        /// Attempts to write the TELBEZO 2.1 H248 User TID Information on the OLT and throws on failure.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to write the TELBEZO 2.1 H248 User TID Information on the OLT and returns the message response.
        /// </summary>
        public SetTelbezo21H248UserTidInformationRequest.SendResult TrySet()
        {
            var request = new SetTelbezo21H248UserTidInformationRequest();
            request.TargetPort = TargetPort;
            request.Name = Name;
            // On success only the port is copied back; the set reply's name field is not read
            // here, so the local Name stays as sent.
            var rv = request.TrySend(olt);
            if (rv.IsSuccess)
            {
                TargetPort = rv.Response.TargetPort;
            }
            return rv;
        }

        /// <inheritdoc/>
        public Telbezo21H248UserTidInformationUtil Clone()
        {
            var clone = new Telbezo21H248UserTidInformationUtil(olt);
            // Port and name are deep-cloned, but the clone keeps the same connection.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.Name = Name.Clone();
            return clone;

        }

        /// <inheritdoc/>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <inheritdoc/>
        public bool Equals(Telbezo21H248UserTidInformationUtil other)
        {
            if (ReferenceEquals(null, other)) return false;

            return
                this.TargetPort.Equals(other.TargetPort) &&
                this.Name.EntriesEqual(other.Name);
        }

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            //TargetPort
            TargetPort.Pack(writer);
            //Name
            for (var i = 0; i < Name.Count; ++i)
                writer.Write(Name[i]);
        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            //TargetPort
            try
            {
                // A failure while reading the port is rethrown with "TargetPort" so the failure
                // path names this field.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            //Name
            try
            {
                // Fills the existing 32 entries in place, so a short stream fails partway and
                // leaves the earlier bytes already overwritten.
                for (var i = 0; i < Name.Count; ++i)
                    Name[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read error, including end of stream, is reported as a failure of the Name
                // field.
                throw new MessageUnpackException("Name");
            }

        }
    }
}
