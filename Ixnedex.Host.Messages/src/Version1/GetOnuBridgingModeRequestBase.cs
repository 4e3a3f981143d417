namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using System.Linq;
    using System.IO;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    
    /// <summary>
    /// Onu bridging mode
    /// </summary>
    public partial class GetOnuBridgingModeRequestBase : PackableNotifyBase, IEquatable<GetOnuBridgingModeRequestBase>
    {
        private PortLabel port;

        /// <summary>
        /// Create a new instance of GetOnuBridgingModeRequestBase and populate with default values
        /// </summary>
        public GetOnuBridgingModeRequestBase()
        {
            // A default empty label, so Port is never null and Pack always has a port to write.
            this.port = new PortLabel();
        }
        
        /// <summary>
        /// Create a new instance of GetOnuBridgingModeRequestBase and populate with the provided values
        /// </summary>
        public GetOnuBridgingModeRequestBase(PortLabel port) : this()
        {
            // Set through the property so a null port throws ArgumentNullException.
            this.Port = port;
        }
        
        /// <summary>
        /// Port
        /// </summary>
        public PortLabel Port
        {
            get { return this.port; }
            // The shortcut is by reference; an equal but separate label is still stored and raises
            // the event.
            set
            {
                 // Only fire event if the value actually changed (or we want to stop loopback)
                 if (object.ReferenceEquals(value, this.Port)) return;
                 
                 // Could be a bug from the consuming code
                 if (value == null) throw new ArgumentNullException();
                 
                 this.port = value;
                 
                 OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// IEquatable implementation
        /// </summary>
        public bool Equals(GetOnuBridgingModeRequestBase other)
        {
            if (other == null) return false;
            
            return 
                this.Port.Equals(other.Port);
        }
        
        /// <summary>
        /// Serializes this object (and all sub-objects) to the target byte array.
        /// Max message size is 9 bytes
        /// </summary>
         public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
        }
        
        /// <summary>
        /// Populate this object (and all sub-objects) from the target byte array
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failure inside the port is rethrown with "Port" on its failure path.
                this.Port.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Port", ex.FailurePath);
            }
            
            
        }
        
        /// <summary>
        /// Return how many bytes the pack operation would serialize this instance into
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            
            // The port is counted as a fixed 8 bytes, the only field here.
            result = result + 8; // Port
            
            return result;
        }
    }
}
