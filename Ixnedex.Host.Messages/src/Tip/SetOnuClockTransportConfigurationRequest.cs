/*
 * The message sent to an OLT to set one ONU's clock transport configuration: a MAC that identifies
 * the ONU, a latency adjustment and four on/off flags. Properties raise PropertyChanged only when
 * a value changes, and Pack, Unpack and GetByteLength agree on a fixed 14-byte body. The TrySend
 * overloads pass the request and a new empty response to OltCommunication.Send, then wrap the
 * outcome in SendResult, which checks that the response carries the same MAC. The Send overloads
 * do the same and then call ThrowErrorExceptions.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOnuClockTransportConfigurationRequest
        : PackableNotifyBase,
        IMessageRequest,
        IMessagePart,
        IBytePackable,
        IPackable,
        IHasByteLength,
        ICloneable,
        IEquatable<SetOnuClockTransportConfigurationRequest>
    {
        #region Member Variables
        MacAddress onuMac;
        int latencyAdjustment;
        bool initializeClockTransportFirmware;
        bool todTextOutput;
        bool onePpsPulseOutput;
        bool rangeAllOnus;
        #endregion

        #region Constructors
        public SetOnuClockTransportConfigurationRequest()
        {
            // Defaults are an empty MacAddress, zero latency and all four flags off. The MAC is
            // created here so it is never null when Pack, Equals or Clone call into it.
            onuMac = new MacAddress();
            latencyAdjustment = 0;
            initializeClockTransportFirmware = false;
            todTextOutput = false;
            onePpsPulseOutput = false;
            rangeAllOnus = false;
        }

        public SetOnuClockTransportConfigurationRequest(
            MacAddress onuMac,
            int latencyAdjustment,
            bool initializeClockTransportFirmware,
            bool todTextOutput,
            bool onePpsPulseOutput,
            bool rangeAllOnus)
            : this()
        {
            // Assigns through the setters, so a null MAC throws ArgumentNullException and any
            // value that differs from the default raises PropertyChanged during construction.
            this.OnuMac = onuMac;
            this.LatencyAdjustment = latencyAdjustment;
            this.InitializeClockTransportFirmware = initializeClockTransportFirmware;
            this.TodTextOutput = todTextOutput;
            this.OnePpsPulseOutput = onePpsPulseOutput;
            this.RangeAllOnus = rangeAllOnus;
        }
        #endregion

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // Equality is tested before the null check. Any null that reaches the second test
                // is rejected, so onuMac stays non-null.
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

        #region IMessgePart method
        /// <summary>
        /// Explicit implementation. The value 208 must agree with the descriptor's message ID and
        /// with the response's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 208; } }
        #endregion

        #region Send methods
        /// <summary>
        /// A typed view of a send outcome. It reuses the base result, and Request and Response
        /// recast its untyped parts to this message's classes.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful exchange whose response MAC differs from the request MAC throws
                // IDFieldMismatchException during construction, so no successful SendResult with
                // mismatched IDs reaches a caller. Failed exchanges skip the check.
                if (base.IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
            }

            public new SetOnuClockTransportConfigurationRequest Request
            {
                get { return (SetOnuClockTransportConfigurationRequest)base.Request; }
            }
            
            public new SetOnuClockTransportConfigurationResponse Response
            {
                get { return (SetOnuClockTransportConfigurationResponse)base.Response; }
            }
        }

        #region TrySend methods
        /// <summary>
        /// Each TrySend overload creates a new response for olt.Send to fill, and the three differ
        /// only in passing no timeout, a TimeSpan, or milliseconds. They return the result without
        /// calling ThrowErrorExceptions, but can still throw the ID mismatch raised by SendResult.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            SetOnuClockTransportConfigurationResponse response = new SetOnuClockTransportConfigurationResponse();
            return new SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// If ThrowErrorExceptions does not throw, the result is returned, so callers can still
        /// read Response.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SetOnuClockTransportConfigurationResponse response = new SetOnuClockTransportConfigurationResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SetOnuClockTransportConfigurationResponse response = new SetOnuClockTransportConfigurationResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #endregion

        #region Equality Functions
        public bool Equals(SetOnuClockTransportConfigurationRequest other)
        {
            if(other == null)
                return false;
            // All six fields must match. OnuMac is compared with its own Equals, and the others by
            // value.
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

        #region IBytePackable methods
        public override void Pack(BinaryWriter writer)
        {
            // The body layout is a 6-byte MAC, the latency as a little-endian 4-byte Int32 from
            // BinaryWriter, then InitializeClockTransportFirmware, TodTextOutput,
            // OnePpsPulseOutput and RangeAllOnus at one byte each. Unpack and GetByteLength depend
            // on this order and size.
            OnuMac.Pack(writer);
            writer.Write(this.LatencyAdjustment);
            writer.Write(this.InitializeClockTransportFirmware);
            writer.Write(this.TodTextOutput);
            writer.Write(this.OnePpsPulseOutput);
            writer.Write(this.RangeAllOnus);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The MAC is read into the existing object rather than assigned, so no PropertyChanged
            // fires for it. Each field's read is wrapped so any failure becomes a
            // MessageUnpackException naming that field, and earlier fields keep what was read.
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
        #endregion

        #region IHasByteLength methods
        /// <summary>
        /// The size is fixed, not computed from the values: 6 + 4 + 1 + 1 + 1 + 1 = 14 bytes,
        /// matching what Pack writes. Adding or widening a field means changing Pack, Unpack and
        /// this sum together.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 bytes = 0;
            bytes += 6; //OnuMac
            bytes += 4; //LatencyAdjustment
            bytes += 1; //InitializeClockTransportFirmware
            bytes += 1; //TodTextOutput
            bytes += 1; //OnePpsPulseOutput
            bytes += 1; //RangeAllOnus
            return bytes;
        }
        #endregion

        #region ICloneable methods

        public SetOnuClockTransportConfigurationRequest Clone()
        {
            // Fills a default instance through the setters. The MAC comes from OnuMac.Clone()
            // instead of sharing the reference.
            SetOnuClockTransportConfigurationRequest clone = new SetOnuClockTransportConfigurationRequest();
            clone.OnuMac = OnuMac.Clone();
            clone.LatencyAdjustment = LatencyAdjustment;
            clone.InitializeClockTransportFirmware = InitializeClockTransportFirmware;
            clone.TodTextOutput = TodTextOutput;
            clone.OnePpsPulseOutput = OnePpsPulseOutput;
            clone.RangeAllOnus = RangeAllOnus;
            return clone;
        }

        /// <summary>
        /// The explicit ICloneable form returns the typed Clone as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
