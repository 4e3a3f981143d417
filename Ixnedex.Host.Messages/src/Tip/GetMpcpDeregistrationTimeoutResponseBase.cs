/*
 * Holds the response payload, Port followed by WaitTime, and raises PropertyChanged when either
 * property changes. Pack writes the two fields in that order and Unpack reads them back in the
 * same order, so the two methods must stay in step. GetByteLength counts 8 bytes for Port plus 4
 * for WaitTime, 12 in total.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;

using JetBrains.Annotations;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    [PublicAPI]
    public class GetMpcpDeregistrationTimeoutResponseBase : PackableNotifyBase, IEquatable<GetMpcpDeregistrationTimeoutResponseBase> 
    {
        private PortLabel port;
        private UInt32   waitTime;
        public GetMpcpDeregistrationTimeoutResponseBase()
        {
            port                = new PortLabel();
            waitTime            = 0;
        }
        public GetMpcpDeregistrationTimeoutResponseBase(PortLabel port, UInt32 waitTime) 
            : this()
        {
            Port                = port;
            WaitTime            = waitTime;
        }

        /// <summary>
        /// OLT EPON port to control
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if(value == Port) return;
                if(value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister
        /// </summary>
        public UInt32 WaitTime
        {
            get { return waitTime; }
            set
            {
                // Setting the current value again returns early, so no event fires. Any UInt32 is
                // accepted, from 0 to 4294967295 milliseconds.
                if(value == WaitTime) return;

                waitTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitTime"));
            }
        }

        public bool Equals(GetMpcpDeregistrationTimeoutResponseBase other)
        {
            if(other == null) return false;

            // Port is compared with its Equals method and WaitTime by value.
            if(!Port.Equals(other.Port))  return false;
            if(!WaitTime.Equals(other.WaitTime))  return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            // BinaryWriter writes the UInt32 as four little-endian bytes, which matches the 4
            // counted in GetByteLength and the ReadUInt32 in Unpack.
            writer.Write(WaitTime);
        }

        /// <summary>
        /// Each field has its own try block, so the MessageUnpackException names the field that
        /// failed. If Port fails, WaitTime is not read and keeps its earlier value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Port");
            }

            try
            {
                WaitTime = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("WaitTime");
            }
        }

        public virtual int GetByteLength()
        {
            var retVal = 0;
            retVal += 8; // For Port
            retVal += 4; // For WaitTime
            return retVal;
        }
    }
}
