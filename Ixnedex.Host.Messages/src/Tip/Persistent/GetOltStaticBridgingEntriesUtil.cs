using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class for accessing the GetOltStaticBridgingEntries message
    /// </summary>
    public class GetOltStaticBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltStaticBridgingEntriesUtil>
    {
        /// <summary>
        /// Null until ReInitializeOltConnection or the constructor supplies a connection; TryGet
        /// passes it to the request as it stands.
        /// </summary>
        private OltCommunication olt;
        private MacAddress link;
        private BoundedList<MacAddress> staticMacs;
        #region Construction and initialization
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send and receive messages</param>
        public GetOltStaticBridgingEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            //Initalize all fields
            link = new MacAddress();
            staticMacs = new BoundedList<MacAddress>();
        }
        /// <summary>
        /// Empty Constructor; Call ReInitializeOltConnection to enable utility message calls
        /// </summary>
        public GetOltStaticBridgingEntriesUtil() : this(null) { }
        #endregion
        #region Public properties
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // An unchanged reference returns before the null check, so setting the same
                // instance raises no PropertyChanged event.
                if (value == Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        public ushort StaticMacsCount
        {
            get { return (ushort)StaticMacs.Count; }
        }
        public BoundedList<MacAddress> StaticMacs
        {
            get { return staticMacs; }
            set
            {
                if (value == StaticMacs) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must carry the same entry bounds as the current one, so the
                // limits set at construction hold for the life of this object.
                if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                staticMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
            }
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Will change the OltCommunication object that the utility message will use to send and receive messages
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send and receive messages</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        /// <summary>
        /// Gets the value for all fields in the message and throws exceptions if messages times out or fails
        /// </summary>
        public void Get()
        {
            //Throw Exception on on unsuccessful commands
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Gets the value for all fields in the utility message and returns the result in a SendRawMessageResponse object
        /// </summary>
        /// <returns></returns>
        public GetOltStaticBridgingEntriesRequest.SendResult TryGet()
        {
            //Create and send underlying messages
            GetOltStaticBridgingEntriesRequest request = new GetOltStaticBridgingEntriesRequest();
            request.Link = Link;
            GetOltStaticBridgingEntriesRequest.SendResult result = request.TrySend(olt);
            //Update locals if successful
            if (result.IsSuccess)
            {
                // Both fields go through their setters, so listeners see the reply's values and
                // the reply's list must have the same bounds as the current list.
                Link = result.Response.Link;
                // This takes the response's list instance rather than a copy, so later changes to
                // the response show up here as well.
                StaticMacs = result.Response.StaticMacs;
            }
            //Return underlying message
            return result;
        }
        #endregion
        #region ICloneable, IEquatable Implementation
        public GetOltStaticBridgingEntriesUtil Clone()
        {
            GetOltStaticBridgingEntriesUtil clone = new GetOltStaticBridgingEntriesUtil(this.olt);
            // Link and StaticMacs are cloned so the copy shares no mutable state with this object;
            // the connection itself is shared.
            clone.Link = this.Link.Clone();
            clone.StaticMacs = this.StaticMacs.Clone();
            return clone;
        }
        /// <summary>
        /// Implements ICloneable non-generic interface. Calls typesafe method.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetOltStaticBridgingEntriesUtil other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }

            // List contents are compared entry by entry; the connection takes no part in equality.
            return Link.Equals(other.Link)
                && StaticMacs.EntriesEqual(other.StaticMacs);
        }
        #endregion
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // The count is written as a 16-bit value ahead of the entries; a list of 70000 entries
            // would wrap to 4464 while all 70000 entries are still written.
            writer.Write(StaticMacsCount);
            for (int i = 0; i < StaticMacs.Count; i++)
            {
                StaticMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                // Each field gets its own unpack exception so a failure names the field that could
                // not be read.
                throw new MessageUnpackException("Link");
            }
            UInt16 staticMacsCount = 0;
            try
            {
                staticMacsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StaticMacsCount");
            }
            try
            {
                // The list is emptied first, so a failed read leaves it partly filled and does not
                // append to the old contents.
                StaticMacs.Clear();
                // The loop runs exactly the number of times given by the count prefix; a count of
                // zero leaves the list empty.
                while (StaticMacs.Count < staticMacsCount)
                {
                    MacAddress value = new MacAddress();
                    value.Unpack(reader);
                    StaticMacs.Add(value);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StaticMacs");
            }
        }
    }
}
