using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Holds a port and its allowed link MACs, and exchanges them with the OLT through the Get, Add
    /// and Delete allowed-link requests.
    /// </summary>
    public class AllowedLinksUtil
        : PackableNotifyBase, ICloneable, IEquatable<AllowedLinksUtil>
    {
        #region NonGeneratedMembersOne
        
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// The connection may be null. Here it is only stored, so a null connection shows up only
        /// when a request is sent.
        /// </summary>
        public AllowedLinksUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            
            this.eponPort = new Utilities.PortLabel();
            this.linkMacs = new BoundedList<Utilities.MacAddress>();
        }
        
        public AllowedLinksUtil()
            : this(null)
        {
        }
        
        #endregion

        private Utilities.PortLabel eponPort;
        public Utilities.PortLabel EponPort
        {
            get { return this.eponPort; }
            set
            {
                // Uses == rather than ReferenceEquals, so the result depends on how PortLabel
                // defines ==. When the value is treated as equal, nothing changes and no change
                // event is raised.
                if (value == this.EponPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.eponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        private BoundedList<Utilities.MacAddress> linkMacs;
        public BoundedList<Utilities.MacAddress> LinkMacs
        {
            get { return this.linkMacs; }
            set
            {
                if (object.ReferenceEquals(value, this.LinkMacs)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must keep the same entry bounds as the current one. This
                // stops a swap from quietly widening or narrowing the allowed count.
                if ((value.MinimumEntries != this.linkMacs.MinimumEntries)
                  ||(value.MaximumEntries != this.linkMacs.MaximumEntries))
                { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                this.linkMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        #region ManualMembers

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }
        
        // Send the Get Allowed Links Request to the OLT, throws exception if it fails
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        // Send the Get Allowed Links Request to the OLT
        // The utility automatically gets its data back from the response message if the operation was successful
        public GetAllowedLinksRequest.SendResult TryGet()
        {
            GetAllowedLinksRequest request = new GetAllowedLinksRequest();
            request.EponPort = this.EponPort;

            // Fields are copied back only on success. A failed send leaves this object unchanged.
            GetAllowedLinksRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.EponPort = result.Response.EponPort;
                // This goes through the LinkMacs setter, so the reply list must have the same
                // Minimum and Maximum entry bounds, or the setter throws ArgumentException.
                this.LinkMacs = result.Response.LinkMacs;
            }
            return result;
        }

        // Send the Add Allowed Link Request to the OLT, throws exception if it fails
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        // Send the Add Allowed Link Request to the OLT
        // The utility automatically gets its data back from the response message if the operation was successful
        public AddAllowedLinkRequest.SendResult TryAdd()
        {
            AddAllowedLinkRequest request = new AddAllowedLinkRequest();
            request.EponPort = this.EponPort;
            // The request shares this object's list instance rather than a copy.
            request.LinkMacs = this.LinkMacs;

            AddAllowedLinkRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Add and Delete replies carry only the port, so LinkMacs is left as it was sent.
                this.EponPort = result.Response.EponPort;
            }
            return result;
        }

        // Send the Delete Allowed Link Request to the OLT, throws exception if it fails
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        // Send the Delete Allowed Link Request to the OLT
        // The utility automatically gets its data back from the response message if the operation was successful
        public DeleteAllowedLinkRequest.SendResult TryDelete()
        {
            DeleteAllowedLinkRequest request = new DeleteAllowedLinkRequest();
            request.EponPort = this.EponPort;
            request.LinkMacs = this.LinkMacs;

            DeleteAllowedLinkRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.EponPort = result.Response.EponPort;
            }
            return result;
        }

        public AllowedLinksUtil Clone()
        {
            // The copy keeps the same connection, but the port and the list are cloned so that
            // later edits do not leak between the two objects.
            AllowedLinksUtil result = new AllowedLinksUtil(this.olt);
            result.EponPort = this.EponPort.Clone();
            result.LinkMacs = this.LinkMacs.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region EqualsMembers
        
        public bool Equals(AllowedLinksUtil other)
        {
            if (other == null) { return false; }
            // The lists are compared by their entries, not by reference.
            return
                   (this.EponPort.Equals(other.EponPort))
                 && ((this.LinkMacs.EntriesEqual(other.LinkMacs)))
                ;
        }
        
        #endregion
        #region PackMembers
        
        public override void Pack(BinaryWriter writer)
        {
            this.EponPort.Pack(writer);
            // No count is written. The MACs follow the port directly, so the reader can only tell
            // the list length from the stream length.
            for(int c = 0;c < this.LinkMacs.Count;++c)
            {
                this.LinkMacs[c].Pack(writer);
            }
        }
        
        #endregion
        #region UnpackMembers
        
        public override void Unpack(BinaryReader reader)
        {
            try { this.EponPort.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("EponPort"); }
            try 
            {
                // Clears the list first so entries from an earlier unpack do not pile up.
                this.LinkMacs.Clear();
                // Reads MACs until the stream ends. This assumes the stream holds exactly this
                // message, because any trailing bytes would be read as more MACs.
                while (reader.BaseStream.Position < reader.BaseStream.Length) 
                {
                    Utilities.MacAddress tmp = new Utilities.MacAddress();
                    tmp.Unpack(reader);
                    this.LinkMacs.Add(tmp);
                }
            }
            catch (Exception) { throw new MessageUnpackException("LinkMacs"); }
        }
        
        #endregion
    }
}
