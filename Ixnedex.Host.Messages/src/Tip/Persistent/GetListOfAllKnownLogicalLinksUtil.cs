using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class for accessing the GetListOfAllKnownLogicalLinks message
    /// </summary>
    public class GetListOfAllKnownLogicalLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfAllKnownLogicalLinksUtil>
    {
        /// <summary>
        /// Null until ReInitializeOltConnection or the constructor supplies a connection.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<MacAddress> linkMacs;
        #region Construction and initialization
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">OltCommunication object that will be used to send and receive messages</param>
        public GetListOfAllKnownLogicalLinksUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            //Initalize all fields
            linkMacs = new BoundedList<MacAddress>();
        }
        /// <summary>
        /// Empty Constructor; Call ReInitializeOltConnection to enable utility message calls
        /// </summary>
        public GetListOfAllKnownLogicalLinksUtil() : this(null) { }
        #endregion
        #region Public properties
        public BoundedList<MacAddress> LinkMacs
        {
            get { return linkMacs; }
            set
            {
                if (value == LinkMacs) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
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
        public GetListOfAllKnownLogicalLinksRequest.SendResult TryGet()
        {
            //Create and send underlying messages
            GetListOfAllKnownLogicalLinksRequest request = new GetListOfAllKnownLogicalLinksRequest();
            GetListOfAllKnownLogicalLinksRequest.SendResult result = request.TrySend(olt);
            //Update locals if successful
            if (result.IsSuccess)
            {
                // This keeps the response's list instance, and it only succeeds while the response
                // list has the same bounds as this object's list.
                LinkMacs = result.Response.LinkMacs;
            }
            //Return underlying message
            return result;
        }
        #endregion
        #region ICloneable, IEquatable Implementation
        public GetListOfAllKnownLogicalLinksUtil Clone()
        {
            // The clone reuses the same connection but gets its own copy of the list.
            GetListOfAllKnownLogicalLinksUtil clone = new GetListOfAllKnownLogicalLinksUtil(this.olt);
            clone.LinkMacs = this.LinkMacs.Clone();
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

        public bool Equals(GetListOfAllKnownLogicalLinksUtil other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }

            return LinkMacs.EntriesEqual(other.LinkMacs);
        }
        #endregion
        public override void Pack(BinaryWriter writer)
        {
            // The encoding matches the response's layout: 6-byte entries with no count prefix.
            for (int i = 0; i < LinkMacs.Count; i++)
            {
                LinkMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                LinkMacs.Clear();
                // The read continues to the end of the stream, so the reader must be positioned on
                // this payload alone.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress tmp = new MacAddress();
                    tmp.Unpack(reader);
                    LinkMacs.Add(tmp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }
    }
}
