/*
 * Carries the request half of message 535: an OLT EPON port label plus an iteration count, an
 * iteration delay, a discovery window size and an initial delay. Pack writes these five values in
 * that order, Unpack reads them back in the same order, and GetByteLength returns their fixed
 * total, so any change to a field must be made in all three. The TrySend and Send overloads hand
 * the request and a fresh StartUnicastDiscoveryResponse to an OltCommunication and wrap the
 * outcome in the nested SendResult; Send also throws on errors. SendResult checks that a
 * successful response echoes the request's port.
 */
#pragma warning disable 109
namespace Ixnedex.Host.Messages.Tip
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
    public class StartUnicastDiscoveryRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<StartUnicastDiscoveryRequest>
    {
        private PortLabel oltEponPort;
        private byte iterationCount;
        private ushort iterationDelay;
        private uint discoveryWindowSize;
        private ushort initialDelay;
        
        public StartUnicastDiscoveryRequest()
        {
            // The port starts as a new PortLabel and the numbers start at zero, so Pack, Equals
            // and Clone never meet a null port.
            this.oltEponPort = new PortLabel();
            this.iterationCount = 0;
            this.iterationDelay = 0;
            this.discoveryWindowSize = 0;
            this.initialDelay = 0;
        }
        
        /// <summary>
        /// Chains to this() for the defaults and then assigns through the setters, so passing a
        /// null port throws ArgumentNullException.
        /// </summary>
        public StartUnicastDiscoveryRequest(PortLabel oltEponPort, byte iterationCount, ushort iterationDelay, uint discoveryWindowSize, ushort initialDelay) : 
                this()
        {
            this.OltEponPort = oltEponPort;
            this.IterationCount = iterationCount;
            this.IterationDelay = iterationDelay;
            this.DiscoveryWindowSize = discoveryWindowSize;
            this.InitialDelay = initialDelay;
        }

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel OltEponPort { get { return this.oltEponPort; }
            set {
                // Returns early when value == current, so assigning the same value again raises no
                // PropertyChanged; after that check, null is refused.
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
        /// This is an explicit interface member; 535 matches the ID in
        /// StartUnicastDiscoveryDescriptor and in StartUnicastDiscoveryResponse.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 535; } }
        
        /// <summary>
        /// Tries to send the message and return information regarding the
        /// transaction.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult TrySend( OltCommunication olt)
        {
            // A new response object is passed on every call so the send can fill it. The
            // SendResult constructor can itself throw IDFieldMismatchException, even though this
            // is the non-throwing variant.
            return new StartUnicastDiscoveryRequest.SendResult(olt.Send(this, new StartUnicastDiscoveryResponse()));
        }
        
        /// <summary>
        /// Sends the message. Throws if there are any problems.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult Send( OltCommunication olt)
        {
            StartUnicastDiscoveryRequest.SendResult toReturn = this.TrySend(olt);
            // ThrowErrorExceptions turns a failed result into an exception; on success, the same
            // result is returned to the caller.
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }
        
        /// <summary>
        /// Tries to send the message and return information regarding the
        /// transaction.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult TrySend( OltCommunication olt,  System.TimeSpan timeout)
        {
            // Same as the overload without a timeout, except that the TimeSpan is passed on to
            // OltCommunication.Send.
            return new StartUnicastDiscoveryRequest.SendResult(olt.Send(this, new StartUnicastDiscoveryResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the message. Throws if there are any problems.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult Send( OltCommunication olt,  System.TimeSpan timeout)
        {
            StartUnicastDiscoveryRequest.SendResult toReturn = this.TrySend(olt, timeout);
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }

        /// <summary>
        /// Tries to send the message and return information regarding the
        /// transaction.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Here the timeout is a number of milliseconds, passed as an int.
            return new StartUnicastDiscoveryRequest.SendResult(olt.Send(this, new StartUnicastDiscoveryResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the message. Throws if there are any problems.
        /// </summary>
        public StartUnicastDiscoveryRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            StartUnicastDiscoveryRequest.SendResult toReturn = this.TrySend(olt, timeoutMs);
            toReturn.ThrowErrorExceptions();
            return toReturn;
        }
        
        public bool Equals(StartUnicastDiscoveryRequest other)
        {
            if ((object)other == null) return false;
            // The nested ifs require all five fields to match; the first difference falls through
            // to return false.
            if (this.OltEponPort.Equals(other.OltEponPort))
            if (this.IterationCount.Equals(other.IterationCount))
            if (this.IterationDelay.Equals(other.IterationDelay))
            if (this.DiscoveryWindowSize.Equals(other.DiscoveryWindowSize))
            if (this.InitialDelay.Equals(other.InitialDelay))
                return true;
            return false;
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // The order is the port, then 1, 2, 4 and 2 bytes for the numbers; BinaryWriter writes
            // the multi-byte numbers little-endian.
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
                // Unpacks into the existing PortLabel instead of replacing it, so no
                // PropertyChanged is raised for the port.
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure becomes a MessageUnpackException naming this field; fields read
                // before the failure keep their new values.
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
        
        public virtual int GetByteLength()
        {
            // The port is counted as a fixed 8 bytes rather than by asking the label, giving 8 + 1
            // + 2 + 4 + 2 = 17 for every request.
            int retVal = 0;
            // OltEponPort
            retVal += 8;
            // IterationCount
            retVal += 1;
            // IterationDelay
            retVal += 2;
            // DiscoveryWindowSize
            retVal += 4;
            // InitialDelay
            retVal += 2;
            return retVal;
        }
        
        public StartUnicastDiscoveryRequest Clone()
        {
            StartUnicastDiscoveryRequest toReturn = new StartUnicastDiscoveryRequest();
            // The port is cloned so the copy and the original do not share one PortLabel; the
            // number fields are value types and copy directly.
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
        /// Wraps the framework's send result to give typed access to this message's request and
        /// response.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result)
            {
                // On success, the response must carry the same OltEponPort as the request; a
                // mismatch throws IDFieldMismatchException with both values in its text. Failed
                // sends skip this check.
                if ((base.IsSuccess && !Request.OltEponPort.Equals(Response.OltEponPort))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", Request.OltEponPort, Response.OltEponPort));
                }
            }
            
            /// <summary>
            /// The new modifier hides the base property with a cast to this message's type; the
            /// cast expects a result that came from this class's TrySend.
            /// </summary>
            public new StartUnicastDiscoveryRequest Request { get { return ((StartUnicastDiscoveryRequest)(base.Request)); } }
            
            public new StartUnicastDiscoveryResponse Response { get { return ((StartUnicastDiscoveryResponse)(base.Response)); } }
        }
    }
}
#region ReSharper warnings
// ReSharper disable RedundantNameQualifier
#endregion
