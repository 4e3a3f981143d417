namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using System.Linq;

    /// <summary>
    /// Persistent util version of the ClearAllDynamicEntriesForLinkMessage
    /// message. Request message &apos;ClearAllDynamicEntriesForLink_Request&apos; in
    /// the message family &apos;ClearAllDynamicEntriesForLink&apos;. The request
    /// message should tell the utility the ONU whose dynamic entries should be
    /// cleared. &apos;&apos;
    /// </summary>
    public class ClearAllDynamicEntriesForLinkUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllDynamicEntriesForLinkUtil>
    {
        private OltCommunication olt;
        
        private LogLink link;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllDynamicEntriesForLinkUtil"/> class.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        public ClearAllDynamicEntriesForLinkUtil(OltCommunication olt)
        {
            // A null connection is stored as-is; sending fails only when attempted.
            this.ReInitializeOltConnection(olt);
            // Link starts non-null so Clone, Equals and Pack can use it directly.
            link = new LogLink();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllDynamicEntriesForLinkUtil"/> class.
        /// </summary>    
        public ClearAllDynamicEntriesForLinkUtil() : 
                this(null)
        {
        }
        
        /// <summary>
        /// Gets or sets the The parameter value (logical location of the link)
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Throws exception if a null value is specified</exception>
        public LogLink Link
        {
            get
            {
                return link;
            }
            set
            {
                // An equal value returns early, so no change notification is raised for a no-op
                // assignment.
                if ((value == Link)) 
                {
                    return;
                }
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// Changes the current OLT connection to the new OLT connection.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Sends the message contained in this utility.
        /// </summary>
        /// <exception cref="OltNotConnectedException">The send action failed because we were not connected to the olt</exception>
        /// <exception cref="RequestTimedOutException">The send action failed because there was no response in time</exception>
        /// <exception cref="FlowControlTimedOutException">The send action failed because there was flow control being applied to the messages being sent</exception>
        /// <exception cref="ErrorResponseException">The OLT responded with an error</exception>
        public void Send()
        {
            // Any error in the result is thrown only after TrySend has finished.
            this.TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Attempts to send the message contained in this utility.
        /// </summary>
        /// <returns>The operation&apos;s result</returns>
        /// <exception cref="FlowControlTimedOutException">Couldn&apos;t send the message because of flow control contention</exception>
        public ClearAllDynamicEntriesForLinkRequest.SendResult TrySend()
        {
            ClearAllDynamicEntriesForLinkRequest request = new ClearAllDynamicEntriesForLinkRequest();
            // The request gets this util's Link object by reference, not a copy.
            request.Link = this.Link;
            ClearAllDynamicEntriesForLinkRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // SendResult has already checked that this Link equals the request's, so the
                // assignment usually changes nothing and raises no notification.
                this.Link = result.Response.Link;
            }
            return result;
        }
        
        /// <summary>
        /// Clones this instance. The connection to the olt will <b>not</b>
        /// be transferred to the new instance!!! You need to set the
        /// connection to the OLT again to be able to send requests in the new
        /// instance.
        /// </summary>
        /// <returns>A clone of this instance </returns>
        public  ClearAllDynamicEntriesForLinkUtil Clone()
        {
            // The clone reuses this util's connection even though the summary says otherwise.
            ClearAllDynamicEntriesForLinkUtil newInstance = new ClearAllDynamicEntriesForLinkUtil(this.olt);
            // Link is cloned so the two utils do not share one mutable Link.
            newInstance.Link = this.Link.Clone();
            return newInstance;
        }
        
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Determines if this instance describes the same state as the other
        /// instance
        /// </summary>
        /// <param name="other">The other instance </param>
        /// <returns>True if both instances represent the same state</returns>
        public bool Equals(ClearAllDynamicEntriesForLinkUtil other)
        {
            if ((other == null)) 
            {
                return false;
            }
            // The connection is ignored; only Link decides equality.
            return (this.Link.Equals(other.Link));
        }
        
        /// <summary>
        /// Packs the fields into the format defined by the message definition.
        /// This packs the contents of this instance. Strings cannot be null in
        /// this object when packing!
        /// </summary>
        /// <param name="writer">The destination writer </param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs the same bytes as ClearAllDynamicEntriesForLinkRequest, just the Link.
            this.Link.Pack(writer);
        }
        
        /// <summary>
        /// Populates the fields from the unpacked buffer using the message
        /// definition. This unpacks into the current instance. Publishing new
        /// values from null instances of time span will have no effect.
        /// </summary>
        /// <param name="reader">The source reader </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing Link object in place.
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
    }
}
