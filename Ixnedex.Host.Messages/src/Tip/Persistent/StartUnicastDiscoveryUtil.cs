#pragma warning disable 109
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using Utilities;
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    
    /// <summary>
    /// This command Starts an unicast discovery process.
    /// </summary>
    public class StartUnicastDiscoveryUtil : PackableNotifyBase, ICloneable, IEquatable<StartUnicastDiscoveryUtil>
    {
        /// <summary>
        /// May be null, since the parameterless constructor passes null. It must be set with
        /// ReInitializeOltConnection before TrySend is used.
        /// </summary>
        private OltCommunication olt;
        private PortLabel oltEponPort;
        private byte iterationCount;
        private ushort iterationDelay;
        private uint discoveryWindowSize;
        private ushort initialDelay;
        
        public StartUnicastDiscoveryUtil(OltCommunication olt)
        {
            // Only stores the reference; no connection is opened here.
            this.ReInitializeOltConnection(olt);
            this.oltEponPort = new PortLabel();
            this.iterationCount = 0;
            this.iterationDelay = 0;
            this.discoveryWindowSize = 0;
            this.initialDelay = 0;
        }
        
        /// <summary>
        /// Leaves the connection unset, so TrySend would pass null to request.TrySend.
        /// </summary>
        public StartUnicastDiscoveryUtil() : 
                this(null)
        {
        }

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel OltEponPort { get { return this.oltEponPort; }
            set {
                if (value == this.OltEponPort) return;
                if (value == null) throw new ArgumentNullException();
                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"OltEponPort"));
            }
        }

        /// <summary>
        /// Number of iterations for the entire list of Link Macs
        /// </summary>
        public byte IterationCount { get { return this.iterationCount; }
            set {
                if (value == this.IterationCount) return;
                this.iterationCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"IterationCount"));
            }
        }

        /// <summary>
        /// Delay between each iteration in ms
        /// </summary>
        public ushort IterationDelay { get { return this.iterationDelay; }
            set {
                if (value == this.IterationDelay) return;
                this.iterationDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"IterationDelay"));
            }
        }

        /// <summary>
        /// Discovery window size in bytes
        /// </summary>
        public uint DiscoveryWindowSize { get { return this.discoveryWindowSize; }
            set {
                if (value == this.DiscoveryWindowSize) return;
                this.discoveryWindowSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"DiscoveryWindowSize"));
            }
        }

        /// <summary>
        /// Delay before starting unicast discovery in ms
        /// </summary>
        public ushort InitialDelay { get { return this.initialDelay; }
            set {
                if (value == this.InitialDelay) return;
                this.initialDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"InitialDelay"));
            }
        }
        
        /// <summary>
        /// Changes the olt that will be used to send messages
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Sends a request to the OLT, where the id values in this object get
        /// sent with the request, and the entire response (including additional
        /// values) is written to this objects value fields. Throws if there are
        /// any problems.
        /// </summary>
        public void Send()
        {
            // Throws only after the port has already been copied back from a successful reply.
            this.TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Sends a request to the OLT, where the id values in this object get
        /// sent with the request, and the entire response (including additional
        /// values) is written to this objects value fields. Also, returns the
        /// result of the call.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult TrySend()
        {
            StartUnicastDiscoveryRequest request = new StartUnicastDiscoveryRequest();
            // The same PortLabel instance is shared with the request, not a copy, so changes to
            // one are seen through the other.
            request.OltEponPort = this.OltEponPort;
            request.IterationCount = this.IterationCount;
            request.IterationDelay = this.IterationDelay;
            request.DiscoveryWindowSize = this.DiscoveryWindowSize;
            request.InitialDelay = this.InitialDelay;
            StartUnicastDiscoveryRequest.SendResult result = request.TrySend(olt);
            // The port is written back only on success. The other values are not part of the
            // response and stay as they were set.
            if (result.IsSuccess) {
                this.OltEponPort = result.Response.OltEponPort;
            }
            return result;
        }
        
        public StartUnicastDiscoveryUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of the port label.
            StartUnicastDiscoveryUtil toReturn = new StartUnicastDiscoveryUtil(olt);
            toReturn.OltEponPort = this.OltEponPort.Clone();
            toReturn.IterationCount = this.IterationCount;
            toReturn.IterationDelay = this.IterationDelay;
            toReturn.DiscoveryWindowSize = this.DiscoveryWindowSize;
            toReturn.InitialDelay = this.InitialDelay;
            return toReturn;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// The connection is left out, so two helpers bound to different connections can still
        /// compare equal.
        /// </summary>
        public bool Equals(StartUnicastDiscoveryUtil other)
        {
            if ((object)other == null) return false;
            if (this.OltEponPort.Equals(other.OltEponPort))
            if (this.IterationCount.Equals(other.IterationCount))
            if (this.IterationDelay.Equals(other.IterationDelay))
            if (this.DiscoveryWindowSize.Equals(other.DiscoveryWindowSize))
            if (this.InitialDelay.Equals(other.InitialDelay))
                return true;
            return false;
        }
        
        /// <summary>
        /// Same 17-byte layout and field order as StartUnicastDiscoveryRequest.Pack; the two must
        /// change together.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
            writer.Write(this.IterationCount);
            writer.Write(this.IterationDelay);
            writer.Write(this.DiscoveryWindowSize);
            writer.Write(this.InitialDelay);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"OltEponPort");
            }
            try
            {
                this.IterationCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"IterationCount");
            }
            try
            {
                this.IterationDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"IterationDelay");
            }
            try
            {
                this.DiscoveryWindowSize = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"DiscoveryWindowSize");
            }
            try
            {
                this.InitialDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"InitialDelay");
            }
        }
    }
}
#region ReSharper warnings
// ReSharper disable RedundantNameQualifier
#endregion
