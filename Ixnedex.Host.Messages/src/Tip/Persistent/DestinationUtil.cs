using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Destination util
    /// </summary>
    public class DestinationUtil : PackableNotifyBase, ICloneable, IEquatable<DestinationUtil>
    {
        /// <summary>
        /// Held by reference only and may be null (the parameterless constructor passes null);
        /// TrySet and TryGet hand it straight to the request, so a connection must be supplied
        /// before sending.
        /// </summary>
        private OltCommunication olt;

        private UInt16 destId;
        private UInt16 domainId;
        private BoundedList<DestinationLink> links;
        private UInt16 usageCount;
        
        /// <summary>
        /// Create a new DestinationUtil, passing an OLT communications object.
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        public DestinationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            
            this.destId = 0x0000;
            this.domainId = 0x0000;
            // The bounds -1 and 8 are fixed here for the life of the object: the Links setter
            // rejects any list whose MinimumEntries or MaximumEntries differ, so a list built
            // elsewhere must carry the same bounds.
            this.links = new BoundedList<DestinationLink>(-1, 8);
            this.usageCount = 0x0000;
        }
        
        /// <summary>
        /// Create a new DestinationUtil without an OLT communications object.
        /// </summary>
        public DestinationUtil()
            : this(null)
        {
        }
        
        /// <summary>
        /// Destination Id
        /// </summary>
        public UInt16 DestId
        {
            get { return destId; }
            set
            {
                if (value == DestId) return;
                
                
                destId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestId"));
            }
        }
        
        /// <summary>
        /// ID of the destination's domain
        /// </summary>
        public UInt16 DomainId
        {
            get { return domainId; }
            set
            {
                if (value == DomainId) return;
                
                
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }
        
        /// <summary>
        /// Number of links in destination
        /// </summary>
        public byte LinksCount
        {
            // Narrowed to a byte for the wire; the list is built with a maximum of 8, so the cast
            // does not lose entries.
            get { return (byte)(Links.Count); }
        }
        
        /// <summary>
        /// Uplink list
        /// </summary>
        public BoundedList<DestinationLink> Links
        {
            get { return links; }
            set
            {
                // Assigning the current list again is a no-op and raises no change notification.
                if (ReferenceEquals(value, Links)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // Bounds must match the list created in the constructor, so the packed count byte
                // and the element limit stay consistent across replacements.
                if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                links = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Links"));
            }
        }
        
        /// <summary>
        /// Number of bundles associated with this destination
        /// </summary>
        public UInt16 UsageCount
        {
            get { return usageCount; }
            set
            {
                if (value == UsageCount) return;
                
                
                usageCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
            }
        }

        /// <summary>
        /// Replace the current OLT connection object. Provided to allow the working object
        /// to be persisted across connections.
        /// </summary>
        /// <param name="olt">OLT to send through</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Send a "Set Destination" message to the currently connected OLT.
        /// 
        /// If the current OltCommunication object has an ExceptionMode of either "ThrowAll" or
        /// "ThrowBasic", this will throw an exception if the message could not be sent.
        /// 
        /// If ExceptionMode is "LastResult", this may be inspected after this method.
        /// 
        /// If DestId was set in the request, this object's DestId field will also be
        /// updated.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send a "Set Destination" message to the currently connected OLT.
        /// 
        /// This method will not throw an exception if the message could not be sent, or if the
        /// message was not acknowledged. Instead, you will be given a SendResult type, which may
        /// be queried to find out more information on why the message failed. This result is identical
        /// to the SendResult member of the request instance.
        /// 
        /// If DestId was set in the request, this object's DestId field will also be
        /// updated.
        /// </summary>
        /// <returns>A SendResult that can be interrogated for further information.</returns>
        public SetDestinationRequest.SendResult TrySet()
        {
            SetDestinationRequest request = new SetDestinationRequest();
            request.DestId = this.DestId;
            request.DomainId = this.DomainId;
            // The request receives this object's list by reference, not a copy.
            request.Links = this.Links;
            
            SetDestinationRequest.SendResult result = request.TrySend(olt);
            
            // Only a successful send copies the echoed DestId back; on failure this object keeps
            // what it had.
            if (result.IsSuccess)
            {
            	this.DestId = result.Response.DestId;
            }
            
            return result;
        }
        
        /// <summary>
        /// Send a "Get Destination Request Parameters" message to the currently connected OLT.
        /// 
        /// If the current OltCommunication object has an ExceptionMode of either "ThrowAll" or
        /// "ThrowBasic", this will throw an exception if the message could not be sent.
        /// 
        /// If ExceptionMode is "LastResult", this may be inspected after this method.
        /// 
        /// If ResponseDestId was set in the response, this object's DestId field will also be
        /// updated.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send a "Get Destination Request Parameters" message to the currently connected OLT.
        /// 
        /// This method will not throw an exception if the message could not be sent, or if the
        /// message was not acknowledged. Instead, you will be given a SendResult type, which may
        /// be queried to find out more information on why the message failed. This result is identical
        /// to the SendResult member of the request instance.
        /// 
        /// If ResponseDestId was set in the response, this object's DestId field will also be
        /// updated.
        /// </summary>
        /// <returns>A SendResult that can be interrogated for further information.</returns>
        public GetDestinationRequest.SendResult TryGet()
        {
            GetDestinationRequest request = new GetDestinationRequest();
            request.DestId = this.DestId;
            
            GetDestinationRequest.SendResult result = request.TrySend(olt);
            
            if (result.IsSuccess)
            {
            	// All four fields are taken from the reply; Links is replaced by the response's
            	// list, which passes the setter only when its bounds match this object's.
            	this.DestId = result.Response.DestId;
            	this.DomainId = result.Response.DomainId;
            	this.Links = result.Response.Links;
            	this.UsageCount = result.Response.UsageCount;
            }
            
            return result;
        }
        
        /// <summary>
        /// Delegate to Clone()
        /// </summary>
        object ICloneable.Clone()
        {
        	return Clone();
        }
        
        /// <summary>
        /// Return a deep copy of this object.
        /// </summary>
        public DestinationUtil Clone()
        {
        	DestinationUtil clone = new DestinationUtil(olt);
        	clone.DestId = this.DestId;
        	clone.DomainId = this.DomainId;
        	// The list is cloned so the copy does not share entries with this object; the
        	// connection object, by contrast, is shared.
        	clone.Links = this.Links.Clone();
        	clone.UsageCount = this.UsageCount;

        	return clone;
        }
        
        
        #region IEquatable implementation
        /// <summary>
        /// Test for equality with other DestinationUtil objects (ignores CLI Context objects)
        /// </summary>
        /// <param name="other">Object to test against</param>
        /// <returns>True if equal (ignoring CLI context info)</returns>
        public bool Equals(DestinationUtil other)
        {
            if (other == null) return false;
            
            if (!this.DestId.Equals(other.DestId)) return false;
            if (!this.DomainId.Equals(other.DomainId)) return false;
            // Lists are compared entry by entry, not by reference; the connection object is not
            // compared at all.
            if (!this.Links.EntriesEqual(other.Links)) return false;
            if (!this.UsageCount.Equals(other.UsageCount)) return false;
            

            return true;
        }
        
        #endregion
        
        /// <summary>
        /// Packing function
        /// </summary>
        /// <param name="writer">BinaryWriter object to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is DestId (2 bytes), DomainId (2), a one-byte link count, each link, then
            // UsageCount (2); Unpack reads in this exact order.
            writer.Write(DestId);
            writer.Write(DomainId);
            // The count byte comes before the entries so Unpack knows how many links to read; e.g.
            // 3 links write 0x03 followed by three packed links.
            writer.Write(LinksCount);
            for (int i = 0; i < Links.Count; ++i)
            {
                Links[i].Pack(writer);
            }
            
            writer.Write(UsageCount);

        }
        
        /// <summary>
        /// Unpack function
        /// </summary>
        /// <param name="reader">BinaryReader object to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { DestId = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("DestId"); }
            
            try { DomainId = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("DomainId"); }
            
            // Read into a local first, since LinksCount is derived from the list and has no
            // setter.
            byte _LinksCount = 0;
            try { _LinksCount = reader.ReadByte(); }
            catch(Exception) { throw new MessageUnpackException("LinksCount"); }
            
            try
            {
                // Cleared so repeated unpacking into the same object does not append to old
                // entries.
                Links.Clear();
                // Reads exactly the announced number of entries; a count of 0 leaves the list
                // empty and goes straight to UsageCount.
                while (Links.Count < _LinksCount)
                {
                    DestinationLink newLinks = new DestinationLink();
                    newLinks.Unpack(reader);
                    Links.Add(newLinks);
                }
            }
            catch(MessageUnpackException e)
            {
                // The inner failure path is kept and prefixed with "Links" so the caller can see
                // which entry failed.
                throw new MessageUnpackException("Links", e.FailurePath);
            }
           
            
            try { UsageCount = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("UsageCount"); }
            

        }
        
        
    }
}
