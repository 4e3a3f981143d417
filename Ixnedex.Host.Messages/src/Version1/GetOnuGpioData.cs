using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region GetOnuGpioDataBase
    /// <summary>
    /// Get ONU GPIO data base class
    /// </summary>
    public class GetOnuGpioDataRequestBase : PackableNotifyBase, IEquatable<GetOnuGpioDataRequestBase>
    {
        private MacAddress _Onu;
        private UInt32 _RequestPorts;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuGpioDataRequestBase()
        {
            // Onu starts as a fresh MacAddress because Unpack fills it in place rather than
            // replacing it.
            this._Onu = new MacAddress();
            this._RequestPorts = 0;
        }

        /// <summary>
        /// Constructor with initialial values.
        /// </summary>
        /// <param name="onu">ONU macaddress</param>
        /// <param name="requestPorts">Requested ports, bit field, bits 0-23 represents GPIO 0-23</param>
        public GetOnuGpioDataRequestBase(MacAddress onu, UInt32 requestPorts)
            : this()
        {
            Onu = onu;
            RequestPorts = requestPorts;
        }

        /// <summary>
        /// ONU macaddress
        /// </summary>
        public MacAddress Onu
        {
            get { return this._Onu; }
            set
            {
                // The same reference returns early; otherwise null throws, which keeps Onu
                // non-null for Pack and Unpack.
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this._Onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Requested ports, bit field, bits 0-23 represents GPIO 0-23
        /// </summary>
        public UInt32 RequestPorts
        {
            get { return this._RequestPorts; }
            set
            {
                // Only bits 0 to 23 are meaningful as GPIO 0 to 23; the setter does not check the
                // upper bits.
                if (value == this.RequestPorts)
                    return;

                this._RequestPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));
            }
        }

        #region IEquitable<GetOnuGpioDataRequestBase>

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified IPackeable
        /// </summary>
        /// <param name="other">The IPackeable to compare with this instance</param>
        /// <return>
        /// Returns true if the other parameter is equal to this instance; otherwise, it returns false.
        /// If other is null, the method returns false.
        /// </return>
        public bool Equals(GetOnuGpioDataRequestBase other)
        {
            //test for null
            if ((object)other == null)
                return false;

            // actual checking of members

            return this.Onu.Equals(other.Onu)
                && this.RequestPorts.Equals(other.RequestPorts);
        }

        #endregion

        #region IPackable Members

        /// <see cref="PackableBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is a 6-byte MAC followed by the 4-byte port mask, 10 bytes in all;
            // this must match Unpack and GetByteLength.
            this.Onu.Pack(writer);
            writer.Write(this.RequestPorts);
        }

        /// <see cref="PackableBase.Unpack(BinaryReader)"/>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing MacAddress object, so any caller holding that
                // reference sees the new value.
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                // Only the field name is reported; the inner cause is dropped.
                throw new MessageUnpackException("Onu");
            }
            try
            {
                this.RequestPorts = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RequestPorts");
            }
        }

        #endregion

        #region IByteLength Members

        /// <see cref="IHasByteLength.GetByteLength()"/>
        public virtual int GetByteLength()
        {
            // For example, 6 plus 4 gives 10 bytes; derived classes add their own fields on top of
            // this.
            int size = 0;
            size += 6; //Onu
            size += 4; //RequestPorts

            return size;
        }

        #endregion
    }
    #endregion

    #region Get ONU GPIO Data Request

    /// <summary>
    /// Get ONU GPIO Data Request
    /// </summary>
    /// <remarks>
    /// NOTES:
    /// * Version 1 API requires read support to be enabled in OLT ONU per port management.
    /// </remarks>
    public class GetOnuGpioDataRequest : GetOnuGpioDataRequestBase, IMessageRequest, IEquatable<GetOnuGpioDataRequest>
    {
        /// <summary>
        /// SendResult object for status of send
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// internal constructor
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                //For a request type we also test for response ids to match
                if (base.IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                                                                     Request.Onu, Response.Onu));
                // Onu and RequestPorts identify the request, so a successful reply carrying other
                // values is rejected as an ID mismatch.
                if (base.IsSuccess && Request.RequestPorts != Response.RequestPorts)
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! RequestPorts value was {0}, is now {1}",
                                                                     Request.RequestPorts, Response.RequestPorts));
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new GetOnuGpioDataRequest Request
            {
                get
                {
                    // The cast holds because every TrySend overload supplies a
                    // GetOnuGpioDataRequest.
                    return (GetOnuGpioDataRequest)base.Request;
                }
            }

            /// <summary>
            /// The response that was received
            /// </summary>
            public new GetOnuGpioDataResponse Response
            {
                get
                {
                    return (GetOnuGpioDataResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuGpioDataRequest()
        {
        }

        /// <summary>
        /// Constructor with initial values
        /// </summary>
        /// <param name="onu">ONU macaddress</param>
        /// <param name="requestPorts">Requested ports, bit field, bits 0-23 represents GPIO 0-23</param>
        public GetOnuGpioDataRequest(MacAddress onu, UInt32 requestPorts)
            : this()
        {
            Onu = onu;
            RequestPorts = requestPorts;
        }

        #region IMessagePart Members
        /// <see cref="IMessagePart.MessageID" />
        UInt16 IMessagePart.MessageID 
        {
            get
            {
                // The request and the response share the same message ID.
                return OnuLowLevelMessagesIds.GetOnuGpioData;
            }
        }

        #endregion IMessagePart Members

        #region IMessageRequest Members

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse)" />
        public SendResult TrySend(OltCommunication olt)
        {
            // The send outcome is wrapped without throwing; the ID check in SendResult can still
            // throw on a mismatched reply.
            return new SendResult(olt.Send(this,
                new GetOnuGpioDataResponse()));
        }

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse)" />
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Send is TrySend plus raising any error carried in the result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse, System.TimeSpan)" />
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                new GetOnuGpioDataResponse(), timeout));
        }

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse, System.TimeSpan)" />
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse, System.Int32)" />
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
                new GetOnuGpioDataResponse(), timeoutMs));
        }

        /// <see cref="OltCommunicationLib.OltCommunication.Send(Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessageResponse, System.Int32)" />
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion IMessageRequest Members

        #region IEquitable<GetOnuGpioDataRequest>

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified IPackeable
        /// </summary>
        /// <param name="other">The IPackeable to compare with this instance</param>
        /// <return>
        /// Returns true if the other parameter is equal to this instance; otherwise, it returns false.
        /// If other is null, the method returns false.
        /// </return>
        public new bool Equals(GetOnuGpioDataRequest other)
        {
            //test for null
            if ((object)other == null)
                return false;

            //datatype has a suitable equals override
            // actual checking of base members & this members
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <see cref="GetOnuGpioDataRequestBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            // There are no extra fields, so the layout is the base 10 bytes.
            base.Pack(writer);
        }

        /// <see cref="GetOnuGpioDataRequestBase.Unpack(BinaryReader)"/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteLength Members

        /// <see cref="IHasByteLength.GetByteLength()"/>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }
        #endregion

        #region ICloneable<GetOnuGpioDataRequest> Members
        /// <see cref="ICloneable.Clone" />
        public GetOnuGpioDataRequest Clone()
        {
            GetOnuGpioDataRequest Clone;
            Clone = new GetOnuGpioDataRequest();
            // Onu is cloned so the copy does not share the MacAddress with the source.
            Clone.Onu = this.Onu.Clone();
            Clone.RequestPorts = this.RequestPorts;
            return Clone;
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Mirrors a get request as a set response with the same ID fields; ReqPortsStatus stays 0.
        /// </summary>
        public SetOnuGpioDataResponse ToSetResponse()
        {
            SetOnuGpioDataResponse Clone;
            Clone = new SetOnuGpioDataResponse();
            Clone.Onu = this.Onu.Clone();
            Clone.RequestPorts = this.RequestPorts;
            return Clone;
        }
    }
    #endregion
    #region Get ONU GPIO Data Response
    #region GetOnuGpioDataResponseBase

    /// <summary>
    /// Get ONU GPIO Data ResponseBase class
    /// </summary>
    public class GetOnuGpioDataResponseBase : PackableNotifyBase, IEquatable<GetOnuGpioDataResponseBase>
    {
        private MacAddress _Onu;
        private UInt32 _RequestPorts;

        /// <summary>
        /// Bits are only valid where the matching RequestPorts bit is set; for example,
        /// RequestPorts 0x5 means only bits 0 and 2 hold meaning.
        /// </summary>
        private UInt32 _ReqPortsStatus;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuGpioDataResponseBase()
        {
            this._Onu = new MacAddress();
            this._RequestPorts = 0;
            this._ReqPortsStatus = 0;
        }

        /// <summary>
        /// Constructor with initialial values.
        /// </summary>
        /// <param name="onu">ONU macaddress</param>
        /// <param name="requestPorts">Requested ports, bit field, bits 0-23 represents GPIO 0-23</param>
        /// <param name="reqPortsStatus">Current ONU value for each requested port.  If port valid bit is not set this value is invalid, bits 0-23 is used</param>
        public GetOnuGpioDataResponseBase(MacAddress onu, UInt32 requestPorts, UInt32 reqPortsStatus)
            : this()
        {
            Onu = onu;
            RequestPorts = requestPorts;
            ReqPortsStatus = reqPortsStatus;
        }

        /// <summary>
        /// ONU macaddress
        /// </summary>
        public MacAddress Onu
        {
            get { return this._Onu; }
            set
            {
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this._Onu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Requested ports, bit field, bits 0-23 represents GPIO 0-23
        /// </summary>
        public UInt32 RequestPorts
        {
            get { return this._RequestPorts; }
            set
            {
                if (value == this.RequestPorts)
                    return;

                this._RequestPorts = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RequestPorts"));
            }
        }

        /// <summary>
        /// Current ONU value for each requested port.  If port valid bit is not set this value is invalid, bits 0-23 is used
        /// </summary>
        public UInt32 ReqPortsStatus
        {
            get { return this._ReqPortsStatus; }
            set
            {
                if (value == this.ReqPortsStatus)
                    return;

                this._ReqPortsStatus = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReqPortsStatus"));
            }
        }

        #region IEquitable<GetOnuGpioDataResponseBase>

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified IPackeable
        /// </summary>
        /// <param name="other">The IPackeable to compare with this instance</param>
        /// <return>
        /// Returns true if the other parameter is equal to this instance; otherwise, it returns false.
        /// If other is null, the method returns false.
        /// </return>
        public bool Equals(GetOnuGpioDataResponseBase other)
        {
            //test for null
            if ((object)other == null)
                return false;

            // actual checking of members

            return this.Onu.Equals(other.Onu)
                && this.RequestPorts.Equals(other.RequestPorts)
                && this.ReqPortsStatus.Equals(other.ReqPortsStatus);
        }

        #endregion

        #region IPackable Members

        /// <see cref="PackableBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            // The layout is a 6-byte MAC, the request mask, then the status, 14 bytes in all; this
            // must match Unpack.
            this.Onu.Pack(writer);
            writer.Write(this.RequestPorts);
            writer.Write(this.ReqPortsStatus);
        }

        /// <see cref="PackableBase.Unpack(BinaryReader)"/>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            try
            {
                this.RequestPorts = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RequestPorts");
            }
            try
            {
                // Status is read after RequestPorts, so a short packet names ReqPortsStatus as the
                // failing field.
                this.ReqPortsStatus = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReqPortsStatus");
            }
        }

        #endregion

        #region IByteLength Members

        /// <see cref="IHasByteLength.GetByteLength()"/>
        public virtual int GetByteLength()
        {
            // For example, 6 plus 4 plus 4 gives 14 bytes.
            int size = 0;
            size += 6; //Onu
            size += 4; //RequestPorts
            size += 4; //ReqPortsStatus

            return size;
        }

        #endregion
    }
    #endregion
    /// <summary>
    /// Get ONU GPIO Data Response message
    /// </summary>
    /// <remarks>
    /// NOTES:
    /// * Version 1 API requires read support to be enabled in OLT ONU per port management.
    /// </remarks>
    public class GetOnuGpioDataResponse : GetOnuGpioDataResponseBase, IMessageResponse, IEquatable<GetOnuGpioDataResponse>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuGpioDataResponse()
        {
        }

        #region IMessagePart Members
        /// <see cref="IMessagePart.MessageID" />
        UInt16 IMessagePart.MessageID 
        {
            get
            {
                return OnuLowLevelMessagesIds.GetOnuGpioData;
            }
        }

        #endregion IMessagePart Members

        #region IEquitable<GetOnuGpioDataResponse>

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified IPackeable
        /// </summary>
        /// <param name="other">The IPackeable to compare with this instance</param>
        /// <return>
        /// Returns true if the other parameter is equal to this instance; otherwise, it returns false.
        /// If other is null, the method returns false.
        /// </return>
        public new bool Equals(GetOnuGpioDataResponse other)
        {
            //test for null
            if ((object)other == null)
                return false;

            //datatype has a suitable equals override
            // actual checking of base members & this members
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <see cref="GetOnuGpioDataResponseBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <see cref="GetOnuGpioDataResponseBase.Unpack(BinaryReader)"/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteLength Members

        /// <see cref="IHasByteLength.GetByteLength()"/>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }
        #endregion

        #region ICloneable<GetOnuGpioDataResponse> Members
        /// <see cref="ICloneable.Clone" />
        public GetOnuGpioDataResponse Clone()
        {
            GetOnuGpioDataResponse Clone;
            Clone = new GetOnuGpioDataResponse();
            // Onu is cloned so the copy does not share the MacAddress with the source.
            Clone.Onu = this.Onu.Clone();
            Clone.RequestPorts = this.RequestPorts;
            Clone.ReqPortsStatus = this.ReqPortsStatus;
            return Clone;
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Turns a read result into a set request that would write back the same port values.
        /// </summary>
        public SetOnuGpioDataRequest ToSetRequest()
        {
            SetOnuGpioDataRequest Clone;
            Clone = new SetOnuGpioDataRequest();
            Clone.Onu = this.Onu.Clone();
            Clone.RequestPorts = this.RequestPorts;
            Clone.ReqPortsStatus = this.ReqPortsStatus;
            return Clone;
        }
    }
    #endregion
}
