/*
 * Defines a single queue rate setting made of a port label, a queue index, a maximum rate and a
 * burst size, with descriptors that let the message framework list and edit those four fields.
 * Pack writes the fields in that order, and Unpack reads them back in the same order.
 * GetByteLength adds up fixed sizes, so every instance reports 16 bytes. Each property setter
 * skips unchanged values and otherwise raises PropertyChanged, and the field descriptors use those
 * same setters.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// ONU single queue rate configuration.
    /// </summary>
    public class OnuSingleQueueRate : PackableNotifyBase, ICustomType, IEquatable<OnuSingleQueueRate>
    {
        /// <summary>
        /// The sizes counted on the wire are 8 bytes for the port label, 2 for Queue, 4 for MaxRate
        /// and 2 for BurstSize.
        /// </summary>
        private PortLabel port;
        private UInt16 queue;
        private UInt32 maxRate;
        private UInt16 burstSize;

        #region public OnuSingleQueueRate()
        /// <summary>
        /// Initializes a new instance of the OnuSingleQueueRate class.
        /// </summary>
        public OnuSingleQueueRate()
        {
            // A new PortLabel is created for each instance, so Port is never null, and instances
            // share a label only when one is assigned through the setter.
            port = new PortLabel();
            queue = 0;
            maxRate = 0;
            burstSize = 0;
        }
        #endregion
        #region public OnuSingleQueueRate(PortLabel port, UInt16 queue, UInt32 maxRate, UInt16 burstSize)
        /// <summary>
        /// Initializes a new instance of the OnuSingleQueueRate class.
        /// </summary>
        public OnuSingleQueueRate(PortLabel port, UInt16 queue, UInt32 maxRate, UInt16 burstSize): this() 
        {

            // The Port setter stores the given label object itself, so later changes to that
            // object are seen through this instance.
            Port = port;
            Queue = queue;
            MaxRate = maxRate;
            BurstSize = burstSize;
        }
        #endregion

        #region public PortLabel Port
        /// <summary>
        /// ONU port label (always port 0)
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // Assigning the label already held returns early, and null is rejected with
                // ArgumentNullException; an equal but distinct label is still stored and notified,
                // since only reference identity is checked.
                if (ReferenceEquals(value, Port)) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        #endregion

        #region public UInt16 Queue
        /// <summary>
        /// Queue index
        /// </summary>
        public UInt16 Queue
        {
            get { return queue; }
            set
            {
                // Queue, MaxRate and BurstSize use the same change check, so assigning an equal
                // value raises no event.
                if (value == queue) return;
                queue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
            }
        }
        #endregion

        #region public UInt32 MaxRate
        /// <summary>
        /// Maximum rate
        /// </summary>
        public UInt32 MaxRate
        {
            get { return maxRate; }
            set
            {
                if (value == maxRate) return;
                maxRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
            }
        }
        #endregion

        #region public UInt16 BurstSize
        /// <summary>
        /// Maximum burst size
        /// </summary>
        public UInt16 BurstSize
        {
            get { return burstSize; }
            set
            {
                if (value == burstSize) return;
                burstSize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BurstSize"));
            }
        }
        #endregion

        #region public bool Equals(OnuSingleQueueRate other)
        /// <summary>
        /// Tests if two instances of OnuSingleQueueRate are equal.
        /// </summary>
        /// <param name="other">the instance to compare against this instance</param>
        /// <returns>true if the two instances are equal</returns>
        public bool Equals(OnuSingleQueueRate other)
        {
            if ((object)other == null) 
                return false;

            // Port is compared with its own Equals and the numbers by value; the method returns
            // true only when all four match.
            if (Port.Equals(other.Port)) 
            if (Queue.Equals(other.Queue)) 
            if (MaxRate.Equals(other.MaxRate)) 
            if (BurstSize.Equals(other.BurstSize)) 
                return true;

            return false;
        }
        #endregion

        #region public override void Pack(BinaryWriter writer)
        /// <summary>
        /// Write a OnuSingleQueueRate to a binary writer.
        /// </summary>
        /// <param name="writer">binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
            // Port writes its own bytes first; BinaryWriter then writes Queue as 2 bytes, MaxRate
            // as 4 and BurstSize as 2, each little-endian.
            Port.Pack(writer);
            writer.Write(Queue);
            writer.Write(MaxRate);
            writer.Write(BurstSize);
        }
        #endregion
        #region public OnuSingleQueueRate Clone()
        /// <summary>
        /// Make a complete copy of the current instance.
        /// </summary>
        /// <returns>a OnuSingleQueueRate that is a copy of this instance</returns>
        public OnuSingleQueueRate Clone()
        {
            OnuSingleQueueRate retval = new OnuSingleQueueRate();

            // Port is cloned rather than assigned, so the copy does not hold the same label object
            // as this instance.
            retval.Port = Port.Clone();
            retval.Queue = Queue;
            retval.MaxRate = MaxRate;
            retval.BurstSize = BurstSize;

            return retval;
        }
        #endregion
        #region public int GetByteLength()
        /// <summary>
        /// Get the byte length of a OnuSingleQueueRate.
        /// </summary>
        /// <returns>the byte length</returns>
        public int GetByteLength()
        {
            int bytelength = 0;
            // The 8 bytes for Port are counted without asking the label, giving 8 + 2 + 4 + 2 = 16
            // whatever the values are.
            bytelength += 8;

            bytelength += 2;
            bytelength += 4;
            bytelength += 2;
            return bytelength;
        }
        #endregion
        #region public override void Unpack(BinaryReader reader)
        /// <summary>
        /// Read a OnuSingleQueueRate from a binary reader.
        /// </summary>
        /// <param name="reader">the binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Port unpacks itself in place, and its MessageUnpackException is rethrown with
                // "Port" added to the failure path; other exceptions from it are not caught here.
                Port.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Port", e.FailurePath);
            }
            try
            {
                // Each numeric read has a catch-all, so any failure, such as too few bytes left,
                // becomes a MessageUnpackException naming that field; fields read before the
                // failure keep their new values.
                Queue = reader.ReadUInt16();
            }
            catch
            {
                throw new MessageUnpackException("Queue");
            }
            try
            {
                MaxRate = reader.ReadUInt32();
            }
            catch
            {
                throw new MessageUnpackException("MaxRate");
            }
            try
            {
                BurstSize = reader.ReadUInt16();
            }
            catch
            {
                throw new MessageUnpackException("BurstSize");
            }
        }
        #endregion

        #region object ICloneable.Clone()
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }

    /// <summary>
    /// Registers the structure under the Developer category, listing its four field descriptors in
    /// wire order.
    /// </summary>
    internal class OnuSingleQueueRateDescriptor : StructureDescriptor<OnuSingleQueueRate>
    {
        public OnuSingleQueueRateDescriptor()
            : base("OnuSingleQueueRate", "ONU Single Queue Rate", "Single queue rate configuration", Categories.Developer, null)
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuSingleQueueRate_PortFieldDescriptor(),
                new OnuSingleQueueRate_QueueFieldDescriptor(),
                new OnuSingleQueueRate_MaxRateFieldDescriptor(),
                new OnuSingleQueueRate_BurstSizeFieldDescriptor()
            };
        }
    } // OnuSingleQueueRateDescriptor class


    /// <summary>
    /// Goes through the Port property, so a null label set through the framework throws
    /// ArgumentNullException.
    /// </summary>
    internal class OnuSingleQueueRate_PortFieldDescriptor : FieldDescriptor<PortLabel, OnuSingleQueueRate>
    {
        public OnuSingleQueueRate_PortFieldDescriptor()
            : base("Port", "Port", "ONU port label (always port 0)")
        {
        }

        public override PortLabel GetValue(OnuSingleQueueRate parent)
        {
            return parent.Port;
        }

        public override void SetValue(OnuSingleQueueRate parent, PortLabel value)
        {
 
            parent.Port = value;
        }

    } // Port class

    /// <summary>
    /// The Queue, MaxRate and BurstSize descriptors follow the same pattern, each typed to match
    /// its property and writing through its change-checking setter.
    /// </summary>
    internal class OnuSingleQueueRate_QueueFieldDescriptor : FieldDescriptor<UInt16, OnuSingleQueueRate>
    {
        public OnuSingleQueueRate_QueueFieldDescriptor()
            : base("Queue", "Queue", "Queue index")
        {
        }

        public override UInt16 GetValue(OnuSingleQueueRate parent)
        {
            return parent.Queue;
        }

        public override void SetValue(OnuSingleQueueRate parent, UInt16 value)
        {
 
            parent.Queue = value;
        }

    } // Queue class

    internal class OnuSingleQueueRate_MaxRateFieldDescriptor : FieldDescriptor<UInt32, OnuSingleQueueRate>
    {
        public OnuSingleQueueRate_MaxRateFieldDescriptor()
            : base("MaxRate", "Max Rate", "Maximum rate")
        {
        }

        public override UInt32 GetValue(OnuSingleQueueRate parent)
        {
            return parent.MaxRate;
        }

        public override void SetValue(OnuSingleQueueRate parent, UInt32 value)
        {
 
            parent.MaxRate = value;
        }

    } // MaxRate class

    internal class OnuSingleQueueRate_BurstSizeFieldDescriptor : FieldDescriptor<UInt16, OnuSingleQueueRate>
    {
        public OnuSingleQueueRate_BurstSizeFieldDescriptor()
            : base("BurstSize", "Burst Size", "Maximum burst size")
        {
        }

        public override UInt16 GetValue(OnuSingleQueueRate parent)
        {
            return parent.BurstSize;
        }

        public override void SetValue(OnuSingleQueueRate parent, UInt16 value)
        {
 
            parent.BurstSize = value;
        }

    } // BurstSize class

}
