namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    
    ///<summary>These are the allowed MAC addresses that may connect to the OLT and link to the ONU.</summary>
    public class TelbezoOltAllowedLinksUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOltAllowedLinksUtil>
    {
        /// <summary>
        /// Stays null with the parameterless constructor until ReInitializeOltConnection is called.
        /// </summary>
        OltCommunication olt;

        #region Private fields

        BoundedList<MacAddress> linkMacs;
        #endregion Private fields

        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoOltAllowedLinksUtil(OltCommunication olt)
        {
            #region Default Constructor
            ReInitializeOltConnection(olt);

            // The list is created with default bounds, and the LinkMacs setter keeps these bounds
            // fixed for the life of the object.
            this.linkMacs = new BoundedList<MacAddress>();
            #endregion // Default Constructor
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoOltAllowedLinksUtil()
            : this(null)
        {
        }
        

        #endregion // Constructors and Destructor

        #region Public Properties

        /// <summary>
        /// Link MAC addresses
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
                #region Get
                return this.linkMacs;
                #endregion // Get
            }
            set
            {
                #region Set
                if (value == this.LinkMacs)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only lists with the same bounds are accepted, so the response list from TryGet
                // must be built with matching bounds.
                if (value.MinimumEntries != linkMacs.MinimumEntries ||
                    value.MaximumEntries != linkMacs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
                #endregion // Set
            }
        }

        #endregion Public Properties

        /// <summary>Re-initialize the OLT connection</summary>
       
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>Performs an olt action on the OLT, throwing an exception if the response does not return a success</summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>Performs an olt action on the OLT, returning a result containing request, response, and Success</summary>
        public GetTelbezoOltAllowedLinksRequest.SendResult TryGet()
        {
            GetTelbezoOltAllowedLinksRequest request = new GetTelbezoOltAllowedLinksRequest();


            GetTelbezoOltAllowedLinksRequest.SendResult sendMessageResponse = request.TrySend(this.olt);

            if (sendMessageResponse.IsSuccess)
            {
                
                // The response's list instance is kept rather than cloned.
                this.LinkMacs = sendMessageResponse.Response.LinkMacs;
                
            }

            return sendMessageResponse;
        }

        /// <summary>Performs an olt action on the OLT, throwing an exception if the response does not return a success</summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>Performs an olt action on the OLT, returning a result containing request, response, and Success</summary>
        public AddTelbezoOltAllowedLinksRequest.SendResult TryAdd()
        {
            AddTelbezoOltAllowedLinksRequest request = new AddTelbezoOltAllowedLinksRequest();
            // The add and delete requests get this object's own list instance, so changing
            // LinkMacs before the send finishes changes what is packed.
            request.LinkMacs = this.LinkMacs;

            AddTelbezoOltAllowedLinksRequest.SendResult sendMessageResponse = request.TrySend(this.olt);

            // Add and Delete do not refresh LinkMacs; call Get to read the resulting list.
            return sendMessageResponse;
        }

        /// <summary>Performs an olt action on the OLT, throwing an exception if the response does not return a success</summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>Performs an olt action on the OLT, returning a result containing request, response, and Success</summary>
        public DeleteTelbezoOltAllowedLinksRequest.SendResult TryDelete()
        {
            DeleteTelbezoOltAllowedLinksRequest request = new DeleteTelbezoOltAllowedLinksRequest();
            request.LinkMacs = this.LinkMacs;

            DeleteTelbezoOltAllowedLinksRequest.SendResult sendMessageResponse = request.TrySend(this.olt);

            return sendMessageResponse;
        }
        
        #region ICloneable Members

        /// <summary>
        /// Returns a copy of the query objecct
        /// </summary>
        public TelbezoOltAllowedLinksUtil Clone()
        {
            #region Copy Constructor
            TelbezoOltAllowedLinksUtil clone = new TelbezoOltAllowedLinksUtil(this.olt);
            clone.LinkMacs = this.LinkMacs.Clone();

            return clone;
            #endregion // Copy Constructor
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion // ICloneable Members

        #region IEquatable<TelbezoOltAllowedLinks>

        /// <summary>
        /// Determines whether this query is equal to another one.
        /// </summary>
        /// <param name="other">The query to compare to this.</param>
        public bool Equals(TelbezoOltAllowedLinksUtil other)
        {
            #region Equals Implementation
            if (other == null) { return false; }

            return LinkMacs.EntriesEqual(other.LinkMacs);

            #endregion // Equals Implementation

        }

        #endregion // IEquatable<TelbezoOltAllowedLinks>

        #region Pack/Unpack

        /// <summary>
        /// Packs this object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which to pack this object.</param>
        public override void Pack(BinaryWriter writer)
        {
            #region Pack Implementation

            // The MAC addresses are written back to back with no count in front of them.
            for (int i = 0; i < LinkMacs.Count; i++)
            {
                LinkMacs[i].Pack(writer);
            }

            #endregion // Pack Implementation
        }

        /// <summary>
        /// Unpacks this object from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader from which to unpack this object.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack Implementation

            #region Unpack System.Collections.ICollection LinkMacs

            try
            {
                LinkMacs.Clear();

                // Everything left in the stream is read as MAC entries, so a partial entry at the
                // end causes a failure.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress value = new MacAddress();
                    value.Unpack(reader);
                    LinkMacs.Add(value);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMacs");
            }

            #endregion // Unpack System.Collections.ICollection LinkMacs

            #endregion // Unpack Implementation
        }

        #endregion // Pack/Unpack
    }
}
