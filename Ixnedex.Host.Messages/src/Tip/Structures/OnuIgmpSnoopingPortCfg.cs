/*
 * Carries the per-port IGMP snooping settings, a group limit and a queue index, as two bytes on
 * the wire, and exposes them to the framework through a descriptor. The property setters raise
 * change events only when a value actually changes. Pack and Unpack use the same field order, and
 * the clone and length helpers match that two-byte layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuIgmpSnoopingPortCfg : PackableNotifyBase,  ICustomType, IEquatable<OnuIgmpSnoopingPortCfg>
    {
        /// <summary>
        /// Both fields start at 0 in the default constructor and are byte-wide, so each holds 0 to
        /// 255.
        /// </summary>
        private byte numIgmpGroups;
        private byte queueForClassification;

        public OnuIgmpSnoopingPortCfg()
        {
            this.numIgmpGroups = 0;
            this.queueForClassification = 0;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns through the properties, so an event is
        /// raised for each argument that differs from 0.
        /// </summary>
        public OnuIgmpSnoopingPortCfg(byte numIgmpGroups, byte queueForClassification)
                :this()
        {
            this.NumIgmpGroups = numIgmpGroups;
            this.QueueForClassification = queueForClassification;
        }


        public byte NumIgmpGroups
        {
            get { return numIgmpGroups; }
            set
            {
                // Returns early on an unchanged value so no PropertyChanged event is raised.
                if (value == this.NumIgmpGroups) return;
                numIgmpGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumIgmpGroups"));
            }
        }

        public byte QueueForClassification
        {
            get { return queueForClassification; }
            set
            {
                if (value == this.QueueForClassification) return;
                queueForClassification = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueForClassification"));
            }
        }

        
        /// <summary>
        /// Compares the two fields one by one; a null argument gives false.
        /// </summary>
        public bool Equals(OnuIgmpSnoopingPortCfg other)
        {
            if (other == null)
                return false;
            return NumIgmpGroups.Equals(other.NumIgmpGroups) &&
                   QueueForClassification.Equals(other.QueueForClassification);
        }
        

        /// <summary>
        /// Writes NumIgmpGroups then QueueForClassification, one byte each; Unpack must read them
        /// in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(NumIgmpGroups);
            writer.Write(QueueForClassification);
        }

        public OnuIgmpSnoopingPortCfg Clone()
        {
            // Copies both values into a new instance, so later changes to the copy do not affect
            // this one.
            OnuIgmpSnoopingPortCfg message = new OnuIgmpSnoopingPortCfg();
            message.NumIgmpGroups = NumIgmpGroups;
            message.QueueForClassification = QueueForClassification;
            return message;
        }

        /// <summary>
        /// Always 2, matching the two bytes written by Pack.
        /// </summary>
        public int GetByteLength()
        {
            int total = 0;
            total += 1; // field NumIgmpGroups
            total += 1; // field QueueForClassification
            return total;
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own try block, so the thrown MessageUnpackException names the
            // field that failed, for instance QueueForClassification when only one byte remains;
            // by then NumIgmpGroups has already been assigned.
            try
            {
                NumIgmpGroups = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumIgmpGroups");
            }
            try
            {
                QueueForClassification = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("QueueForClassification");
            }
        }
        #region Implementation of ICloneable
        /// <summary>
        /// Explicit ICloneable implementation that returns the typed copy as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    internal class OnuIgmpSnoopingPortCfgDescriptor 
            : StructureDescriptor<OnuIgmpSnoopingPortCfg>
    {
        public OnuIgmpSnoopingPortCfgDescriptor()
            : base("OnuIgmpSnoopingPortCfg", "ONU IGMP Snooping Port Cfg", "IGMP snooping configuration (per port)",
                    Categories.Igmp, null)
        {
        }
        /// <summary>
        /// Lists the field descriptors in the same order as the wire layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor(), 
                new OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor(), 
            };
        }


        /// <summary>
        /// Reads and writes through the public property, so edits made through the descriptor raise
        /// change events.
        /// </summary>
        private class OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor
                : FieldDescriptor<byte, OnuIgmpSnoopingPortCfg>
        {
            public OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor() :
                base("NumIgmpGroups", "Num IGMP Groups", "Maxmimum number of IGMP groups")
            {
            }
            public override byte GetValue(OnuIgmpSnoopingPortCfg parent)
            {
                return parent.NumIgmpGroups;
            }
            public override void SetValue(OnuIgmpSnoopingPortCfg parent, byte value)
            {
                parent.NumIgmpGroups = value;
            }
        }
        
        private class OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor
                : FieldDescriptor<byte, OnuIgmpSnoopingPortCfg>
        {
            public OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor() :
                base("QueueForClassification", "Queue For Classification", "Queue index for classification")
            {
            }
            public override byte GetValue(OnuIgmpSnoopingPortCfg parent)
            {
                return parent.QueueForClassification;
            }
            public override void SetValue(OnuIgmpSnoopingPortCfg parent, byte value)
            {
                parent.QueueForClassification = value;
            }
        }
    }
}
