/*
 * Holds an editable copy of the six ONU clock transport settings and sends them to an OLT through
 * SetOnuClockTransportConfigurationRequest. TrySet copies each property into a new request, sends
 * it over the stored OltCommunication, and on success takes the ONU MAC from the response. Set
 * does the same and then passes the result to ThrowErrorExceptions. The connection is kept apart
 * from the settings: Clone hands the same connection to the copy, while Equals, Pack and Unpack
 * look only at the six settings. Each setter raises PropertyChanged only when its value actually
 * changes, so writing the same value again notifies no one.
 */
using System;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class SetOnuClockTransportConfigurationUtil
		: PackableNotifyBase,
		ICloneable,
		IEquatable<SetOnuClockTransportConfigurationUtil>
	{
		#region Member Variables
        /// <summary>
        /// TrySet passes this connection to TrySend, which calls Send on it. It is null after the
        /// parameterless constructor until ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;
        MacAddress onuMac;
        int latencyAdjustment;
        bool initializeClockTransportFirmware;
        bool todTextOutput;
        bool onePpsPulseOutput;
        bool rangeAllOnus;
		#endregion

        #region Constructors
        /// <summary>
        /// Settings start as an empty MacAddress, zero latency and all four flags off. The
        /// connection may be null here.
        /// </summary>
        public SetOnuClockTransportConfigurationUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
            onuMac = new MacAddress();
            latencyAdjustment = 0;
            initializeClockTransportFirmware = false;
            todTextOutput = false;
            onePpsPulseOutput = false;
            rangeAllOnus = false;
		}

        public SetOnuClockTransportConfigurationUtil()
            : this(null)
        {
        }
        #endregion

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // The equality test comes first, so assigning the current value returns with no
                // notification. A null that gets past it is rejected, which keeps OnuMac non-null
                // for Pack, Clone and Equals, since they call into it without checks.
                if (value == OnuMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        public int LatencyAdjustment
        {
            get { return latencyAdjustment; }
            set
            {
                // There is no range check, so any Int32 is stored and later sent as a 4-byte
                // field.
                if (value == LatencyAdjustment)
                    return;
                latencyAdjustment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LatencyAdjustment"));
            }
        }

        public bool InitializeClockTransportFirmware
        {
            get { return initializeClockTransportFirmware; }
            set
            {
                if (value == InitializeClockTransportFirmware)
                    return;
                initializeClockTransportFirmware = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InitializeClockTransportFirmware"));
            }
        }

        public bool TodTextOutput
        {
            get { return todTextOutput; }
            set
            {
                if (value == TodTextOutput)
                    return;
                todTextOutput = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TodTextOutput"));
            }
        }

        public bool OnePpsPulseOutput
        {
            get { return onePpsPulseOutput; }
            set
            {
                if (value == OnePpsPulseOutput)
                    return;
                onePpsPulseOutput = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnePpsPulseOutput"));
            }
        }

        public bool RangeAllOnus
        {
            get { return rangeAllOnus; }
            set
            {
                if (value == RangeAllOnus)
                    return;
                rangeAllOnus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeAllOnus"));
            }
        }

        #region Misc. methods

        /// <summary>
        /// Replaces the connection used by later Set or TrySet calls and leaves the settings
        /// untouched.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
        #endregion

        #region Send methods
        public void Set()
		{
			// Builds and sends the same request as TrySet. After ThrowErrorExceptions the result
			// is discarded.
			this.TrySet().ThrowErrorExceptions();
		}
		
        public SetOnuClockTransportConfigurationRequest.SendResult TrySet()
		{
			//create a new request message and fill out the fields that are needed
			SetOnuClockTransportConfigurationRequest request = new SetOnuClockTransportConfigurationRequest();
            request.OnuMac = OnuMac;
            request.LatencyAdjustment = LatencyAdjustment;
            request.InitializeClockTransportFirmware = InitializeClockTransportFirmware;
            request.TodTextOutput = TodTextOutput;
            request.OnePpsPulseOutput = OnePpsPulseOutput;
            request.RangeAllOnus = RangeAllOnus;

			//send the message
			SetOnuClockTransportConfigurationRequest.SendResult result = request.TrySend(olt);

			//if success, update its own information
			if(result.IsSuccess)
			{
				// Only a successful send reaches here, and by then the response MAC has passed the
				// SendResult equality check. This copies that MAC back into the settings.
				OnuMac = result.Response.OnuMac;
			}
			return result;
		}

		#endregion

		#region Equality Functions
        public SetOnuClockTransportConfigurationUtil Clone()
        {
            // The copy shares the same connection object. Its MAC comes from OnuMac.Clone() rather
            // than from the same reference.
            SetOnuClockTransportConfigurationUtil clone = new SetOnuClockTransportConfigurationUtil(olt);
            clone.OnuMac = OnuMac.Clone();
            clone.LatencyAdjustment = LatencyAdjustment;
            clone.InitializeClockTransportFirmware = InitializeClockTransportFirmware;
            clone.TodTextOutput = TodTextOutput;
            clone.OnePpsPulseOutput = OnePpsPulseOutput;
            clone.RangeAllOnus = RangeAllOnus;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(SetOnuClockTransportConfigurationUtil other)
        {
            // The connection is not compared, so two utilities bound to different OLTs but holding
            // the same six settings are equal. All six nested checks must pass to return true.
            if(other == null)
                return false;
            if (OnuMac.Equals(other.OnuMac))
                if (LatencyAdjustment.Equals(other.LatencyAdjustment))
                    if (InitializeClockTransportFirmware.Equals(other.InitializeClockTransportFirmware))
                        if (TodTextOutput.Equals(other.TodTextOutput))
                            if (OnePpsPulseOutput.Equals(other.OnePpsPulseOutput))
                                if (RangeAllOnus.Equals(other.RangeAllOnus))
                                    return true;
            return false;
        }
        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes the layout counted by the request's GetByteLength, in this order: the MAC,
            // the latency as a little-endian 4-byte Int32, then the four flags at one byte each.
            // Unpack must read in exactly this order.
            OnuMac.Pack(writer);
            writer.Write(this.LatencyAdjustment);
            writer.Write(this.InitializeClockTransportFirmware);
            writer.Write(this.TodTextOutput);
            writer.Write(this.OnePpsPulseOutput);
            writer.Write(this.RangeAllOnus);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The MAC is filled in place on the existing object, so no PropertyChanged is raised
            // for OnuMac, unlike the other fields, which go through their setters. Each read is
            // wrapped so a short or broken stream becomes a MessageUnpackException naming the
            // first field that failed, and fields read before it keep their new values.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
            try { LatencyAdjustment = reader.ReadInt32(); }
            catch (Exception) { throw new MessageUnpackException("LatencyAdjustment"); }
            try { InitializeClockTransportFirmware = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("InitializeClockTransportFirmware"); }
            try { TodTextOutput = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("TodTextOutput"); }
            try { OnePpsPulseOutput = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("OnePpsPulseOutput"); }
            try { RangeAllOnus = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("RangeAllOnus"); }
        }
    }
}
