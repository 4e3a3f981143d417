/*
 * Holds a local copy of an OLT's discovery Frequency and WindowSize and moves them to and from the
 * device. TryGet sends a GetDiscoveryParametersRequest and, on success, copies the response values
 * into this object. TrySet sends the current values in a SetDiscoveryParametersRequest. Get and
 * Set do the same and then throw any error the result carries. A connection must be supplied,
 * through the constructor or ReInitializeOltConnection, before any of these calls; Pack and Unpack
 * cover only the two values.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Telbezo = Ixnedex.Host.Messages.Version1;
using Structures = Ixnedex.Host.Messages.Version1.Structures;
using Util = Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class DiscoveryParametersUtil : PackableNotifyBase, ICloneable, IEquatable<DiscoveryParametersUtil>
    {
        /// <summary>
        /// Connection used by every Get and Set. Equals, Pack and Unpack ignore it, and Clone
        /// shares the same reference.
        /// </summary>
        OltCommunication olt;
    
        ushort frequency;
        uint windowSize;
    
        /// <summary>
        /// Both values start at zero. They are assigned to the fields rather than the properties,
        /// so construction raises no PropertyChanged.
        /// </summary>
        public DiscoveryParametersUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.frequency = 0;
            this.windowSize = 0;
        }
    
        public DiscoveryParametersUtil()
            : this(null)
        {
        }
    
        public ushort Frequency {
            get {
                return this.frequency;
            }
            set {
                // A change-only setter: assigning the current value raises nothing.
                if (value == this.Frequency)
                {
                    return;
                }
                this.frequency = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Frequency"));
            }
        }
    
        public uint WindowSize {
            get {
                return this.windowSize;
            }
            set {
                if (value == this.WindowSize)
                {
                    return;
                }
                this.windowSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WindowSize"));
            }
        }
    
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
    
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
    
        public GetDiscoveryParametersRequest.SendResult TryGet()
        {
            GetDiscoveryParametersRequest request = new GetDiscoveryParametersRequest();
            // Values are copied only on success, so a failed read leaves the previous values in
            // place. The result is returned either way for the caller to check.
            GetDiscoveryParametersRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.Frequency = result.Response.Frequency;
                this.WindowSize = result.Response.WindowSize;
            }
            return result;
        }
    
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
    
        public SetDiscoveryParametersRequest.SendResult TrySet()
        {
            // The Set request is built fresh from the current properties, and nothing in this
            // object is updated from the reply.
            SetDiscoveryParametersRequest request = new SetDiscoveryParametersRequest();
            request.Frequency = this.Frequency;
            request.WindowSize = this.WindowSize;
            SetDiscoveryParametersRequest.SendResult result = request.TrySend(olt);
            return result;
        }
    
        public DiscoveryParametersUtil Clone()
        {
            // The copy shares this instance's connection and takes both values.
            DiscoveryParametersUtil copy = new DiscoveryParametersUtil(olt);
            copy.Frequency = this.Frequency;
            copy.WindowSize = this.WindowSize;
            return copy;
        }
    
        #region ICloneable Members
    
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    
        /// <summary>
        /// Only Frequency and WindowSize are compared, so two instances on different connections
        /// with the same values are equal.
        /// </summary>
        public bool Equals(DiscoveryParametersUtil other)
        {
            if (other is null)
            {
                return false;
            }
            if (!this.Frequency.Equals(other.Frequency))
            {
                return false;
            }
            if (!this.WindowSize.Equals(other.WindowSize))
            {
                return false;
            }
            return true;
        }
    
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is a 2-byte Frequency followed by a 4-byte WindowSize, both
            // little-endian as BinaryWriter writes them: 6 bytes in all.
            writer.Write((ushort)(this.Frequency));
            writer.Write((uint)(this.WindowSize));
        }
    
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so that a short stream names the failing field. Values go
            // through the properties and raise PropertyChanged when they change. If WindowSize
            // fails, the newly read Frequency stays in place.
            try
            {
                this.Frequency = ((ushort)(reader.ReadUInt16()));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Frequency");
            }
            try
            {
                this.WindowSize = ((uint)(reader.ReadUInt32()));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WindowSize");
            }
        }
    
    }
}
