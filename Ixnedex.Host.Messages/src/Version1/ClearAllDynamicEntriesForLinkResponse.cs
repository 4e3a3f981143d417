namespace Ixnedex.Host.Messages.Version1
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
    /// Response message &apos;ClearAllDynamicEntriesForLink_Response&apos; in the message family &apos;ClearAllDynamicEntriesForLink&apos;. The
    /// response of a ClearAllDynamicEntriesForLinkRequest. On success, the source
    /// link should respond with the same link given in the request. ''
    /// </summary>
    public class ClearAllDynamicEntriesForLinkResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearAllDynamicEntriesForLinkResponse>
    {
        private LogLink link;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ClearAllDynamicEntriesForLinkResponse"/> class.
        /// </summary>
        public ClearAllDynamicEntriesForLinkResponse() : 
                base()
        {
            // Starts non-null so Unpack can fill the existing Link in place.
            link = new LogLink();
        }
        
        /// <summary>
        /// Gets or sets the The response link value (logical location of the
        /// link)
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
        
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the request's ID so this response is paired with it.
                return 319;
            }
        }
        
        /// <summary>
        /// Determines if this instance describes the same state as the other
        /// instance
        /// </summary>
        /// <param name="other">The other instance </param>
        /// <returns>True of both instances represent the same state</returns>
        public bool Equals(ClearAllDynamicEntriesForLinkResponse other)
        {
            if ((other == null)) 
            {
                return false;
            }
            // Equality rests on Link alone, the only field.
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
            // The layout is identical to the request, Link only.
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
                // Unpacks in place; only MessageUnpackException is wrapped, with "Link" prefixed
                // onto its failure path.
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
        }
        
        /// <summary>
        /// Not used by most messages outside of serial connections. Returns
        /// the packed length of this message
        /// </summary>
        /// <returns>10</returns>
        public virtual int GetByteLength()
        {
            // Fixed size, the same as the request: 0 + 10 = 10 bytes.
            int result = 0;
            result = (result + 10);
            return result;
        }
        
        /// <summary>
        /// Clones this instance.   This performs a deep copy of this instance.
        /// </summary>
        /// <returns>A clone of this instance </returns>
        public  ClearAllDynamicEntriesForLinkResponse Clone()
        {
            // Deep copy of the single Link field.
            ClearAllDynamicEntriesForLinkResponse newInstance = new ClearAllDynamicEntriesForLinkResponse();
            newInstance.Link = this.Link.Clone();
            return newInstance;
        }
        
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
