/*
 * Keeps a local copy of one ONU's multicast switching mode and syncs it with the device through
 * the get and set messages, sent over the OltCommunication stored in a field. TryGet asks for the
 * current TargetOnu and, on success, takes both address and mode from the reply; TrySet sends both
 * values and on success takes back only the address. Get and Set do the same, then throw any error
 * in the result. The connection must be supplied through the constructor or
 * ReInitializeOltConnection before any send. Pack and Unpack use the 7-byte layout of the get
 * response: 6 address bytes, then one mode byte.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{

    public class TelbezoMulticastModeUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoMulticastModeUtil>
    {
        /// <summary>
        /// Null when built with the parameterless constructor; it is passed to TrySend unchecked.
        /// </summary>
        private OltCommunication olt;
        private MacAddress targetOnu;
        private TelbezoOnuMulticastSwitchingMode mode;

        public TelbezoMulticastModeUtil(OltCommunication olt)
        {
            // Stores the connection first; the address and mode defaults match those of the get
            // response.
            ReInitializeOltConnection(olt);
            targetOnu = new MacAddress();
            mode = TelbezoOnuMulticastSwitchingMode.IgmpMldSnooping;
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must be called before Get or
        /// Set.
        /// </summary>
        public TelbezoMulticastModeUtil() : this(null) { }
        

        #region Properties

        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // Unchanged values return early; null is rejected after that check.
                if (value == TargetOnu) return;
                if (value == null)
                    throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public TelbezoOnuMulticastSwitchingMode Mode
        {
            get { return mode; }
            set
            {
                if (value == Mode) return;
                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        #endregion

        #region Communication Methods


        /// <summary>
        /// Replaces the connection used by later sends; clones keep whichever connection was
        /// current when they were made.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Turns any failure recorded by TryGet into an exception.
            TryGet().ThrowErrorExceptions();
        }

        public GetTelbezoMulticastModeRequest.SendResult TryGet()
        {
            GetTelbezoMulticastModeRequest req = new GetTelbezoMulticastModeRequest();
            // The request receives this object's own MacAddress instance, since the request setter
            // stores the reference.
            req.TargetOnu = TargetOnu;
            GetTelbezoMulticastModeRequest.SendResult result = req.TrySend(olt);

            // On failure the local address and mode are left as they were.
            if (result.IsSuccess)
            {
                // The get SendResult has already checked that this address equals the one
                // requested.
                TargetOnu = result.Response.TargetOnu;
                Mode = result.Response.Mode;
            }

            return result;
        }
        /// <summary>
        /// Turns any failure recorded by TrySet into an exception.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetTelbezoMulticastModeRequest.SendResult TrySet()
        {
            SetTelbezoMulticastModeRequest req = new SetTelbezoMulticastModeRequest();
            req.TargetOnu = TargetOnu;
            req.Mode = Mode;
            // On success only the address is read back; Mode keeps the value that was sent.
            SetTelbezoMulticastModeRequest.SendResult result = req.TrySend(olt);

            if (result.IsSuccess)
            {
                TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// The clone shares the connection but owns a copy of the address.
        /// </summary>
        public TelbezoMulticastModeUtil Clone()
        {
            var retVal = new TelbezoMulticastModeUtil(olt);

            retVal.TargetOnu = (MacAddress)TargetOnu.Clone();
            retVal.Mode = Mode;

            return retVal;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Only address and mode are compared; the connection is ignored.
        /// </summary>
        public bool Equals(TelbezoMulticastModeUtil other)
        {
            if (other == null)
                return false;

            if(!TargetOnu.Equals(other.TargetOnu)) return false;
            if(!Mode.Equals(other.Mode)) return false;
                
            return true;
        }


        /// <summary>
        /// Same byte layout as the get response; this class has no GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            writer.Write((byte)Mode);
        }

        /// <summary>
        /// Any mode byte is accepted as an enum value; only read failures become
        /// MessageUnpackException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            { TargetOnu.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

            try
            { Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte(); }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
        }
    }
}
