/*
 * Keeps a local copy of the five IPv4 DHCP parameters and syncs it with a device over a stored
 * OltCommunication. TryGet sends a GetIpv4DhcpParametersRequest and copies the reply into the
 * properties; TrySet builds a SetIpv4DhcpParametersRequest from them; Get and Set add
 * ThrowErrorExceptions. The connection must be given by the constructor or
 * ReInitializeOltConnection before either call. Pack and Unpack use a fixed 12-byte layout: 4
 * bytes of mode bits, 2 for the client limit, 1 each for the two timers, and 4 for the lease time.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Ipv4DhcpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Ipv4DhcpParametersUtil>
    {
        /// <summary>
        /// The connection used by TryGet and TrySet; it takes no part in Equals or Pack.
        /// </summary>
        OltCommunication olt;

        #region Fields
        private OltIPv4DhcpModeBits modeBits;
        private ushort maxLearnedClients;
        private byte timerUpdateInterval;
        private byte serverResponseTimeout;
        private uint maxLeaseTime;
        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the default constructor, so the fields are zeroed before the connection is
        /// stored.
        /// </summary>
        public Ipv4DhcpParametersUtil ( OltCommunication olt ) : this()
        {
            ReInitializeOltConnection( olt );
        }
        public Ipv4DhcpParametersUtil () // Default constructor
        {
            // Starts at None and zero until a Get or an Unpack fills them.
            modeBits = OltIPv4DhcpModeBits.None;
            maxLearnedClients = 0;
            timerUpdateInterval = 0;
            serverResponseTimeout = 0;
            maxLeaseTime = 0;
        }
        #endregion

        #region Public Properties
        public OltIPv4DhcpModeBits ModeBits
        {
            get { return modeBits; }
            set {
                // Only real changes raise PropertyChanged; the other four properties follow the
                // same rule.
                if (value == this.ModeBits) return;
                modeBits = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("ModeBits") );
            }
        }
        public ushort MaxLearnedClients
        {
            get { return maxLearnedClients; }
            set {
                if (value == this.MaxLearnedClients) return;
                maxLearnedClients = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("MaxLearnedClients") );
            }
        }
        public byte TimerUpdateInterval
        {
            get { return timerUpdateInterval; }
            set {
                if (value == this.TimerUpdateInterval) return;
                timerUpdateInterval = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("TimerUpdateInterval") );
            }
        }
        public byte ServerResponseTimeout
        {
            get { return serverResponseTimeout; }
            set {
                if (value == this.ServerResponseTimeout) return;
                serverResponseTimeout = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("ServerResponseTimeout") );
            }
        }
        public uint MaxLeaseTime
        {
            get { return maxLeaseTime; }
            set {
                if (value == this.MaxLeaseTime) return;
                maxLeaseTime = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("MaxLeaseTime") );
            }
        }
        #endregion

        /// <summary>
        /// Replaces the stored connection; later Get and Set calls go through the new one.
        /// </summary>
        public void ReInitializeOltConnection( OltCommunication olt )
        {
            this.olt = olt;
        }

        #region Persistent communication functions

        public void Get()
        {
            // Discards the result after ThrowErrorExceptions has run on it.
            TryGet().ThrowErrorExceptions();
        }

        public GetIpv4DhcpParametersRequest.SendResult TryGet()
        {
            // The Get request needs no fields, so a default instance is sent.
            GetIpv4DhcpParametersRequest msgRequest = new GetIpv4DhcpParametersRequest ();
            var result = msgRequest.TrySend(olt);
            // Properties change only on success; a failed read leaves the previous values and
            // raises no events.
            if (result.IsSuccess)
            {
                    ModeBits = result.Response.ModeBits;
                    MaxLearnedClients = result.Response.MaxLearnedClients;
                    TimerUpdateInterval = result.Response.TimerUpdateInterval;
                    ServerResponseTimeout = result.Response.ServerResponseTimeout;
                    MaxLeaseTime = result.Response.MaxLeaseTime;
            }

            return result;
        }

        public void Set()
        {
            // Discards the result after ThrowErrorExceptions has run on it.
            TrySet().ThrowErrorExceptions();
        }

        public SetIpv4DhcpParametersRequest.SendResult TrySet()
        {
            var msgRequest = new SetIpv4DhcpParametersRequest();
                // Copies the current values into the outgoing message; nothing local changes,
                // whatever the result.
                msgRequest.ModeBits = ModeBits;
                msgRequest.MaxLearnedClients = MaxLearnedClients;
                msgRequest.TimerUpdateInterval = TimerUpdateInterval;
                msgRequest.ServerResponseTimeout = ServerResponseTimeout;
                msgRequest.MaxLeaseTime = MaxLeaseTime;

            var result = msgRequest.TrySend(olt);

            return result;
        }

        #endregion

        #region ICloneable Members

        public Ipv4DhcpParametersUtil Clone ()
        {
            // The copy shares the same connection object and gets the five values.
            var newMessage = new Ipv4DhcpParametersUtil(olt);
            newMessage.ModeBits = ModeBits;
            newMessage.MaxLearnedClients = MaxLearnedClients;
            newMessage.TimerUpdateInterval = TimerUpdateInterval;
            newMessage.ServerResponseTimeout = ServerResponseTimeout;
            newMessage.MaxLeaseTime = MaxLeaseTime;

            return newMessage;
        }

        object ICloneable.Clone ()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<Ipv4DhcpParametersUtil> Members
        public bool Equals ( Ipv4DhcpParametersUtil other )
        {
            if (other == null) return false;
            // Compares the five values only; two instances on different connections can be equal.
            return (this.ModeBits == other.ModeBits && this.MaxLearnedClients == other.MaxLearnedClients && this.TimerUpdateInterval == other.TimerUpdateInterval && this.ServerResponseTimeout == other.ServerResponseTimeout && this.MaxLeaseTime == other.MaxLeaseTime);
        }
        #endregion

        #region PackableNotifyBase Members
        public override void Pack ( BinaryWriter writer )
        {
            // The enum is written as a 4-byte uint, and Unpack reads it back the same way.
            writer.Write ( (uint)this.ModeBits );
            writer.Write ( this.MaxLearnedClients );
            // The field order here must match Unpack; two single bytes follow the 2-byte client
            // limit.
            writer.Write ( this.TimerUpdateInterval );
            writer.Write ( this.ServerResponseTimeout );
            writer.Write ( this.MaxLeaseTime );
        }

        public override void Unpack ( BinaryReader reader )
        {
                // Each read is wrapped, so any failure, such as a short stream, becomes a
                // MessageUnpackException naming that field; fields read before the failure have
                // already changed.
                try { this.ModeBits = (OltIPv4DhcpModeBits) reader.ReadUInt32 (); }
                catch ( Exception ) { throw new MessageUnpackException("ModeBits"); }

                try { this.MaxLearnedClients = reader.ReadUInt16 (); }
                catch ( Exception ) { throw new MessageUnpackException("MaxLearnedClients"); }

                try { this.TimerUpdateInterval = reader.ReadByte (); }
                catch ( Exception ) { throw new MessageUnpackException("TimerUpdateInterval"); }

                try { this.ServerResponseTimeout = reader.ReadByte (); }
                catch ( Exception ) { throw new MessageUnpackException("ServerResponseTimeout"); }

                try { this.MaxLeaseTime = reader.ReadUInt32 (); }
                catch ( Exception ) { throw new MessageUnpackException("MaxLeaseTime"); }

        }
        #endregion
    }
}
