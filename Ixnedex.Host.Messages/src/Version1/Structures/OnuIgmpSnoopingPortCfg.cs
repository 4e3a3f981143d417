/*
 * Defines a per-port IGMP snooping configuration made of two one-byte values, the descriptors the
 * message framework uses to list and edit its fields, and enumeration descriptors for the IGMP
 * port bitmap and the IGMP forwarding ways. Pack and Unpack move the two bytes in one fixed order,
 * NumIgmpGroups then QueueForClassification, and GetByteLength reports the matching size of 2. The
 * field descriptors reach the values only through the public properties, so edits made through the
 * framework raise the same change notifications as direct assignments. The enumeration descriptors
 * give every entry its own bit, so a selection of entries combines into one number.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// IGMP snooping configuration (per port)
    /// </summary>
    public class OnuIgmpSnoopingPortCfg : PackableNotifyBase, ICustomType, IEquatable<OnuIgmpSnoopingPortCfg>
    {
        /// <summary>
        /// Each backing field is written to the wire as exactly one byte, so values range from 0 to
        /// 255.
        /// </summary>
        private byte numIgmpGroups;
        private byte queueForClassification;

        #region public OnuIgmpSnoopingPortCfg()
        /// <summary>
        /// Initializes a new instance of the OnuIgmpSnoopingPortCfg class.
        /// </summary>
        public OnuIgmpSnoopingPortCfg()
        {
            // Both values start at zero, so a new instance packs as two zero bytes.
            numIgmpGroups = 0;
            queueForClassification = 0;
        }
        #endregion
        #region public OnuIgmpSnoopingPortCfg(byte numIgmpGroups, byte queueForClassification)
        /// <summary>
        /// Initializes a new instance of the OnuIgmpSnoopingPortCfg class.
        /// </summary>
        public OnuIgmpSnoopingPortCfg(byte numIgmpGroups, byte queueForClassification): this() 
        {

            // These go through the property setters after this() has zeroed the fields, so a
            // change notification is raised only for an argument that is not zero.
            NumIgmpGroups = numIgmpGroups;
            QueueForClassification = queueForClassification;
        }
        #endregion

        #region public byte NumIgmpGroups
        /// <summary>
        /// Maxmimum number of IGMP groups
        /// </summary>
        public byte NumIgmpGroups
        {
            get { return numIgmpGroups; }
            set
            {
                // Assigning the current value returns early and raises no event; only a real
                // change notifies listeners.
                if (value == numIgmpGroups) return;
                numIgmpGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumIgmpGroups"));
            }
        }
        #endregion

        #region public byte QueueForClassification
        /// <summary>
        /// Queue index for classification
        /// </summary>
        public byte QueueForClassification
        {
            get { return queueForClassification; }
            set
            {
                if (value == queueForClassification) return;
                queueForClassification = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueForClassification"));
            }
        }
        #endregion

        #region public bool Equals(OnuIgmpSnoopingPortCfg other)
        /// <summary>
        /// Tests if two instances of OnuIgmpSnoopingPortCfg are equal.
        /// </summary>
        /// <param name="other">the instance to compare against this instance</param>
        /// <returns>true if the two instances are equal</returns>
        public bool Equals(OnuIgmpSnoopingPortCfg other)
        {
            // The cast to object makes this a plain reference check for null, whatever equality
            // operators the type might have.
            if ((object)other == null) 
                return false;

            // The nested ifs return true only when both bytes match; any difference falls through
            // to false.
            if (NumIgmpGroups.Equals(other.NumIgmpGroups)) 
            if (QueueForClassification.Equals(other.QueueForClassification)) 
                return true;

            return false;
        }
        #endregion

        #region public override void Pack(BinaryWriter writer)
        /// <summary>
        /// Write a OnuIgmpSnoopingPortCfg to a binary writer.
        /// </summary>
        /// <param name="writer">binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
            // This write order is the whole wire layout, and it must stay in step with Unpack and
            // GetByteLength.
            writer.Write(NumIgmpGroups);
            writer.Write(QueueForClassification);
        }
        #endregion
        #region public OnuIgmpSnoopingPortCfg Clone()
        /// <summary>
        /// Make a complete copy of the current instance.
        /// </summary>
        /// <returns>a OnuIgmpSnoopingPortCfg that is a copy of this instance</returns>
        public OnuIgmpSnoopingPortCfg Clone()
        {
            // Both fields are plain bytes, so copying them by value gives a fully independent
            // copy.
            OnuIgmpSnoopingPortCfg retval = new OnuIgmpSnoopingPortCfg();

            retval.NumIgmpGroups = NumIgmpGroups;
            retval.QueueForClassification = QueueForClassification;

            return retval;
        }
        #endregion
        #region public int GetByteLength()
        /// <summary>
        /// Get the byte length of a OnuIgmpSnoopingPortCfg.
        /// </summary>
        /// <returns>the byte length</returns>
        public int GetByteLength()
        {
            // One byte per field gives 1 + 1 = 2, whatever the values are.
            int bytelength = 0;
            bytelength += 1;
            bytelength += 1;
            return bytelength;
        }
        #endregion
        #region public override void Unpack(BinaryReader reader)
        /// <summary>
        /// Read a OnuIgmpSnoopingPortCfg from a binary reader.
        /// </summary>
        /// <param name="reader">the binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped on its own, so any failure, such as running out of input,
            // becomes a MessageUnpackException naming the field that could not be read.
            try
            {
                NumIgmpGroups = reader.ReadByte();
            }
            catch
            {
                throw new MessageUnpackException("NumIgmpGroups");
            }
            // If this second read fails, NumIgmpGroups already holds the newly read value, so the
            // instance is left partly updated.
            try
            {
                QueueForClassification = reader.ReadByte();
            }
            catch
            {
                throw new MessageUnpackException("QueueForClassification");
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
    /// Registers the structure under the Igmp category; GetFields lists the field descriptors in
    /// the same order the fields are packed.
    /// </summary>
    internal class OnuIgmpSnoopingPortCfgDescriptor : StructureDescriptor<OnuIgmpSnoopingPortCfg>
    {
        public OnuIgmpSnoopingPortCfgDescriptor()
            : base("OnuIgmpSnoopingPortCfg", "ONU IGMP Snooping Port Cfg", "IGMP snooping configuration (per port)", Categories.Igmp, null)
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor(),
                new OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor()
            };
        }
    } // OnuIgmpSnoopingPortCfgDescriptor class


    /// <summary>
    /// Gives the framework read and write access to NumIgmpGroups by going through the property, so
    /// writes pass its change check and notification.
    /// </summary>
    internal class OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor : FieldDescriptor<byte, OnuIgmpSnoopingPortCfg>
    {
        public OnuIgmpSnoopingPortCfg_NumIgmpGroupsFieldDescriptor()
            : base("NumIgmpGroups", "Num IGMP Groups", "Maxmimum number of IGMP groups")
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

    } // NumIgmpGroups class

    /// <summary>
    /// Follows the same pattern as the NumIgmpGroups descriptor, for the QueueForClassification
    /// byte.
    /// </summary>
    internal class OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor : FieldDescriptor<byte, OnuIgmpSnoopingPortCfg>
    {
        public OnuIgmpSnoopingPortCfg_QueueForClassificationFieldDescriptor()
            : base("QueueForClassification", "Queue For Classification", "Queue index for classification")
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

    } // QueueForClassification class

    /// <summary>
    /// Each of the eight entries is one bit, from 1 to 128, so together they cover every bit of the
    /// byte; for example, ports 1 and 3 together are 1 + 4 = 5.
    /// </summary>
    internal class OnuIgmpPortBitmapDescriptor : EnumDescriptor<OnuIgmpPortBitmap, byte>
    {
        public OnuIgmpPortBitmapDescriptor()
            : base("OnuIgmpPortBitmap", "ONU IGMP Port Bitmap", "IGMP port bitmap to use for UNI ports", Categories.Igmp, true)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Port1", "Port1", "UNI port 1", 1),
                new EnumEntryDescriptor<byte>("Port2", "Port2", "UNI port 2", 2),
                new EnumEntryDescriptor<byte>("Port3", "Port3", "UNI port 3", 4),
                new EnumEntryDescriptor<byte>("Port4", "Port4", "UNI port 4", 8),
                new EnumEntryDescriptor<byte>("Port5", "Port5", "UNI port 5", 16),
                new EnumEntryDescriptor<byte>("Port6", "Port6", "UNI port 6", 32),
                new EnumEntryDescriptor<byte>("Port7", "Port7", "UNI port 7", 64),
                new EnumEntryDescriptor<byte>("Port8", "Port8", "UNI port 8", 128)
            };
        }
    } // OnuIgmpPortBitmapDescriptor class

    /// <summary>
    /// The five entries use the low five bits of the UInt16, from 1 to 16; for example, VLAN plus
    /// IP destination is 2 + 4 = 6.
    /// </summary>
    internal class OnuIgmpFwdWaysDescriptor : EnumDescriptor<OnuIgmpFwdWays, UInt16>
    {
        public OnuIgmpFwdWaysDescriptor()
            : base("OnuIgmpFwdWays", "ONU IGMP Fwd Ways", "Ways to forward IGMP frames", Categories.Igmp, true)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[]
            {
                new EnumEntryDescriptor<UInt16>("L2DestAddr", "L2 Dest Addr", "L2 (MAC) destination address", 1),
                new EnumEntryDescriptor<UInt16>("Vlan", "Vlan", "VLAN tag", 2),
                new EnumEntryDescriptor<UInt16>("IpDa", "IP Da", "IP destination address", 4),
                new EnumEntryDescriptor<UInt16>("IpSa", "IP Sa", "IP source address", 8),
                new EnumEntryDescriptor<UInt16>("LogicalLink", "Logical Link", "Logical link ID", 16)
            };
        }
    } // OnuIgmpFwdWaysDescriptor class
}
