/*
 * Holds a response that reports loop-timing values for one port and converts them to and from a
 * binary stream. Pack writes the port label and then four 16-bit fields in a fixed order. Unpack
 * reads them back in that same order into the existing port object and through the property
 * setters, so the two methods must be changed together. Each setter raises PropertyChanged only
 * when the value differs. Equals compares the port and all four numeric fields, and GetByteLength
 * reports the size that Pack is expected to produce.
 */
using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Provides the EPON Loop Timing of the OLT.
    /// </summary>
    public class GetEponLoopTimingResponseBase : PackableNotifyBase, IEquatable<GetEponLoopTimingResponseBase>
    {
        /// <summary>
        /// Creating a PortLabel here gives Pack and Unpack a port object to work on before any
        /// value is assigned; the numeric fields start at zero.
        /// </summary>
        public GetEponLoopTimingResponseBase()
        {
			port = new PortLabel();
			minPropDelay = 0;
			maxPropDelay = 0;
			onuDelay = 0;
			oltUpDnDelayOffset = 0;
        }

        /// <summary>
        /// Complete constructor.
        /// </summary>
        /// <param name="port"></param>
        /// <param name="minPropDelay">[in]The minimum propagation delay for all ONUs</param>
        /// <param name="maxPropDelay">[in]The maximum propagation delay for all ONUs</param>
        /// <param name="onuDelay">[in]The ONU processing delay</param>
        /// <param name="oltUpDnDelayOffset">[in]The OLT processing delay</param>
        public GetEponLoopTimingResponseBase(PortLabel port, ushort minPropDelay, ushort maxPropDelay, ushort onuDelay, short oltUpDnDelayOffset)
            : this()
        {
            // Assigning through the properties rather than the fields means a null port throws
            // ArgumentNullException and each changed value raises PropertyChanged.
            this.Port = port;
            this.MinPropDelay = minPropDelay;
            this.MaxPropDelay = maxPropDelay;
            this.OnuDelay = onuDelay;
            this.OltUpDnDelayOffset = oltUpDnDelayOffset;
        }

        #region Properties

        private PortLabel port;

        public PortLabel Port
        {
            get { return this.port; }
            set 
            {
                // A value equal to the current one returns before the null check and before any
                // notification is raised.
                if (value == this.Port)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private ushort minPropDelay;

        public ushort MinPropDelay
        {
            get { return this.minPropDelay; }
            set 
            {
                if (value == this.MinPropDelay)
                    return;
                this.minPropDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinPropDelay"));
            }
        }

        private ushort maxPropDelay;

        public ushort MaxPropDelay
        {
            get { return this.maxPropDelay; }
            set 
            {
                if (value == this.MaxPropDelay)
                    return;
                this.maxPropDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxPropDelay"));
            }
        }

        private ushort onuDelay;

        public ushort OnuDelay
        {
            get { return this.onuDelay; }
            set 
            {
                if (value == this.OnuDelay)
                    return;
                this.onuDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuDelay"));
            }
        }

        /// <summary>
        /// Unlike the other fields this one is signed, so negative offsets are kept through a Pack
        /// and Unpack round trip.
        /// </summary>
        private short oltUpDnDelayOffset;

        public short OltUpDnDelayOffset
        {
            get { return this.oltUpDnDelayOffset; }
            set 
            {
                if (value == this.OltUpDnDelayOffset)
                    return;
                this.oltUpDnDelayOffset = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltUpDnDelayOffset"));
            }
        }

        #endregion
		
		#region IEquatable<GetEponLoopTimingResponseBase> Members

        public bool Equals(GetEponLoopTimingResponseBase other)
        {
			// A null argument gives false, and the comparison stops at the first field that
			// differs.
			if (other == null)
				return false;

			if (!this.Port.Equals(other.Port))
			    return false;

			if (!this.MinPropDelay.Equals(other.MinPropDelay))
			    return false;

			if (!this.MaxPropDelay.Equals(other.MaxPropDelay))
			    return false;

			if (!this.OnuDelay.Equals(other.OnuDelay))
			    return false;

			if (!this.OltUpDnDelayOffset.Equals(other.OltUpDnDelayOffset))
			    return false;

			return true;
        }

        #endregion

        /// <summary>
        /// The write order here defines the layout Unpack expects: port, MinPropDelay,
        /// MaxPropDelay, OnuDelay, OltUpDnDelayOffset, with BinaryWriter writing each ushort or
        /// short as two little-endian bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
                {
                    this.Port.Pack(writer);
                }
            writer.Write(this.MinPropDelay);
            writer.Write(this.MaxPropDelay);
            writer.Write(this.OnuDelay);
            writer.Write(this.OltUpDnDelayOffset);
        }

        public override void Unpack(System.IO.BinaryReader reader)
 
        {
            // Each field has its own try block so that a failure, such as a stream that ends
            // early, becomes a MessageUnpackException naming that field; the caught exception is
            // discarded, and fields read before the failure keep their new values.
            try
            {
            this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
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
            // ReadInt16 matches the signed short written by Pack, so a stored offset of -5 reads
            // back as -5, not 65531.
            this.OltUpDnDelayOffset = reader.ReadInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltUpDnDelayOffset");
            }
        }

        /// <summary>
        /// The total counts 8 bytes for the port label plus 2 for each of the four 16-bit fields,
        /// so 8 + 4 × 2 = 16; a field added to Pack needs a matching term here.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;
            ret += 8;
            ret += 2;
            ret += 2;
            ret += 2;
            ret += 2;
            return ret;
        }

    }
}
