using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps the state of one GPIO pin on the host side and syncs it with the device through
    /// messages 72 and 73. Property setters raise change events only when a value actually changes.
    /// </summary>
    public class OltGpioUtil : PackableNotifyBase, ICloneable, IEquatable<OltGpioUtil>
    {
        private OltCommunication olt;
        private byte pinIdx;
        private Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir dir;
        private Boolean val;


        /// <summary>
        /// Construct a new instance of the <see cref=" OltGpioUtil "/> class.
        /// </summary>
        /// <param name="olt">The olt communication instance.</param>
      
        public OltGpioUtil(OltCommunication olt)
        {
        // The connection may be null here when built through the parameterless constructor. It
        // must be set with ReInitializeOltConnection before Get or Set can send anything.
        ReInitializeOltConnection(olt);
            pinIdx = (byte)(0);
            dir = Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir.Input;
            val = (Boolean)(false);
        }

        /// <summary>
        /// Construct a new instance of the <see cref=" OltGpioUtil "/> class.
        /// </summary>
      
        public OltGpioUtil()
            : this((OltCommunication)null)
        {
        }


        #region Local Properties

        /// <summary>
        /// PinIdx MUST be unique for each GPIO
        /// Some pins are reserved (GPIO 0 and 1).  Others can be user configured.
        /// </summary>
        public byte PinIdx
        {
            get { return pinIdx; }
            set
            {
                // Returning early on an equal value stops redundant PropertyChanged events, for
                // example when TryGet writes back the same pin index.
                if (value == PinIdx) { return; }
                pinIdx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }


        /// <summary>
        /// Direction of the GPIO
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir Dir
        {
            get { return dir; }
            set
            {
                if (value == Dir) { return; }
                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }


        /// <summary>
        /// Value to set the GPIO (only valid for QERR0D, OLTRST0D, OLTRST1D and user configured Output GPIOs)
        /// </summary>
        public Boolean Val
        {
            get { return val; }
            set
            {
                if (value == Val) { return; }
                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        #endregion


        #region Communication Methods
        /// <summary>
        /// Reinitializes the communications channel.
        /// </summary>
        /// <param name="olt">The new OLT communications instance.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a request to refresh the data of this instance.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Tries to send a request to refresh the data of this instance.
        /// </summary>
        public GetOltGpioRequest.SendResult TryGet()
        {
            GetOltGpioRequest request = new GetOltGpioRequest();
            request.PinIdx = PinIdx;

            // Only PinIdx goes into the request. The device fills in the direction and value.
            GetOltGpioRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                    // Local state is overwritten only on success. On failure the previous values
                    // stay and the result holds the error.
                    PinIdx = result.Response.PinIdx;
                    Dir = result.Response.Dir;
                    Val = result.Response.Val;
            }

            return result;
        }

        /// <summary>
        /// Sends a request to update the data of this instance.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Tries to send a request to update the data of this instance.
        /// </summary>
        public SetOltGpioRequest.SendResult TrySet()
        {
            SetOltGpioRequest request = new SetOltGpioRequest();
            request.PinIdx = PinIdx;
            request.Dir = Dir;
            request.Val = Val;

            SetOltGpioRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                    // Only the pin index is echoed back by the set response, so Dir and Val keep
                    // the values that were sent.
                    PinIdx = result.Response.PinIdx;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Constructs a clone of this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public OltGpioUtil Clone()
        {
            // The clone shares the same connection instance. Only the pin fields are copied.
            OltGpioUtil clone = new OltGpioUtil(olt);
            clone.PinIdx = PinIdx;
            clone.Dir = Dir;
            clone.Val = Val;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.
        /// </param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(OltGpioUtil other)
        {
            //If you can set it, get it, and compare it.  We want to remove any 
            //fields that aren't available.
            if ((object)other == null) { return false; }

            return
                PinIdx.Equals(other.PinIdx) &&
                Dir.Equals(other.Dir) &&
                Val.Equals(other.Val);
        }

        /// <summary>
        /// The wire layout is three bytes: pin index, direction as one byte, then value as one
        /// byte. Unpack must read them in this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(PinIdx);
            writer.Write((byte)Dir);
            writer.Write(Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or bad stream reports which
            // field failed through MessageUnpackException.
            try
            {
                PinIdx = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PinIdx");
            }
            try
            {
                // The byte is cast to the enum without any range check, so an undefined direction
                // value is accepted as it is.
                Dir = (Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dir");
            }
            try
            {
                Val = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
        }

    }
}
