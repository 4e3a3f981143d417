using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps the last values fetched from the unit for one port, and can send the query again
    /// through the stored connection.
    /// </summary>
    public class GetListOfBlockedLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfBlockedLinksUtil>
    {
        private OltCommunication olt;

        private PortLabel port;
        private BoundedList<MacAddress> linkMacs;

        /// <summary>
        /// The connection may be null here; sending will then go through a null connection until
        /// ReInitializeOltConnection is called.
        /// </summary>
        public GetListOfBlockedLinksUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            this.port = new PortLabel();
            this.linkMacs = new BoundedList<MacAddress>();
        }

        public GetListOfBlockedLinksUtil() : this(null) { }


        public PortLabel Port
    {
        get
        {
            return port;
        }
        set
        {
            // An unchanged value returns before the null check, so PropertyChanged fires only on a
            // real change.
            if(value == this.Port)
                return;
            if(value == null)
                throw new ArgumentNullException();
            port = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
        }
    }
        public BoundedList<MacAddress> LinkMacs
    {
        get
        {
            return linkMacs;
        }
        set
        {
            if(value == this.LinkMacs)
                return;
            if(value == null)
                throw new ArgumentNullException();
            // A replacement list must keep the same entry bounds as the current one, so limits set
            // at construction cannot be widened by assignment.
            if(value.MinimumEntries != linkMacs.MinimumEntries
                || value.MaximumEntries != this.linkMacs.MaximumEntries)
                throw new ArgumentException("MinimumEntries and " +
                    "MaximumEntries must match current value");
            linkMacs = value;
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMacs"));
        }
    }
    
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        
        /// <summary>
        /// Request that the utility take on the values returned by the OLT
        /// </summary>
        public void Get()
        {
            // TryGet reports failures in its result, and this call turns them into exceptions.
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Request that the utility take on the values returned by the OLT
        /// </summary>
        /// <returns>The result of sending the message</returns>
        public GetListOfBlockedLinksRequest.SendResult TryGet()
        {
            GetListOfBlockedLinksRequest request = new GetListOfBlockedLinksRequest();
            // The request is built from this object's port, so Port must be set before fetching.
            request.Port = this.Port;
            
             
            
            GetListOfBlockedLinksRequest.SendResult result = request.TrySend(olt);
            // On failure the stored port and list stay as they were.
            if(result.IsSuccess)
            {
                this.Port = result.Response.Port;
                // The response list is taken over directly rather than copied, so later changes to
                // the response are shared with this object.
                this.LinkMacs = result.Response.LinkMacs;
            }

            return result;
        }

        /// <summary>
        /// Perform a deep copy of this object
        /// </summary>
        /// <returns>The copy, which is fully independent from this object</returns>
        public GetListOfBlockedLinksUtil Clone()
        {
            GetListOfBlockedLinksUtil copy = new GetListOfBlockedLinksUtil(this.olt);

            // Both fields are cloned so the copy shares no mutable state; the connection itself is
            // shared.
            copy.Port = this.Port.Clone();
            copy.LinkMacs = this.LinkMacs.Clone();

            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines whether another object has the same field values as this one
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>Whether or not the objects are equal</returns>
        public bool Equals(GetListOfBlockedLinksUtil other)
        {
            if(other == null)
                return false;
            // Lists are compared entry by entry, not by reference. The connection plays no part in
            // equality.
            return this.Port.Equals(other.Port)
                && this.LinkMacs.EntriesEqual(other.LinkMacs);
        }
        
        /// <summary>
        /// Serialize this object into a binary stream
        /// </summary>
        /// <param name="writer">The writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            // No count is written ahead of the addresses, so the reader must rely on where the
            // stream ends.
            for(int i = 0; i < LinkMacs.Count; i++)
            {
                this.LinkMacs[i].Pack(writer);
            }
        }
        
        /// <summary>
        /// Deserialize from a binary stream
        /// </summary>
        /// <param name="reader">The reader containing the binary data</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // The list is cleared first so that unpacking replaces its contents instead of
                // appending to them.
                this.LinkMacs.Clear();
                // Addresses are read until the stream runs out, so this field has to come last and
                // the stream must end where the message ends. A trailing partial address makes the
                // read fail and is reported against LinkMacs.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress item = new MacAddress();
                    item.Unpack(reader);
                    this.LinkMacs.Add(item);
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }
    }
}
