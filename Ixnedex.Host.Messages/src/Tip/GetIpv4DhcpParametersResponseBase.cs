/*
 * Holds the five OLT IPv4 DHCP settings shared by a request and its reply, and converts them to
 * and from a fixed 12-byte binary form. Each property setter stores its value and raises
 * PropertyChanged only when the value differs from the current one. Both the five-value
 * constructor and Unpack go through those setters, so unpacking fires change events for fields
 * whose values change. Pack, Unpack and GetByteLength must keep the same field order and widths,
 * and Equals compares all five fields.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base/Shared class for both request and response
    /// </summary>
    public class GetIpv4DhcpParametersResponseBase : PackableNotifyBase, IEquatable<GetIpv4DhcpParametersResponseBase>
    {
        /// <summary>
        /// Only the parameterless constructor writes these fields directly. Every other write goes
        /// through a property, so PropertyChanged is raised.
        /// </summary>
        OltIPv4DhcpModeBits modeBits;
        ushort maxLearnedClients;
        byte timerUpdateInterval;
        byte serverResponseTimeout;
        uint maxLeaseTime;

        /// <summary>
        /// Sets every field to None or zero without raising PropertyChanged. This gives the
        /// defaults that the next constructor and Unpack then overwrite.
        /// </summary>
        public GetIpv4DhcpParametersResponseBase()
        {
            modeBits = OltIPv4DhcpModeBits.None;
            maxLearnedClients = 0;
            timerUpdateInterval = 0;
            serverResponseTimeout = 0;
            maxLeaseTime = 0;
        }

        /// <summary>
        /// Calls this() first so the defaults are in place, then assigns through the setters. A
        /// setter raises an event only for an argument that differs from its default, for example a
        /// nonzero maxLeaseTime.
        /// </summary>
        public GetIpv4DhcpParametersResponseBase(OltIPv4DhcpModeBits modeBits, ushort maxLearnedClients, byte timerUpdateInterval, byte serverResponseTimeout, uint maxLeaseTime) : this()
        {
            ModeBits = modeBits;
            MaxLearnedClients = maxLearnedClients;
            TimerUpdateInterval = timerUpdateInterval;
            ServerResponseTimeout = serverResponseTimeout;
            MaxLeaseTime = maxLeaseTime;
        }

        /// <summary>
        /// IPv4 Dhcp drivers as defined by the IPv4DhcpModeBits enumeration
        /// </summary>
        public OltIPv4DhcpModeBits ModeBits
        {
            get
            {
                return modeBits;
            }
            set
            {
                // Returning early on an equal value stops repeated assignments, such as unpacking
                // the same bytes twice, from raising PropertyChanged.
                if (value == ModeBits)
                    return;


                modeBits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ModeBits"));
            }
        }
        /// <summary>
        /// Maximum number of learned leases per interface
        /// </summary>
        public ushort MaxLearnedClients
        {
            get
            {
                return maxLearnedClients;
            }
            set
            {
                if (value == MaxLearnedClients)
                    return;


                maxLearnedClients = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedClients"));
            }
        }
        /// <summary>
        /// Time in seconds between lease timer update events
        /// </summary>
        public byte TimerUpdateInterval
        {
            get
            {
                return timerUpdateInterval;
            }
            set
            {
                if (value == TimerUpdateInterval)
                    return;


                timerUpdateInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerUpdateInterval"));
            }
        }
        /// <summary>
        /// Time in seconds to wait for a server response
        /// </summary>
        public byte ServerResponseTimeout
        {
            get
            {
                return serverResponseTimeout;
            }
            set
            {
                if (value == ServerResponseTimeout)
                    return;


                serverResponseTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ServerResponseTimeout"));
            }
        }
        /// <summary>
        /// Default and max lease time (in seconds),
        /// for which DHCP learning and relay process is
        /// to write for learning entries.
        /// </summary>
        public uint MaxLeaseTime
        {
            get
            {
                return maxLeaseTime;
            }
            set
            {
                if (value == MaxLeaseTime)
                    return;


                maxLeaseTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLeaseTime"));
            }
        }

        #region IEquatable
        public bool Equals(GetIpv4DhcpParametersResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares the five fields in packing order and stops at the first mismatch. The
            // nested parentheses only chain the && terms.
            return (ModeBits.Equals(other.ModeBits) &&
                   (MaxLearnedClients.Equals(other.MaxLearnedClients) &&
                   (TimerUpdateInterval.Equals(other.TimerUpdateInterval) &&
                   (ServerResponseTimeout.Equals(other.ServerResponseTimeout) &&
                   (MaxLeaseTime.Equals(other.MaxLeaseTime))))));
        }
        #endregion  // IEquatable

        #region IBytePackable
        public override void Pack(BinaryWriter writer)
        {
            // Writes 12 bytes in this fixed order, using BinaryWriter's little-endian encoding.
            // The uint cast fixes ModeBits at 4 bytes, whatever the enum's underlying type is.
            writer.Write((uint)ModeBits);
            writer.Write((ushort)MaxLearnedClients);
            writer.Write((byte)TimerUpdateInterval);
            writer.Write((byte)ServerResponseTimeout);
            writer.Write((uint)MaxLeaseTime);
        }

        /// <summary>
        /// Reads the fields in Pack's order, each in its own try block. A failure, for example
        /// EndOfStreamException on a short buffer, is rethrown as a MessageUnpackException naming
        /// that field, and fields read before it keep their new values. With 7 bytes, ModeBits,
        /// MaxLearnedClients and TimerUpdateInterval are set, and the error names
        /// ServerResponseTimeout.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The raw value is cast straight to the enum, so bits with no named member are
                // kept as read.
                ModeBits = (OltIPv4DhcpModeBits)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(ModeBits));
            }
            try
            {
                MaxLearnedClients = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(MaxLearnedClients));
            }
            try
            {
                TimerUpdateInterval = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(TimerUpdateInterval));
            }
            try
            {
                ServerResponseTimeout = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(ServerResponseTimeout));
            }
            try
            {
                MaxLeaseTime = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(MaxLeaseTime));
            }
        }

        /// <summary>
        /// Sums the packed widths: 4 + 2 + 1 + 1 + 4 = 12 bytes, which must match what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            length += sizeof(UInt32);  // ModeBits
            length += sizeof(UInt16);  // MaxLearnedClients
            length += sizeof(Byte);    // TimerUpdateInterval
            length += sizeof(Byte);    // ServerResponseTimeout
            length += sizeof(UInt32);  // MaxLeaseTime
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable
        #endregion  // Cloneable
    }
}
