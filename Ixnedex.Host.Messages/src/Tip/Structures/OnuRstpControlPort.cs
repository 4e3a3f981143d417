/*
 * Port settings for a single RSTP port: a reserved byte, a priority byte and a 32-bit cost, packed
 * into six bytes. Every property raises PropertyChanged only on change. Pack, Unpack and
 * GetByteLength agree on the field order and sizes, and Clone and Equals copy and compare all
 * three fields, Reserved included.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuRstpControlPort : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OnuRstpControlPort>
    {
        private Byte reserved;
        /// <summary>
        /// Reserved -- do not use
        /// </summary>
        public Byte Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved) { return; }
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        private Byte portPri;
        /// <summary>
        /// Port priority
        /// </summary>
        public Byte PortPri
        {
            get { return portPri; }
            set
            {
                if (value == PortPri) { return; }
                portPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortPri"));
            }
        }

        private UInt32 portCost;
        /// <summary>
        /// Port cost
        /// </summary>
        public UInt32 PortCost
        {
            get { return portCost; }
            set
            {
                if (value == PortCost) { return; }
                portCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortCost"));
            }
        }

        /// <summary>
        /// The fields are already zero, so these assignments take the no-change path and raise no
        /// events.
        /// </summary>
        public OnuRstpControlPort() { Reserved = 0; PortPri = 0; PortCost = 0; }

        public OnuRstpControlPort(Byte reserved, Byte portPri, UInt32 portCost) : this() { Reserved = reserved; PortPri = portPri; PortCost = portCost; }

        #region IEquatable<OnuRstpControlPort> Members

        public Boolean Equals(OnuRstpControlPort other)
        {
            if ((Object)other == null) { return false; }
            return Reserved.Equals(other.Reserved) &&
                PortPri.Equals(other.PortPri) &&
                PortCost.Equals(other.PortCost);
        }

        #endregion

        /// <summary>
        /// Six bytes: Reserved, PortPri, then PortCost as four little-endian bytes from
        /// BinaryWriter. A cost of 20000 (0x4E20) is written as 20 4E 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Reserved);
            writer.Write(PortPri);
            writer.Write(PortCost);
        }

        #region ICloneable<OnuRstpControlPort> Members

        public OnuRstpControlPort Clone()
        {
            OnuRstpControlPort result = new OnuRstpControlPort();
            result.Reserved = this.Reserved;
            result.PortPri = this.PortPri;
            result.PortCost = this.PortCost;
            return result;
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Sum of the fixed field sizes, 1 + 1 + 4 = 6, matching what Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 len = 0;
            len += 1; //Reserved
            len += 1; //PortPri
            len += 4; //PortCost

            return len;
        }

        #endregion

        /// <summary>
        /// Reads in Pack's order. A stream holding only two bytes fails on PortCost after setting
        /// the first two fields.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Reserved = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("Reserved"); }
            try { PortPri = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("PortPri"); }
            try { PortCost = reader.ReadUInt32(); } catch (Exception ex) { throw new MessageUnpackException("PortCost"); }
        }

        #region ICloneable Members

        Object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
