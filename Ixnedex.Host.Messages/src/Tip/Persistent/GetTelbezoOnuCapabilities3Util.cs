/*
 * Keeps the state of one ONU capability query between calls. LinkMac picks the ONU, and
 * IsIPv6Aware and PowerCtrlType hold the last reported capabilities. TryGet sends a
 * GetTelbezoOnuCapabilities3Request carrying LinkMac over the stored olt connection. On success it
 * copies all three values from the response through the property setters, which raise
 * PropertyChanged only for values that differ. Get does the same but throws on any error. Pack and
 * Unpack write and read LinkMac, then IsIPv6Aware and PowerCtrlType as one byte each.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Queries the device capabilities
    /// </summary>
    public class GetTelbezoOnuCapabilities3Util : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuCapabilities3Util>
    {
        #region Members

        private OltCommunicationLib.OltCommunication olt;
        private MacAddress linkMac;
        private byte isIPv6Aware;
        private TelbezoOnuPowerSupplyControlType powerCtrlType;

        #endregion Members

        #region Constructor

        public GetTelbezoOnuCapabilities3Util(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            linkMac = new MacAddress();
            isIPv6Aware = 0;
            // Defaults before any query: no IPv6 awareness (0) and NotSupport for power control.
            powerCtrlType = TelbezoOnuPowerSupplyControlType.NotSupport;
        }

        /// <summary>
        /// Leaves olt null until ReInitializeOltConnection supplies one; TryGet passes olt straight
        /// to TrySend.
        /// </summary>
        public GetTelbezoOnuCapabilities3Util()
            : this(null)
        {
            //please call ReInitializeOltConnection
        }

        #endregion Constructor

        #region Properties

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == this.LinkMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        public byte IsIPv6Aware
        {
            get { return isIPv6Aware; }
            set
            {
                // These are value types, so the early return compares values and skips the event
                // when nothing changed, and no null check is needed.
                if (value == this.IsIPv6Aware)
                    return;

                this.isIPv6Aware = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsIPv6Aware"));
            }
        }

        public TelbezoOnuPowerSupplyControlType PowerCtrlType
        {
            get { return powerCtrlType; }
            set
            {
                if (value == this.PowerCtrlType)
                    return;

                this.powerCtrlType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PowerCtrlType"));
            }
        }
        #endregion Properties

        #region Public Methods

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Synchronously attempts to execute this with the provided olt settings
        /// Will block until function completion
        /// </summary>
        /// <returns></returns>
        /// <exception cref="MessageUnpackException">The message received back from the device was not as expected</exception>
        /// <exception cref="NoResponseException">A response from the device was expected but not received within the timeout period</exception>
        /// <exception cref="BadResponseException">A response was received from the device but it doesn't match the request (more details available in the exception)</exception>
        /// <exception cref="OltDisabledException">This utility was created using a disabled Olt connection object</exception>
        /// <exception cref="BusyException">Another operation using the same serial port is in progress</exception>
        public void Get()
        {
            // Errors carried in the result are rethrown here as exceptions.
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoOnuCapabilities3Request.SendResult TryGet()
        {
            var request = new GetTelbezoOnuCapabilities3Request();

            // The request gets this object's own MacAddress instance, not a copy.
            request.LinkMac = this.LinkMac;
            var result = request.TrySend(olt);

            // On failure, the three properties keep their previous values.
            if (result.IsSuccess)
            {
                this.LinkMac = result.Response.LinkMac;
                this.IsIPv6Aware = result.Response.IsIPv6Aware;
                this.PowerCtrlType = result.Response.PowerCtrlType;
            }

            return result;
        }

        #endregion Public Methods

        #region Object Implementation

        public new GetTelbezoOnuCapabilities3Util Clone()
        {
            // The clone shares the olt connection, copies LinkMac deeply and copies the two value
            // fields.
            var ret = new GetTelbezoOnuCapabilities3Util(olt);
            ret.LinkMac = this.LinkMac.Clone();
            ret.IsIPv6Aware = this.IsIPv6Aware;
            ret.PowerCtrlType = this.PowerCtrlType;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetTelbezoOnuCapabilities3Util other)
        {
            // Equality covers the three data fields and ignores olt.
            if ((object)other == null)
                return false;

            if (!this.LinkMac.Equals(other.LinkMac))
                return false;

            if (!this.IsIPv6Aware.Equals(other.IsIPv6Aware))
                return false;

            if (!this.PowerCtrlType.Equals(other.PowerCtrlType))
                return false;


            return true;
        }


        #endregion Object Implementation

        #region PackableNotifyBase Implementation

        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            writer.Write(IsIPv6Aware);
            // The enum is narrowed to one byte on the wire.
            writer.Write((byte)PowerCtrlType);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // LinkMac is filled in place, so no PropertyChanged is raised for it. The next two
                // fields go through their setters and can raise it.
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                IsIPv6Aware = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IsIPv6Aware");
            }
            try
            {
                // Casting a byte to the enum does not validate it, so a byte value with no named
                // member is stored as is rather than failing here.
                PowerCtrlType = (TelbezoOnuPowerSupplyControlType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PowerCtrlType");
            }
        }

        #endregion PackableNotifyBase Implementation
    }
}
