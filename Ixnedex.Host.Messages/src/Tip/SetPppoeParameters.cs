using System;
using System.Linq;
using System.IO;

using System.ComponentModel;
using System.Xml.Serialization;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
      /// <summary>
    /// Common members of the GetPppoeParameters request and response classes.
    /// </summary>
    public class GetPppoeParametersResponseBase : PackableNotifyBase, IEquatable<GetPppoeParametersResponseBase>
    {

        private Structures.OltPppoeMode mode;

        private ushort maxLearnedMacs;

        private ushort maxSessionsPerClient;

        private byte timerInterval;

        private byte serverRespTimeout;

        private uint sessionTimeout;

        private ushort pppoePlusTagType;

        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public GetPppoeParametersResponseBase()
        {
            // All defaults are zero or None, so a fresh message packs as all-zero values apart
            // from whatever value None has.
            this.mode = Structures.OltPppoeMode.None;

            this.maxLearnedMacs = 0;

            this.maxSessionsPerClient = 0;

            this.timerInterval = 0;

            this.serverRespTimeout = 0;

            this.sessionTimeout = 0;

            this.pppoePlusTagType = 0;

        }
        /// <summary>
        /// Constructs a message with the specified values.
        /// </summary>
        public GetPppoeParametersResponseBase(Structures.OltPppoeMode mode, ushort maxLearnedMacs, ushort maxSessionsPerClient, byte timerInterval, byte serverRespTimeout, uint sessionTimeout, ushort pppoePlusTagType)
            : this()
        {
            // Values go through the property setters, so each one that differs from the default
            // raises PropertyChanged.
            this.Mode = mode;

            this.MaxLearnedMacs = maxLearnedMacs;

            this.MaxSessionsPerClient = maxSessionsPerClient;

            this.TimerInterval = timerInterval;

            this.ServerRespTimeout = serverRespTimeout;

            this.SessionTimeout = sessionTimeout;

            this.PppoePlusTagType = pppoePlusTagType;

        }




         /// <summary> 
        ///  Configures the OLT capability to handle PPPoE.
        /// </summary>

        public Structures.OltPppoeMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                // Setting the current value again is a no-op and raises no PropertyChanged event.
                if (value == this.Mode)
                    return;
                this.mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }


         /// <summary> 
        ///  Configures the maximum number of authenticated PPPoE users. Setting this to 0 stops the OLT from learning new
        /// PPPoE users.
        /// </summary>

        public ushort MaxLearnedMacs
        {
            get
            {
                return this.maxLearnedMacs;
            }
            set
            {
                // Each setter returns early on an unchanged value so listeners only hear about
                // real changes.
                if (value == this.MaxLearnedMacs)
                    return;
                this.maxLearnedMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
            }
        }


         /// <summary> 
        ///  Configures the maximum number of PPPoE session for each authenticated client PPPoE user.
        /// </summary>

        public ushort MaxSessionsPerClient
        {
            get
            {
                return this.maxSessionsPerClient;
            }
            set
            {
                if (value == this.MaxSessionsPerClient)
                    return;
                this.maxSessionsPerClient = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
            }
        }


         /// <summary> 
        ///  Sets interval for the OLT’s subscriber session and idle timeout timer.
        /// </summary>

        public byte TimerInterval
        {
            get
            {
                return this.timerInterval;
            }
            set
            {
                if (value == this.TimerInterval)
                    return;
                this.timerInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
            }
        }


         /// <summary> 
        /// Sets the amount of time the OLT waits for response from the AAA server before it re-sends an AAA packet.
        /// Value is in 100msec.
        /// </summary>

        public byte ServerRespTimeout
        {
            get
            {
                return this.serverRespTimeout;
            }
            set
            {
                if (value == this.ServerRespTimeout)
                    return;
                this.serverRespTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ServerRespTimeout"));
            }
        }


         /// <summary> 
        /// Sets a fixed interval for a PPPoE session. When enabled, the OLT re-authenticates a PPPoE user after the
        /// session timeout interval expires. When set to - 1, the OLT disables the session timeout.
        /// </summary>

        public uint SessionTimeout
        {
            get
            {
                return this.sessionTimeout;
            }
            set
            {
                // The field is unsigned, so the -1 in the summary corresponds to 0xFFFFFFFF on the
                // wire.
                if (value == this.SessionTimeout)
                    return;
                this.sessionTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
            }
        }


         /// <summary> 
        /// Configures the OLT to process the PPPoE+ request by inserting/replacing the PPPoE+ tag with the PPPoE+
        /// specified information.
        /// </summary>

        public ushort PppoePlusTagType
        {
            get
            {
                return this.pppoePlusTagType;
            }
            set
            {
                if (value == this.PppoePlusTagType)
                    return;
                this.pppoePlusTagType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePlusTagType"));
            }
        }


        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetPppoeParametersResponseBase other)
        {
            var result = true;
            if (other == null)
                return false;
            // Every field must match; &= accumulates the results so all seven fields are compared.
            result &= this.Mode.Equals(other.Mode);
            result &= this.MaxLearnedMacs.Equals(other.MaxLearnedMacs);
            result &= this.MaxSessionsPerClient.Equals(other.MaxSessionsPerClient);
            result &= this.TimerInterval.Equals(other.TimerInterval);
            result &= this.ServerRespTimeout.Equals(other.ServerRespTimeout);
            result &= this.SessionTimeout.Equals(other.SessionTimeout);
            result &= this.PppoePlusTagType.Equals(other.PppoePlusTagType);
            return result;
        }


        #region IPackable // Packing and Unpacking members

        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order and widths here define the wire layout; Unpack and GetByteLength must
            // follow the same order, and Mode is narrowed to two bytes.
            writer.Write((ushort)this.Mode);
            writer.Write(this.MaxLearnedMacs);
            writer.Write(this.MaxSessionsPerClient);
            writer.Write(this.TimerInterval);
            writer.Write(this.ServerRespTimeout);
            // BinaryWriter writes multi-byte values little-endian, so SessionTimeout goes out as
            // four little-endian bytes.
            writer.Write(this.SessionTimeout);
            writer.Write(this.PppoePlusTagType);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try so a short or broken buffer reports which field
            // failed instead of a bare stream error.
            try
            {
                // The cast does not check that the value is a defined OltPppoeMode member, so an
                // unknown code is stored as is.
                this.Mode = (Structures.OltPppoeMode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
            try
            {
                this.MaxLearnedMacs = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLearnedMacs");
            }
            try
            {
                this.MaxSessionsPerClient = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxSessionsPerClient");
            }
            try
            {
                this.TimerInterval = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimerInterval");
            }
            try
            {
                this.ServerRespTimeout = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ServerRespTimeout");
            }
            try
            {
                // Fields already read keep their new values when a later read fails, so a failed
                // unpack can leave the message partly updated.
                this.SessionTimeout = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionTimeout");
            }
            try
            {
                this.PppoePlusTagType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PppoePlusTagType");
            }
        }


        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public virtual int GetByteLength()
        {
            // Worked total: Mode 2 + MaxLearnedMacs 2 + MaxSessionsPerClient 2 + TimerInterval 1 +
            // ServerRespTimeout 1 + SessionTimeout 4 + PppoePlusTagType 2 = 14 bytes, which must
            // match what Pack writes.
            int length = 0;
            length += 2;
            length += 2;
            length += 2;
            length++;
            length++;
            length += 4;
            length += 2;
            return length;
        }
        #endregion
    }

    /// <summary>
    /// Set Pppoe Parameters Request Message Class
    /// </summary>
    public class SetPppoeParametersRequest
        : GetPppoeParametersResponseBase,
          IMessageRequest,
          IEquatable<SetPppoeParametersRequest>
    {
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetPppoeParametersRequest()
            : base()
        {
        }
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetPppoeParametersRequest(Structures.OltPppoeMode mode,  ushort maxLearnedMacs,  ushort maxSessionsPerClient,  byte timerInterval, 
                                         byte serverRespTimeout,  uint sessionTimeout, ushort pppoePlusTagType)
            : this()
        {
            // Each value goes through its property setter, as in the base constructor with the
            // same parameters.
            this.Mode = mode;
            this.MaxLearnedMacs = maxLearnedMacs;
            this.MaxSessionsPerClient = maxSessionsPerClient;
            this.TimerInterval = timerInterval;
            this.ServerRespTimeout = serverRespTimeout;
            this.SessionTimeout = sessionTimeout;
            this.PppoePlusTagType = pppoePlusTagType;
        }
        
        /// <summary>
        /// Returns the ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x1FF; } }

        #region // Synchronous Send

        /// <summary>
        /// Send this message to the OLT synchronously. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPppoeParametersResponse()));
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPppoeParametersResponse(), timeout));
        }

        /// <summary>
        /// Send this message to the OLT synchronously. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message to the OLT synchronously with timeout in Ms. Check Response.Error to check for errors yourself. Doesn't throw an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPppoeParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message to the OLT synchronously with timeout in Ms. Throws an exception upon error.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Out results of trying to send a SetPppoeParameters query to the OLT.
        /// Check the Error property to see if the transaction was successful.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Returns the request object used in SetPppoeParameters query.
            /// </summary>
            public new SetPppoeParametersRequest Request { get { return (SetPppoeParametersRequest)base.Request; } }

            /// <summary>
            /// Returns the response object received in the SetPppoeParameters query. Null if the query failed or timed out.
            /// </summary>
            public new SetPppoeParametersResponse Response { get { return (SetPppoeParametersResponse)base.Response; } }
        }

        #endregion // Send

        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetPppoeParametersRequest other)
        {
            if (other == null)
                return false;

            // The cast selects the base Equals, so all seven PPPoE fields are compared.
            return ((GetPppoeParametersResponseBase)this).Equals(other);

        }

        #region IPackable // Packing and Unpacking members


        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields, so its wire form is the 14-byte base layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Makes a copy of this message.
        /// </summary>
        /// <returns></returns>
        public SetPppoeParametersRequest Clone()
        {
            // Every field is a value type, so assigning each one gives an independent copy.
            var copy = new SetPppoeParametersRequest();
            copy.Mode = this.Mode;
            copy.MaxLearnedMacs = this.MaxLearnedMacs;
            copy.MaxSessionsPerClient = this.MaxSessionsPerClient;
            copy.TimerInterval = this.TimerInterval;
            copy.ServerRespTimeout = this.ServerRespTimeout;
            copy.SessionTimeout = this.SessionTimeout;
            copy.PppoePlusTagType = this.PppoePlusTagType;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Converts this Set Pppoe Parameters request to an equivalent Get Pppoe Parameters response.
        /// </summary>
        /// <returns></returns>
        public GetPppoeParametersResponse ToGetResponse()
        {
            // Maps the Set request onto the Get response that reports the same settings, field for
            // field.
            var getMessage = new GetPppoeParametersResponse();

            getMessage.Mode = this.Mode;
            getMessage.MaxLearnedMacs = this.MaxLearnedMacs;
            getMessage.MaxSessionsPerClient = this.MaxSessionsPerClient;
            getMessage.TimerInterval = this.TimerInterval;
            getMessage.ServerRespTimeout = this.ServerRespTimeout;
            getMessage.SessionTimeout = this.SessionTimeout;
            getMessage.PppoePlusTagType = this.PppoePlusTagType;

            return getMessage;
        }
    }

        /// <summary>
    /// Common members of the GetPppoeParameters request and response classes.
    /// </summary>
    public class GetPppoeParametersRequestBase : PackableNotifyBase, IEquatable<GetPppoeParametersRequestBase>
    {


        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public GetPppoeParametersRequestBase()
        {


        }





        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetPppoeParametersRequestBase other)
        {
            // The Get request has no fields, so any two non-null instances compare equal.
            var result = true;
            if (other == null)
                return false;

            return result;
        }


        #region IPackable // Packing and Unpacking members

        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {

        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {

        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public virtual int GetByteLength()
        {
            // The Get request body is empty, zero bytes.
            int length = 0;

            return length;
        }
        #endregion
    }

        /// <summary>
    /// Set Pppoe Parameters Response Message Class
    /// </summary>
    public class SetPppoeParametersResponse
        : GetPppoeParametersRequestBase,
          IMessageResponse,
          IEquatable<SetPppoeParametersResponse>
    {
        /// <summary>
        /// Constructs a message with default values.
        /// </summary>
        public SetPppoeParametersResponse()
            : base()
        {
        }
        
        /// <summary>
        /// Returns the ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x1FF; } }

        /// <summary>
        /// Returns whether this is the same message content as another message.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetPppoeParametersResponse other)
        {
            if (other == null)
                return false;

            // With no fields, equality holds for any non-null pair.
            return ((GetPppoeParametersRequestBase)this).Equals(other);

        }

        #region IPackable // Packing and Unpacking members


        /// <summary>
        /// Packs this message to a binary writer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from a binary reader.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion // IPackable

        #region IHasByteLength Members

        /// <summary>
        /// Returns the number of bytes in the packed representation of this message.
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        /// <summary>
        /// Makes a copy of this message.
        /// </summary>
        /// <returns></returns>
        public SetPppoeParametersResponse Clone()
        {
            // With no fields to copy, a new default instance is a complete copy.
            var copy = new SetPppoeParametersResponse();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Converts this Set Pppoe Parameters response to an equivalent Get Pppoe Parameters request.
        /// </summary>
        /// <returns></returns>
        public GetPppoeParametersRequest ToGetRequest()
        {
            // The Get request has no fields, so nothing is carried over.
            var getMessage = new GetPppoeParametersRequest();


            return getMessage;
        }
    }
}
