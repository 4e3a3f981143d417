using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Aborts a TFTP upgrade session
    /// </summary>
    public class AbortTftpSessionUtil : PackableNotifyBase, ICloneable, IEquatable<AbortTftpSessionUtil>
    {
        /// <summary>
        /// This may be null when the parameterless constructor is used; sending then fails until
        /// ReInitializeOltConnection binds a connection.
        /// </summary>
        private OltCommunication olt;

        private Structures.TaggedLabelBase device;
        /// <summary>
        /// Creates a AbortTftpSessionUtil binding it to the given OLT connection
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        public AbortTftpSessionUtil(OltCommunication olt)
        {
            // Binding happens before the label is seeded; the two steps do not depend on each
            // other.
            ReInitializeOltConnection(olt);
            device = new Structures.TaggedLabelUnknown();
        }
        /// <summary>
        /// Creates a AbortTftpSessionUtil in an unbinded state where methods will fail except <see cref="ReInitializeOltConnection" />
        /// </summary>
        public AbortTftpSessionUtil() : this(null) { }

        /// <summary>
        /// The device in question (tagged OLT or tagged ONU label)
        /// </summary>
        public Structures.TaggedLabelBase Device
        {
            get { return device; }
            set
            {
                if (value == Device)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                device = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Device"));
            }
        }

        /// <summary>
        /// Rebinds the persistent object to another OLT. Use when the OLT object is recreated or the utilitiy is created using the parameterless constructor.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the message to the OLT and returns nothing. Default timeout is 60 seconds.
        /// </summary>
        /// <exception cref="OltCommunicationLib.OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns nothing. Default timeout is 60 seconds.
        /// </summary>
        /// <returns>A Response object that contains information on the request, a complete response and whether there were any errors</returns>
        public AbortTftpSessionRequest.SendResult TrySend()
        {
            // A new request is built on every send, so this utility keeps no per-send message
            // state beyond Device.
            AbortTftpSessionRequest request = new AbortTftpSessionRequest();

            request.Device = Device;
            // This always uses the default-timeout overload.
            AbortTftpSessionRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The Device echoed by the OLT is copied back only on success. SendResult has
                // already thrown if it differed from what was sent.
                Device = result.Response.Device;
            }

            return result;
        }

        /// <summary>
        /// Performs a deep clone of this object copying each element to a new object
        /// </summary>
        public AbortTftpSessionUtil Clone()
        {
            // The clone stays bound to the same OLT connection; only Device is deep-copied.
            AbortTftpSessionUtil clone = new AbortTftpSessionUtil(olt);

            clone.Device = (Structures.TaggedLabelBase)Device.Clone();
            
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Whether of this object and the second object are equal
        /// </summary>
        /// <param name="other">The second object</param>
        public bool Equals(AbortTftpSessionUtil other)
        {
            if (other == null)
                return false;
            // The bound connection is ignored, so two utilities on different OLTs compare equal
            // when their devices match.
            return Device.Equals(other.Device);
        }

        /// <summary>
        /// Stores the current object to a stream
        /// </summary>
        /// <param name="writer">A stream in a system defined binary format</param>
        public override void Pack(BinaryWriter writer)
        {
            Device.Pack(writer);
        }
        /// <summary>
        /// Extracts from the stream data to populate the current object
        /// </summary>
        /// <param name="reader">A stream with data in a system defined binary format i.e. Pack(new System.IO.BinaryWriter(System.IO.Stream))</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Device = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Device", ex.FailurePath);
            }
        }
    }
}
