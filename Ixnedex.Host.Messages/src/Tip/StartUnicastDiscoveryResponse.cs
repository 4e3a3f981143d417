/*
 * Carries the response half of message 535, which holds only the OLT EPON port label, and packs,
 * unpacks, compares and clones that label. After a successful send,
 * StartUnicastDiscoveryRequest.SendResult compares this port with the request's port.
 */
#pragma warning disable 109
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// This command Starts an unicast discovery process.
    /// </summary>
    public class StartUnicastDiscoveryResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<StartUnicastDiscoveryResponse>
    {
        private PortLabel oltEponPort;
        
        public StartUnicastDiscoveryResponse()
        {
            this.oltEponPort = new PortLabel();
        }

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel OltEponPort { get { return this.oltEponPort; }
            set {
                // Returns early on an equal value, so no PropertyChanged is raised; after that
                // check, null is refused.
                if (value == this.OltEponPort) return;
                if (value == null) throw new ArgumentNullException();
                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"OltEponPort"));
            }
        }
        
        ushort IMessagePart.MessageID { get { return 535; } }
        
        public bool Equals(StartUnicastDiscoveryResponse other)
        {
            if ((object)other == null) return false;
            if (this.OltEponPort.Equals(other.OltEponPort))
                return true;
            return false;
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing PortLabel in place; any exception becomes a
                // MessageUnpackException naming OltEponPort.
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"OltEponPort");
            }
        }
        
        public virtual int GetByteLength()
        {
            // Counts a fixed 8 bytes for the port, the same figure the request uses for the same
            // field.
            int retVal = 0;
            // OltEponPort
            retVal += 8;
            return retVal;
        }
        
        public StartUnicastDiscoveryResponse Clone()
        {
            StartUnicastDiscoveryResponse toReturn = new StartUnicastDiscoveryResponse();
            // Clones the label so the copy owns its own PortLabel instead of sharing it with this
            // response.
            toReturn.OltEponPort = this.OltEponPort.Clone();
            return toReturn;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
#region ReSharper warnings
// ReSharper disable RedundantNameQualifier
#endregion
