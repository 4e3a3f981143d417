using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Bindable holder for one link cross-connect that sends add, delete and get requests to the
    /// connection it was given.
    /// </summary>
    public class LinkCrossConnectUtil : PackableNotifyBase, ICloneable, IEquatable<LinkCrossConnectUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        
        private LogLink targetLink;
        private LogLink crossConnected;
        
        /// <summary>
        /// Starts true so that a newly built object packs and sends CrossConnected as if a reply
        /// had set it.
        /// </summary>
        private Boolean hasCrossConnected = true;
        
        #region Utilty Constructors
        /// <summary>
        /// Primary constructor
        /// </summary>
        public LinkCrossConnectUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection may be null, as with the parameterless constructor; it must be set
            // before any send.
            ReInitializeOltConnection(olt);

            targetLink = new LogLink();
            crossConnected = new LogLink();
        }

        /// <summary>
        /// Empty constructor.  Mandatory for databinding, sucks for actual use.
        /// </summary>
        public LinkCrossConnectUtil()
            : this(null)
        {}

        #endregion
        
        #region Properties
        
        /// <summary>
        /// This should be set to clear all cross connects to and from this link.
        /// </summary>
        public LogLink TargetLink
        {
            get { return targetLink; }
            set
            {
                // Assigning the same reference does nothing and raises no change event.
                if(value == TargetLink) return;

                // Null is rejected so that Pack, Clone and Equals can call members on the link.
                if(value == null) throw new ArgumentNullException();
                
                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
            }
        }
        
        /// <summary>
        /// Link to cross connect to
        /// </summary>
        public LogLink CrossConnected
        {
            get { return crossConnected; }
            set
            {
                if(value == CrossConnected) return;

                if(value == null) throw new ArgumentNullException();
                
                crossConnected = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CrossConnected"));
            }
        }
        
        /// <summary>
        /// Indicates if the CrossConnected field has been set.  This is true after receiving responses from the OLT.
        /// Hence, the utilty sets this field to true by default, as if it received an OLT response
        /// </summary>
        public Boolean HasCrossConnected
        {
            get { return hasCrossConnected; }
            // Unlike the link properties, this setter raises no change notification.
            set { hasCrossConnected = value; }
        }
        
        #endregion
        
        #region Main Methods

        /// <summary>
        /// Re-point this object to send future requests to a different OLT.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Send an AddLinkCrossConnectRequest request, throwing an exception in case of failure.
        /// </summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send an AddLinkCrossConnectRequest request, wrapping the response in a SendResult object.
        /// </summary>
        /// <returns>A SendResult object combining the Request, Response and all call metadata.</returns>
        public AddLinkCrossConnectRequest.SendResult TryAdd()
        {
            var request = new AddLinkCrossConnectRequest();
            // The util's own link objects are passed, not copies, so the request and this object
            // share them.
            request.TargetLink = TargetLink;
            request.CrossConnected = CrossConnected;
            request.HasCrossConnected = HasCrossConnected;
            
            var result = request.TrySend(olt);
            
            if(result.IsSuccess)
            {
                var response = result.Response;
                // Takes the echoed link from the reply; SendResult has already made sure it equals
                // the sent one.
                TargetLink = response.TargetLink;
            }
            
            return result;
        }
        
        /// <summary>
        /// Send an DeleteLinkCrossConnectRequest request, throwing an exception in case of failure.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send an DeleteLinkCrossConnectRequest request, wrapping the response in a SendResult object.
        /// </summary>
        /// <returns>A SendResult object combining the Request, Response and all call metadata.</returns>
        public DeleteLinkCrossConnectRequest.SendResult TryDelete()
        {
            var request = new DeleteLinkCrossConnectRequest();
            request.TargetLink = TargetLink;
            request.CrossConnected = CrossConnected;
            // The flag is carried over so the delete request includes or omits CrossConnected the
            // same way an add would.
            request.HasCrossConnected = HasCrossConnected;
            
            var result = request.TrySend(olt);
            
            if(result.IsSuccess)
            {
                var response = result.Response;
                TargetLink = response.TargetLink;
            }
            
            return result;
        }
        
        /// <summary>
        /// Send an GetLinkCrossConnectRequest request, throwing an exception in case of failure.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Send an GetLinkCrossConnectRequest request, wrapping the response in a SendResult object.
        /// </summary>
        /// <returns>A SendResult object combining the Request, Response and all call metadata.</returns>
        public GetLinkCrossConnectRequest.SendResult TryGet()
        {
            var request = new GetLinkCrossConnectRequest();
            // A get request sends only the link to be queried; the reply fills in the other
            // fields.
            request.TargetLink = TargetLink;
            
            var result = request.TrySend(olt);
            
            if(result.IsSuccess)
            {
                var response = result.Response;
                TargetLink = response.TargetLink;
                CrossConnected = response.CrossConnected;
                // The presence flag comes from the reply, so a link with no cross-connect leaves
                // HasCrossConnected false.
                HasCrossConnected = response.HasCrossConnected;
            }
            
            return result;
        }
        
        /// <summary>
        /// Clones this util instance, returning a deep copy
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public LinkCrossConnectUtil Clone()
        {
            // The copy shares the same connection object; only the link values are deep-copied.
            var theCopy = new LinkCrossConnectUtil(olt);
            
            theCopy.TargetLink = TargetLink.Clone();
            theCopy.CrossConnected = CrossConnected.Clone();
            theCopy.HasCrossConnected = HasCrossConnected;
            
            return theCopy;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Tests equality of two LinkCrossConnectUtil instances
        /// </summary>
        /// <param name="other">The instance to compare to</param>
        /// <returns>Whether the other instance is equal or not</returns>
        public Boolean Equals(LinkCrossConnectUtil other)
        {
            if(ReferenceEquals(other, null)) return false;

            return TargetLink.Equals(other.TargetLink)
                && CrossConnected.Equals(other.CrossConnected)
                && HasCrossConnected == other.HasCrossConnected;
        }
        
        /// <summary>
        /// Pack the content of the struct into the provided stream.
        /// </summary>
        /// <param name="writer">Where the buffer is written to.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetLink.Pack(writer);
            // CrossConnected is written only when flagged, so the packed length depends on
            // HasCrossConnected.
            if(HasCrossConnected) CrossConnected.Pack(writer);
        }

        /// <summary>
        /// Unpack the content of the struct from a provided buffer.
        /// </summary>
        /// <param name="reader">Where the buffer is read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetLink.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                // Failures are rethrown with the field name so the failure path shows which field
                // broke.
                throw new MessageUnpackException("TargetLink", e.FailurePath);
            }
            try
            {
                // Presence is taken from the bytes left: CrossConnected is read only if at least
                // 10 bytes remain after TargetLink. With 9 left it is skipped and the flag is
                // cleared.
                hasCrossConnected = reader.BaseStream.Length - reader.BaseStream.Position >= 10;
                if(HasCrossConnected) CrossConnected.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("CrossConnected", e.FailurePath);
            }
        }
        
        #endregion
    }
}
