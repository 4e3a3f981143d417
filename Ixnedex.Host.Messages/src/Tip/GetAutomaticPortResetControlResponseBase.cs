/*
 * Holds the data of the 0x245 reply: the port, an enable flag and five timing values. Each value
 * sits behind a property that raises PropertyChanged only when the value changes. The default
 * constructor sets the same defaults the field descriptors declare, and the full constructor
 * applies its arguments over those defaults through the properties. Pack, Unpack and GetByteLength
 * define the binary layout, with Port first and then the six values in declaration order, and the
 * three must stay in step. Equals compares all seven fields.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutomaticPortResetControlResponseBase : PackableNotifyBase, IEquatable<GetAutomaticPortResetControlResponseBase>
    {
        #region Instance Variables
        /// <summary>
        /// Backing fields. Assigning them directly skips the change notification and, for port, the
        /// null check.
        /// </summary>
        private PortLabel port;
        private bool enabled;
        private uint waitBeforeTriggerLinksUp;
        private uint waitBetweenResetLinksUp;
        private uint waitBeforeTriggerLinksDown;
        private uint timeToAllowAfterTrigger;
        private uint timeToHoldLaserOff;
        #endregion

        public GetAutomaticPortResetControlResponseBase() :
            base()
        {
            // Port starts as a new PortLabel, so it is not null after construction. Equals, Pack
            // and Unpack all call methods on it without checking.
            port = new PortLabel();
            enabled = false;
            // These five numbers must match the DefaultValue overrides in the field descriptors.
            waitBeforeTriggerLinksUp = 10000;
            waitBetweenResetLinksUp = 50000;
            waitBeforeTriggerLinksDown = 30000000;
            timeToAllowAfterTrigger = 200;
            timeToHoldLaserOff = 500;
        }


        /// <summary>
        /// this() runs first, so each property below compares against the defaults and raises
        /// PropertyChanged only for arguments that differ. A null port that differs from the fresh
        /// PortLabel throws ArgumentNullException.
        /// </summary>
        public GetAutomaticPortResetControlResponseBase( PortLabel port, bool enabled, uint waitBeforeTriggerLinksUp, uint waitBetweenResetLinksUp, uint waitBeforeTriggerLinksDown, uint timeToAllowAfterTrigger, uint timeToHoldLaserOff) :
            this()
        {
            this.Port = port;
            this.Enabled = enabled;
            this.WaitBeforeTriggerLinksUp = waitBeforeTriggerLinksUp;
            this.WaitBetweenResetLinksUp = waitBetweenResetLinksUp;
            this.WaitBeforeTriggerLinksDown = waitBeforeTriggerLinksDown;
            this.TimeToAllowAfterTrigger = timeToAllowAfterTrigger;
            this.TimeToHoldLaserOff = timeToHoldLaserOff;
        }

        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                // The null test is nested inside the change test, so it runs only when value
                // differs from the current Port.
                if (value != this.Port)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    this.port = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                // Assigning the current value raises no event. Every setter below follows the same
                // pattern.
                if (value != this.Enabled)
                {
                    this.enabled = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
                }
            }
        }

        public uint WaitBeforeTriggerLinksUp
        {
            get
            {
                return this.waitBeforeTriggerLinksUp;
            }
            set
            {
                if (value != this.WaitBeforeTriggerLinksUp)
                {
                    this.waitBeforeTriggerLinksUp = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WaitBeforeTriggerLinksUp"));
                }
            }
        }

        public uint WaitBetweenResetLinksUp
        {
            get
            {
                return this.waitBetweenResetLinksUp;
            }
            set
            {
                if (value != this.WaitBetweenResetLinksUp)
                {
                    this.waitBetweenResetLinksUp = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WaitBetweenResetLinksUp"));
                }
            }
        }

        public uint WaitBeforeTriggerLinksDown
        {
            get
            {
                return this.waitBeforeTriggerLinksDown;
            }
            set
            {
                if (value != this.WaitBeforeTriggerLinksDown)
                {
                    this.waitBeforeTriggerLinksDown = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WaitBeforeTriggerLinksDown"));
                }
            }
        }

        public uint TimeToAllowAfterTrigger
        {
            get
            {
                return this.timeToAllowAfterTrigger;
            }
            set
            {
                if (value != this.TimeToAllowAfterTrigger)
                {
                    this.timeToAllowAfterTrigger = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("TimeToAllowAfterTrigger"));
                }
            }
        }

        public uint TimeToHoldLaserOff
        {
            get
            {
                return this.timeToHoldLaserOff;
            }
            set
            {
                if (value != this.TimeToHoldLaserOff)
                {
                    this.timeToHoldLaserOff = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("TimeToHoldLaserOff"));
                }
            }
        }

        #region IEquatable<GetAutomaticPortResetControlResponseBase> Members

        /// <summary>
        /// Checks fields in declaration order and returns false at the first difference; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetAutomaticPortResetControlResponseBase other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Uses PortLabel.Equals, so the port comparison is whatever that type defines.
            if (!this.Port.Equals(other.Port))
            {
                return false;
            }
            if (!this.Enabled.Equals(other.Enabled))
            {
                return false;
            }
            if (!this.WaitBeforeTriggerLinksUp.Equals(other.WaitBeforeTriggerLinksUp))
            {
                return false;
            }
            if (!this.WaitBetweenResetLinksUp.Equals(other.WaitBetweenResetLinksUp))
            {
                return false;
            }
            if (!this.WaitBeforeTriggerLinksDown.Equals(other.WaitBeforeTriggerLinksDown))
            {
                return false;
            }
            if (!this.TimeToAllowAfterTrigger.Equals(other.TimeToAllowAfterTrigger))
            {
                return false;
            }
            if (!this.TimeToHoldLaserOff.Equals(other.TimeToHoldLaserOff))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Layout: Port as written by PortLabel.Pack, then Enabled as the single byte BinaryWriter
        /// writes for a bool, then the five uint values as four little-endian bytes each. Unpack
        /// and GetByteLength assume this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.Enabled);
            writer.Write(this.WaitBeforeTriggerLinksUp);
            writer.Write(this.WaitBetweenResetLinksUp);
            writer.Write(this.WaitBeforeTriggerLinksDown);
            writer.Write(this.TimeToAllowAfterTrigger);
            writer.Write(this.TimeToHoldLaserOff);
        }

        /// <summary>
        /// Reads in the same order Pack writes. Each step sets its property, so values read before
        /// a failure stay in place and have already raised PropertyChanged. The failure is reported
        /// only as a MessageUnpackException naming the field, and the underlying exception is not
        /// attached.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Port is unpacked into the existing PortLabel instance, so this class raises no
                // Port change event here.
                this.Port.Unpack(reader);
            }
            catch( Exception )
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // ReadBoolean consumes one byte. Running out of data raises EndOfStreamException,
                // which becomes the field-named exception below.
                this.Enabled = reader.ReadBoolean();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("Enabled");
            }
            try
            {
                this.WaitBeforeTriggerLinksUp = reader.ReadUInt32();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("WaitBeforeTriggerLinksUp");
            }
            try
            {
                this.WaitBetweenResetLinksUp = reader.ReadUInt32();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("WaitBetweenResetLinksUp");
            }
            try
            {
                this.WaitBeforeTriggerLinksDown = reader.ReadUInt32();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("WaitBeforeTriggerLinksDown");
            }
            try
            {
                this.TimeToAllowAfterTrigger = reader.ReadUInt32();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("TimeToAllowAfterTrigger");
            }
            try
            {
                this.TimeToHoldLaserOff = reader.ReadUInt32();
            }
            catch( Exception )
            {
                throw new MessageUnpackException("TimeToHoldLaserOff");
            }

        }

        /// <summary>
        /// Worked total: 8 for Port + 1 for Enabled + 5 × 4 for the uint values = 29 bytes. The 8
        /// is fixed here rather than taken from PortLabel, so it must match what Port.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retVal = 0;

            retVal += 8; // Port
            // sizeof(byte) stands for the one byte that BinaryWriter writes for a bool.
            retVal += sizeof(byte); // Enabled
            retVal += sizeof(uint); // WaitBeforeTriggerLinksUp
            retVal += sizeof(uint); // WaitBetweenResetLinksUp
            retVal += sizeof(uint); // WaitBeforeTriggerLinksDown
            retVal += sizeof(uint); // TimeToAllowAfterTrigger
            retVal += sizeof(uint); // TimeToHoldLaserOff
            return retVal;
        }
        #endregion
    }
}
