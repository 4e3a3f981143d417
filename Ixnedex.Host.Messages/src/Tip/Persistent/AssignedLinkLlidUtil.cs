using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Object that simplifies maintaining a persistent client-side copy
    /// of the AssignedLinkLlidUtil, and stays in sync with the real state of the device.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Properties can be read and written at will, but do not result in any communication.
    /// Call the various methods to execute communication with the device, and bring
    /// the state up to date.
    /// <br></br><br></br>
    /// A given instance can be used to Pack/Unpack the same structures or messages defined in
    /// this message set but it will not be suitable for communication with the device.
    /// <br></br><br></br>
    /// Default constructor exists to make pack/unpack easy. Constructor with outer class as parameter
    /// should be used in any usage intended to actually work with the device.
    /// Set the OltCommunication member to change which device this object communicates with.
    /// </para>
    /// </remarks>
    public class AssignedLinkLlidUtil : PackableNotifyBase, ICloneable, IEquatable<AssignedLinkLlidUtil>
    {
        /// <summary>
        /// Null for instances built only to pack or unpack; sending with it unset is not guarded
        /// here.
        /// </summary>
        private OltCommunication olt;

        private PortLabel oltEponPort;

        private BoundedList<LinkLlid> linkLlidList;

        /// <summary>
        /// Initializes the instance with the specified object, and default values for other properties.
        /// </summary>
        /// <param name="olt">Object that sends messages to device.</param>
        public AssignedLinkLlidUtil(
            OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            oltEponPort = new PortLabel();
            // The bounds of this initial list fix the MinimumEntries and MaximumEntries that every
            // later LinkLlidList assignment must match.
            linkLlidList = new BoundedList<LinkLlid>();
        }

        /// <summary>
        /// Initializes the instance with default values for all properties. This form of the
        /// constructor is equivalent to AssignedLinkLlidUtil(null), and the actual instance
        /// will have its OltCommunication property set to null.
        /// </summary>
        /// <remarks>
        /// This form exists to make pack/unpack operations
        /// easier. If you want to actually communicate with the device using this message, you
        /// must either specify an object using AssignedLinkLlidUtil(OltCommunication) constructor
        /// or set the OltCommunication property to a non null instance.
        /// </remarks>
        public AssignedLinkLlidUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Port&apos;s label
        /// </summary>
        public PortLabel OltEponPort
        {
            get { return oltEponPort; }
            set
            {
                // Compared with == rather than ReferenceEquals, so an assignment the PortLabel
                // operator treats as equal keeps the old instance and raises no change event.
                if (value == OltEponPort)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                oltEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }

        /// <summary>
        /// List of Link LLIDs available to be assigned
        /// </summary>
        public BoundedList<LinkLlid> LinkLlidList
        {
            get { return linkLlidList; }
            set
            {
                if (ReferenceEquals(value, LinkLlidList))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same entry bounds as the one it replaces, so a
                // list from another source with different limits is rejected here.
                if ((value.MinimumEntries != linkLlidList.MinimumEntries) ||
                    (value.MaximumEntries != linkLlidList.MaximumEntries))
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                linkLlidList = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("LinkLlidList"));
            }
        }
            
        /// <summary>
        /// Sets a new object to use for future communication with the OLT.
        /// </summary>
        /// <param name="olt">Object to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Synchronously gets the value. An exception is thrown 
        /// if an error occurs
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to synchronously get to the value. 
        /// </summary>
        /// <returns>GetAssignedLinkLlidRequest.SendResult.IsSuccess is set to true if the values
        /// were retrieved. In case of error or timeout, the call completes with false,
        /// and the properties in this class are not updated.</returns>
        public GetAssignedLinkLlidRequest.SendResult TryGet()
        {
            var request = new GetAssignedLinkLlidRequest();
            // The port is the only input to the get; the returned list replaces the local one on
            // success.
            request.OltEponPort = OltEponPort;

            var result = request.TrySend(olt);

            if (result.IsSuccess) 
            {
                OltEponPort = result.Response.OltEponPort;
                // Assigns the response's own list instance, so later edits to LinkLlidList also
                // change the response object held in the result.
                LinkLlidList = result.Response.LinkLlidList;
            }

            return result; 
        }

        /// <summary>
        /// Synchronously adds the value. An exception is thrown 
        /// if an error occurs
        /// </summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to synchronously add the value. 
        /// </summary>
        /// <returns>AddAssignedLinkLlidRequest.SendResult.IsSuccess is set to true if the values
        /// were set. In case of error or timeout, the call completes with false,
        /// and the properties in this class are not updated.</returns>
        public AddAssignedLinkLlidRequest.SendResult TryAdd()
        {
            var request = new AddAssignedLinkLlidRequest();
            request.OltEponPort = OltEponPort;
            // The whole local list is sent, so the device sees every entry currently held, not
            // just ones added since the last sync.
            request.LinkLlidList = LinkLlidList;

            var result = request.TrySend(olt);

            if (result.IsSuccess) 
            {
                // Only the port is copied back; the local list is kept as sent because the
                // response is not read for it.
                OltEponPort = result.Response.OltEponPort;
            }

            return result; 
        }

        /// <summary>
        /// Synchronously deletes the value. An exception is thrown 
        /// if an error occurs
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to synchronously delete the value. 
        /// </summary>
        /// <returns>DeleteAssignedLinkLlidRequest.SendResult.IsSuccess is set to true if the values
        /// were set. In case of error or timeout, the call completes with false,
        /// and the properties in this class are not updated.</returns>
        public DeleteAssignedLinkLlidRequest.SendResult TryDelete()
        {
            var request = new DeleteAssignedLinkLlidRequest();
            request.OltEponPort = OltEponPort;
            // Deletes the entries currently in the local list; an empty list sends only the port.
            request.LinkLlidList = LinkLlidList;

            var result = request.TrySend(olt);

            if (result.IsSuccess) 
            {
                OltEponPort = result.Response.OltEponPort;
            }

            return result; 
        }
        
        #region ICloneable<AssignedLinkLlidUtil> Members

        /// <summary>
        /// Returns a new instance with identical property values.
        /// The OltCommunication property is copied.
        /// </summary>
        /// <returns>New identical instance.</returns> 
        public AssignedLinkLlidUtil Clone()
        {
            var result = new AssignedLinkLlidUtil(olt);
            // Port and list are cloned so the copy shares no mutable state with this instance,
            // while the connection object is shared.
            result.OltEponPort = OltEponPort.Clone();
            result.LinkLlidList = LinkLlidList.Clone();

            return result;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<AssignedLinkLlidUtil> Members
        
        /// <summary>
        /// Returns true if property values are logically identical to the other object.
        /// Does not compare to the OltCommunication property.
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        /// <returns>True if logically identical.</returns>
        public bool Equals(AssignedLinkLlidUtil other)
        {
            if (other == null) 
            {
                return false;
            }

            // The list is compared by its entries rather than by reference, so two separately
            // built lists with the same contents are equal.
            return OltEponPort.Equals(other.OltEponPort) && LinkLlidList.EntriesEqual(other.LinkLlidList);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs all properties in this object to the provided BinaryWriter.
        /// OltCommunication is not packed.
        /// </summary>
        /// <param name="writer">Destination for packed bytes.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            OltEponPort.Pack(writer);
            // Entries are written back to back with no count prefix; Unpack relies on the end of
            // the stream to find where the list stops.
            for(int ix = 0; ix < LinkLlidList.Count; ix++)
            {
                 LinkLlidList[ix].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks all properties in this object from the provided BinaryReader. The
        /// OltCommunication property is not changed.
        /// </summary>
        /// <param name="reader">Source for packed bytes.</param>
        /// <exception cref="MessageUnpackException">Unpacking failed.</exception>
        public override void Unpack(
            BinaryReader reader)
        {
            try
            {
                OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltEponPort");
            }
            
            try
            {
                // Cleared first so unpacking into a reused instance does not append to old
                // entries.
                LinkLlidList.Clear();

                // Reads entries until the stream is exhausted, so this must be the last field in
                // the buffer; trailing bytes that do not form a whole entry fail inside
                // LinkLlid.Unpack.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    LinkLlid item = new LinkLlid();
                    item.Unpack(reader);
                    LinkLlidList.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped; other exceptions from the list, such as
                // a bounds violation on Add, pass through unchanged.
                throw new MessageUnpackException("LinkLlidList", ex.FailurePath);
            }
        }

        #endregion
    }
}
