/*
 * Keeps a local copy of the EPON loop timing settings tied to an OLT connection and moves them to
 * and from the device. TryGet sends a new GetEponLoopTimingRequest and, on success, copies the
 * five values and the DbaNullGrantSize presence flag into its properties; TrySet builds a
 * SetEponLoopTimingRequest from those same properties and sends it. Get and Set wrap these and
 * call ThrowErrorExceptions on the result. Pack writes DbaNullGrantSize only when its flag is set,
 * and Unpack infers that flag from the bytes left in the stream. A connection must be supplied,
 * through the constructor or ReInitializeOltConnection, before anything is sent.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Messages.Version1;
    using MessageFramework;
    using OltCommunicationLib;

    public class EponLoopTimingUtil : PackableNotifyBase, IEquatable<EponLoopTimingUtil>, ICloneable
    {
        /// <summary>
        /// The connection used by TryGet and TrySet; it is null after the parameterless constructor
        /// until ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        
        private ushort minPropDelay;
        
        private ushort maxPropDelay;
        
        private ushort onuDelay;
        
        private short oltUpDnDelayOffset;
        
        private short dbaNullGrantSize;
        
        /// <summary>
        /// Starts true, so a new instance packs DbaNullGrantSize even before any Get.
        /// </summary>
        private bool hasDbaNullGrantSize = true;
        
        /// <summary>
        /// The explicit zero assignments repeat the field defaults, while hasDbaNullGrantSize keeps
        /// its initial value of true.
        /// </summary>
        public EponLoopTimingUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.minPropDelay = ((ushort)0);
            this.maxPropDelay = ((ushort)0);
            this.onuDelay = ((ushort)0);
            this.oltUpDnDelayOffset = ((short)0);
            this.dbaNullGrantSize = ((short)0);
        }
        
        public EponLoopTimingUtil() : 
                this(null)
        {
        }
        
        public ushort MinPropDelay
        {
            get
            {
                return this.minPropDelay;
            }
            set
            {
                // An equal value returns early, so PropertyChanged fires only on a real change;
                // the other value properties follow the same pattern.
                if ((value == this.MinPropDelay))
                {
                    return;
                }
                this.minPropDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinPropDelay"));
            }
        }
        
        public ushort MaxPropDelay
        {
            get
            {
                return this.maxPropDelay;
            }
            set
            {
                if ((value == this.MaxPropDelay))
                {
                    return;
                }
                this.maxPropDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxPropDelay"));
            }
        }
        
        public ushort OnuDelay
        {
            get
            {
                return this.onuDelay;
            }
            set
            {
                if ((value == this.OnuDelay))
                {
                    return;
                }
                this.onuDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuDelay"));
            }
        }
        
        public short OltUpDnDelayOffset
        {
            get
            {
                return this.oltUpDnDelayOffset;
            }
            set
            {
                if ((value == this.OltUpDnDelayOffset))
                {
                    return;
                }
                this.oltUpDnDelayOffset = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltUpDnDelayOffset"));
            }
        }
        
        public short DbaNullGrantSize
        {
            get
            {
                return this.dbaNullGrantSize;
            }
            set
            {
                if ((value == this.DbaNullGrantSize))
                {
                    return;
                }
                this.dbaNullGrantSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DbaNullGrantSize"));
            }
        }
        
        public bool HasDbaNullGrantSize
        {
            get
            {
                return this.hasDbaNullGrantSize;
            }
            // Unlike the other properties, this setter has no equality check and raises no
            // PropertyChanged event.
            set
            {
                this.hasDbaNullGrantSize = value;
            }
        }
        
        /// <summary>
        /// Only swaps the reference and keeps the cached values, so a later Set writes them to the
        /// new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        
        public GetEponLoopTimingRequest.SendResult TryGet()
        {
            // A new request is built on each call and is sent without any field set here.
            GetEponLoopTimingRequest request = new GetEponLoopTimingRequest();
            GetEponLoopTimingRequest.SendResult result = request.TrySend(this.olt);
            // On failure the cached values stay as they were, so callers need to check the
            // returned result.
            if (result.IsSuccess)
            {
                // Assigning through the setters raises PropertyChanged only for values that differ
                // from the cached ones.
                this.MinPropDelay = result.Response.MinPropDelay;
                this.MaxPropDelay = result.Response.MaxPropDelay;
                this.OnuDelay = result.Response.OnuDelay;
                this.OltUpDnDelayOffset = result.Response.OltUpDnDelayOffset;
                this.DbaNullGrantSize = result.Response.DbaNullGrantSize;
                this.HasDbaNullGrantSize = result.Response.HasDbaNullGrantSize;
            }
            return result;
        }
        
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Every value, the flag included, goes into the request, and the util's own values are not
        /// refreshed from the result.
        /// </summary>
        public SetEponLoopTimingRequest.SendResult TrySet()
        {
            SetEponLoopTimingRequest request = new SetEponLoopTimingRequest();
            request.MinPropDelay = this.MinPropDelay;
            request.MaxPropDelay = this.MaxPropDelay;
            request.OnuDelay = this.OnuDelay;
            request.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
            request.DbaNullGrantSize = this.DbaNullGrantSize;
            request.HasDbaNullGrantSize = this.HasDbaNullGrantSize;
            SetEponLoopTimingRequest.SendResult result = request.TrySend(this.olt);
            return result;
        }
        
        public EponLoopTimingUtil Clone()
        {
            // The clone shares the same connection object and copies only the values.
            EponLoopTimingUtil clone = new EponLoopTimingUtil(this.olt);
            clone.MinPropDelay = this.MinPropDelay;
            clone.MaxPropDelay = this.MaxPropDelay;
            clone.OnuDelay = this.OnuDelay;
            clone.OltUpDnDelayOffset = this.OltUpDnDelayOffset;
            clone.DbaNullGrantSize = this.DbaNullGrantSize;
            clone.HasDbaNullGrantSize = this.HasDbaNullGrantSize;
            return clone;
        }
        
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        
        public bool Equals(EponLoopTimingUtil other)
        {
            if ((other == null))
            {
                return false;
            }
            // The connection is left out, and DbaNullGrantSize is compared even when its flag is
            // false, so two instances that differ only in an unused value are unequal.
            return (((this.MinPropDelay.Equals(other.MinPropDelay) && this.MaxPropDelay.Equals(other.MaxPropDelay)) 
                        && (this.OnuDelay.Equals(other.OnuDelay) && this.OltUpDnDelayOffset.Equals(other.OltUpDnDelayOffset))) 
                        && ((this.DbaNullGrantSize.Equals(other.DbaNullGrantSize) && this.HasDbaNullGrantSize.Equals(other.HasDbaNullGrantSize)) 
                            && true));
        }

        /// <summary>
        /// BinaryWriter writes little-endian: the four 2-byte fields make 8 bytes, and
        /// DbaNullGrantSize adds 2 more when the flag is set, giving 10.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.MinPropDelay);
            writer.Write(this.MaxPropDelay);
            writer.Write(this.OnuDelay);
            writer.Write(this.OltUpDnDelayOffset);
            if (this.HasDbaNullGrantSize)
            {
                writer.Write(this.DbaNullGrantSize);
            }
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field is read in its own try block so that the MessageUnpackException names
                // the field that ran out of data; a 5-byte stream, for example, fails at OnuDelay.
                this.MinPropDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinPropDelay");
            }
            try
            {
                this.MaxPropDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxPropDelay");
            }
            try
            {
                this.OnuDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuDelay");
            }
            try
            {
                this.OltUpDnDelayOffset = reader.ReadInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltUpDnDelayOffset");
            }
            try
            {
                // Presence depends on the bytes left, not on a flag in the data. After the first 8
                // bytes, 2 or more remaining bytes set the flag true, so a 10-byte stream reads
                // the value. A 9-byte stream sets it false, leaves the last byte unread and keeps
                // the old value. Reading Length needs a seekable stream, and any failure is
                // reported as DbaNullGrantSize.
                this.hasDbaNullGrantSize = ((reader.BaseStream.Length - reader.BaseStream.Position) >= 2);
                if (this.HasDbaNullGrantSize)
                {
                    this.DbaNullGrantSize = reader.ReadInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DbaNullGrantSize");
            }
        }
    }
}
