using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message structure for GetTelbezoOnuChipInfo request.
    /// </summary>        
    public class GetTelbezoOnuChipInfoRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoOnuChipInfoRequest>
    {
        #region Constructor

        /// <summary>
        /// A new request carries a default MacAddress, so Pack and Unpack never meet a null field
        /// even if OnuMac is never set.
        /// </summary>
        public GetTelbezoOnuChipInfoRequest()
        {
            this.onuMac = new MacAddress();
        }

        public GetTelbezoOnuChipInfoRequest(MacAddress onuMac) : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException and
            // listeners get a change notice.
            this.OnuMac = onuMac;
        }

        #endregion

        #region Private Members

        private MacAddress onuMac;

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the ONU MAC address of which the ONU type string will be retrieved.
        /// </summary>        
        public MacAddress OnuMac
        {
            get { return this.onuMac; }

            set
            {
                // Setting the current instance again raises no change notice; the test compares
                // references unless MacAddress overloads ==.
                if ( value == this.OnuMac )
                {
                    return;
                }

                // A null MAC is refused because Pack, Unpack, Equals and Clone all call into
                // OnuMac without a null test.
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuMac" ) );
            }
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must match the response's MessageID and the descriptor's ID, since the three values
            // tie request, response and descriptor together.
            get { return 0xea; }
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message structure into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message to.</param>
        public override void Pack( BinaryWriter writer )
        {
            // The request body is only the MAC, so the packed size must agree with GetByteLength,
            // which counts 6 bytes.
            this.OnuMac.Pack( writer );
        }

        /// <summary>
        /// Unpacks this message structure from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( BinaryReader reader )
        {
            // Unpack fills the existing OnuMac in place instead of replacing it, so no change
            // notice is raised for the new value.
            try
            {
                this.OnuMac.Unpack( reader );
            }
            catch ( Exception )
            {
                // Any failure while reading the MAC, including a short stream, is reported as a
                // MessageUnpackException naming OnuMac; the inner exception is dropped.
                throw new MessageUnpackException( "OnuMac" );
            }

        }

        #endregion

        #region Send Members
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// The timeout used for waiting on the response will be (3s X Retries configured by SetDefaultTimeoutRetries function).
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt )
        {
            // A fresh response object is handed over for each send, so a reply is never unpacked
            // into the result of an earlier call.
            return new SendResult( olt.Send( this, new GetTelbezoOnuChipInfoResponse() ) );
        }
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// The timeout used for waiting on the response will be (3s X Retries configured by SetDefaultTimeoutRetries function).
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt )
        {
            // Send is TrySend plus a throw: timeout and rejection become exceptions here instead
            // of status values.
            SendResult sendMessageResponse = this.TrySend( olt );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <param name="timeout">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            // Same as the overload without a timeout, except the wait is bounded by the given
            // TimeSpan.
            return new SendResult( olt.Send( this, new GetTelbezoOnuChipInfoResponse(), timeout ) );
        }
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <param name="timeout">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            SendResult sendMessageResponse = this.TrySend( olt, timeout );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <param name="timeoutMs">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// This function won't cause exception when response message is not received in timeout.
        /// Instead it will return with values:
        /// SendRawMessageResponse.Status = SendRawMessageResponse.ResultStatus.ResponseTimeout
        /// SendRawMessageResponse.Response = null
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult TrySend( OltCommunication olt, int timeoutMs )
        {
            // Same as the TimeSpan overload, with the timeout given in milliseconds.
            return new SendResult( olt.Send( this, new GetTelbezoOnuChipInfoResponse(), timeoutMs ) );
        }
        /// <summary>
        /// Send a GetTelbezoOnuChipInfo Request and wait for response message if OLT accepted the message.
        /// </summary>
        /// <param name="olt">OLT object which is used to send GetTelbezoOnuChipInfo Request.</param>
        /// <param name="timeoutMs">The timeout used for waiting on the response becomes this parameter.</param>
        /// <returns>
        /// If timeout, Exception instance of CommunicationTimeoutException throws.
        /// If item.ResultStatus = SendRawMessageResponse.ResultStatus.RequestRejected, Exception instance of RequestRejectedException throws.
        /// </returns>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public SendResult Send( OltCommunication olt, int timeoutMs )
        {
            SendResult sendMessageResponse = this.TrySend( olt, timeoutMs );
            sendMessageResponse.ThrowErrorExceptions();
            return sendMessageResponse;
        }
        /// <summary>
        /// Send structure for GetTelbezoOnuChipInfo.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes SendResult basing on the input SendMessageResponse.
            /// </summary>
            /// <param name="result">Result to base this GetTelbezoOnuChipInfoRequest.SendResult on.</param>
            /// <exception cref="IDFieldMismatchException">Request and response IDs are not equal.</exception>
            internal SendResult( SendMessageResponse result ) : base( result )
            {
                // The ID check only runs on success; on timeout or rejection Response may be null
                // and must not be read.
                if ( this.IsSuccess == true )
                {
                    // Check if Request and response IDs are equal.
                    if ( !this.Request.OnuMac.Equals( this.Response.OnuMac ) )
                    {
                        // A reply whose OnuMac differs from the request belongs to another ONU, so
                        // the constructor throws rather than hand back data for the wrong unit.
                        throw new IDFieldMismatchException( string.Format( "ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac ) );
                    }
                }
            }

            /// <summary>
            /// Converts this.Request (type IMessageRequest) to type GetTelbezoOnuChipInfoRequest for easy use of variables.
            /// </summary>
            public new GetTelbezoOnuChipInfoRequest Request
            {
                // A direct cast, so it throws InvalidCastException if base.Request is some other
                // message type.
                get { return (GetTelbezoOnuChipInfoRequest)(base.Request); }
            }
            /// <summary>
            /// Converts this.Response (type IMessageResponse) to type GetTelbezoOnuChipInfoResponse for easy use of variables.
            /// If there is no response, null value will be returned.
            /// </summary>
            public new GetTelbezoOnuChipInfoResponse Response
            {
                // A null base.Response casts to null without throwing, which is how a missing
                // reply shows up here.
                get { return (GetTelbezoOnuChipInfoResponse)(base.Response); }
            }
        }
        #endregion
        #region IEquatable<GetTelbezoOnuChipInfoRequest> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoOnuChipInfoRequest is equal to the current GetTelbezoOnuChipInfoRequest.
        /// </summary>
        /// <param name="other">The GetTelbezoOnuChipInfoRequest to compare with the current GetTelbezoOnuChipInfoRequest.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoOnuChipInfoRequest is equal to the current GetTelbezoOnuChipInfoRequest; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals(GetTelbezoOnuChipInfoRequest other)
        {
            // Equality covers only the MAC, so two requests aimed at the same ONU are equal.
            if ( other == null )
            {
                return false;
            }

            if ( !this.OnuMac.Equals( other.OnuMac ) )
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IHasByteLength

        /// <summary>
        /// Gets the byte length value of unpacked-data.
        /// </summary>
        /// <returns>Byte length value of unpacked-data.</returns>
        public virtual int GetByteLength()
        {
            // Fixed size: 6 bytes for the MAC. This must change together with Pack and Unpack if a
            // field is added.
            int ByteLength = 0;

            // Property OnuMac : MacAddress
            // Byte length of MacAddress = 6
            ByteLength += 6;

            return ByteLength;
        }
        #endregion
        #region ICloneable<GetTelbezoOnuChipInfoRequest> Members

        /// <summary>
        /// Creates a new GetTelbezoOnuChipInfoRequest that is a copy of the current instance.
        /// </summary>
        /// <returns>Deep copy of current GetTelbezoOnuChipInfoRequest.</returns>
        public GetTelbezoOnuChipInfoRequest Clone()
        {
            // The new instance already holds a default MAC, which is replaced at once by a copy of
            // this one.
            GetTelbezoOnuChipInfoRequest copy = new GetTelbezoOnuChipInfoRequest();

            // Clone() on the MAC is used so the copy does not share its MacAddress with this
            // instance.
            copy.OnuMac = this.OnuMac.Clone();

            return copy;
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable implementation passes through to the typed Clone so both return
        /// the same kind of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// Message structure for GetTelbezoOnuChipInfo response.
    /// </summary>        
    public class GetTelbezoOnuChipInfoResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuChipInfoResponse>
    {
        #region Constructor

        /// <summary>
        /// Both fields start as fresh defaults so Unpack can fill them in place and Pack never sees
        /// null.
        /// </summary>
        public GetTelbezoOnuChipInfoResponse()
        {
            this.onuMac = new MacAddress();
            // The default chipset parameters are 8 bytes long, as counted in GetByteLength.
            this.param = new TelbezoChipsetIdTlv();
        }

        #endregion

        #region Private Members

        private MacAddress onuMac;
        private TelbezoChipsetIdTlv param;

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the ONU MAC address.
        /// </summary>        
        public MacAddress OnuMac
        {
            get { return this.onuMac; }

            set
            {
                // Assigning the current instance again raises no notice; null is refused below.
                if ( value == this.OnuMac )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuMac" ) );
            }
        }
        /// <summary>
        /// Gets or sets Chipset ID parameters.
        /// </summary>        
        public TelbezoChipsetIdTlv Param
        {
            get { return this.param; }

            set
            {
                // Same rule as OnuMac: an unchanged reference raises no notice, and a null value
                // throws.
                if ( value == this.Param )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.param = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Param" ) );
            }
        }


        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Shares ID 0xea with GetTelbezoOnuChipInfoRequest, so both are matched as one request and
            // reply pair.
            get { return 0xea; }
        }

        #endregion

        #region IEquatable<GetTelbezoOnuChipInfoResponse> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoOnuChipInfoResponse is equal to the current GetTelbezoOnuChipInfoResponse.
        /// </summary>
        /// <param name="other">The GetTelbezoOnuChipInfoResponse to compare with the current GetTelbezoOnuChipInfoResponse.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoOnuChipInfoResponse is equal to the current GetTelbezoOnuChipInfoResponse; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals(GetTelbezoOnuChipInfoResponse other)
        {
            if ( other == null )
            {
                return false;
            }

            if ( !this.OnuMac.Equals( other.OnuMac ) )
            {
                return false;
            }

            // Param equality is left to TelbezoChipsetIdTlv.Equals, so it is only as deep as that type
            // makes it.
            if ( !this.Param.Equals( other.Param ) )
            {
                return false;
            }

            return true;
        }


        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this message structure into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message to.</param>
        public override void Pack( BinaryWriter writer )
        {
            // The wire order is OnuMac first, then Param; Unpack reads them in that same order.
            this.OnuMac.Pack( writer );
            this.Param.Pack( writer );
        }

        /// <summary>
        /// Unpacks this message structure from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( BinaryReader reader )
        {
            // A failed MAC read is wrapped in a MessageUnpackException naming OnuMac, whatever
            // went wrong.
            try
            {
                this.OnuMac.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "OnuMac" );
            }

            // Only a MessageUnpackException from Param is wrapped, with "Param" put ahead of its
            // failure path. Any other exception passes through unchanged.
            try
            {
                this.Param.Unpack( reader );
            }
            catch ( MessageUnpackException ex )
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            }

        }

        #endregion
        #region IHasByteLength

        /// <summary>
        /// Gets the byte length value of unpacked-data.
        /// </summary>
        /// <returns>Byte length value of unpacked-data.</returns>
        public virtual int GetByteLength()
        {
            // 6 bytes of MAC plus 8 of chipset parameters give 14 bytes in all.
            int ByteLength = 0;

            // Property OnuMac : MacAddress
            // Byte length of MacAddress = 6
            ByteLength += 6;

            // Property Param : TelbezoChipsetIdTlv
            // Byte length of TelbezoChipsetIdTlv = 8
            ByteLength += 8;

            return ByteLength;
        }
        #endregion
        #region ICloneable<GetTelbezoOnuChipInfoResponse> Members

        /// <summary>
        /// Creates a new GetTelbezoOnuChipInfoResponse that is a copy of the current instance.
        /// </summary>
        /// <returns>Deep copy of current GetTelbezoOnuChipInfoResponse.</returns>
        public GetTelbezoOnuChipInfoResponse Clone()
        {
            // Each field is cloned, so changing the copy leaves this response untouched.
            GetTelbezoOnuChipInfoResponse copy = new GetTelbezoOnuChipInfoResponse();

            copy.OnuMac = this.OnuMac.Clone();
            copy.Param = this.Param.Clone();

            return copy;
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }

    #region Descriptor Definitions

    /// <summary>
    /// Message descriptor for Get TELBEZO ONU Chip Info messages.
     /// </summary>
    class GetTelbezoOnuChipInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Creates a new <see cref="GetTelbezoOnuChipInfoDescriptor"/> instance.
        /// </summary>
        public GetTelbezoOnuChipInfoDescriptor()
            : base( typeof( GetTelbezoOnuChipInfoRequest ), typeof( GetTelbezoOnuChipInfoResponse ), ( ushort )0xea, "GetTelbezoOnuChipInfo", "TELBEZO Get ONU Chip Info", "Get ONU TELBEZO chipset ID", Categories.Telbezo )
        {
        }

        /// <summary>
        /// Gets the request converters for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters: this message is only read, and has no matching set form to convert to
            // or from.
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gets the response converters for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gets all the fields for this message.
        /// </summary>
        /// <returns>Fields in this message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // OnuMac is both the ID field and a request field; Param is only in the response.
            return new IFieldDescriptor[] { new GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor(), new GetTelbezoOnuChipInfo_Response_ParamFieldDescriptor() };
        }
        /// <summary>
        /// Gets the ID fields for this message.
        /// </summary>
        /// <returns>Subset of all fields, which are ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // OnuMac is the only ID field, and the same field that SendResult checks between
            // request and reply.
            return new IFieldDescriptor[] { new GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor() };
        }
        /// <summary>
        /// Gets the fields in the Request portion of this message.
        /// </summary>
        /// <returns>Subset of all fields, which are present in the Request.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor() };
        }
        /// <summary>
        /// Gets the fields in the Response portion of this message.
        /// </summary>
        /// <returns>Subset of all fields, which are present in the Response.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor(), new GetTelbezoOnuChipInfo_Response_ParamFieldDescriptor() };
        }
    }

    /// <summary>
    /// Field descriptor for Get TELBEZO ONU Chip Info messages.    /// </summary>
    class GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor : FieldDescriptor< MacAddress, GetTelbezoOnuChipInfoRequest, GetTelbezoOnuChipInfoResponse >
    {
        /// <summary>
        /// One descriptor serves both the request and the response, because both carry OnuMac.
        /// </summary>
        public GetTelbezoOnuChipInfo_IDField_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "Target ONU MAC address")
        {
        }

        /// <summary>
        /// Gets the value of this field in the given request message.
        /// </summary>
        /// <param name="parent">Message to get the value from.</param>
        /// <returns>GetTelbezoOnuChipInfoRequest.OnuMac value.</returns>
        public override MacAddress GetValue( GetTelbezoOnuChipInfoRequest parent )
        {
            return parent.OnuMac;
        }
        /// <summary>
        /// Sets the value of this field in the given request message.
        /// </summary>
        /// <param name="parent">Message to set the value in.</param>
        /// <param name="value">Value to set.</param>
        public override void SetValue( GetTelbezoOnuChipInfoRequest parent, MacAddress value )
        {
            // Goes through the property, so a null value throws ArgumentNullException.
            parent.OnuMac = value;
        }
        /// <summary>
        /// Gets the value of this field in the given response message.
        /// </summary>
        /// <param name="parent">Message to get the value from.</param>
        /// <returns>GetTelbezoOnuChipInfoResponse.OnuMac value.</returns>
        public override MacAddress GetValue( GetTelbezoOnuChipInfoResponse parent )
        {
            return parent.OnuMac;
        }
        /// <summary>
        /// Sets the value of this field in the given response message.
        /// </summary>
        /// <param name="parent">Message to set the value in.</param>
        /// <param name="value">Value to set.</param>
        public override void SetValue( GetTelbezoOnuChipInfoResponse parent, MacAddress value )
        {
            parent.OnuMac = value;
        }
    }

    /// <summary>
    /// Field descriptor for Get TELBEZO ONU Chip Info messages.    /// </summary>
    class GetTelbezoOnuChipInfo_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoChipsetIdTlv, GetTelbezoOnuChipInfoResponse>
    {
        /// <summary>
        /// Param appears only in the response, so this descriptor is typed to the response alone.
        /// </summary>
        public GetTelbezoOnuChipInfo_Response_ParamFieldDescriptor()
            : base("Param", "Param", "Chipset ID parameters")
        {
        }

        /// <summary>
        /// Gets the value of this field in the given response message.
        /// </summary>
        /// <param name="parent">Message to get the value from.</param>
        /// <returns>GetTelbezoOnuChipInfoResponse.Param value.</returns>
        public override TelbezoChipsetIdTlv GetValue( GetTelbezoOnuChipInfoResponse parent )
        {
            return parent.Param;
        }
        /// <summary>
        /// Sets the value of this field in the given response message.
        /// </summary>
        /// <param name="parent">Message to set the value in.</param>
        /// <param name="value">Value to set.</param>
        public override void SetValue( GetTelbezoOnuChipInfoResponse parent, TelbezoChipsetIdTlv value )
        {
            // A null value throws through the Param setter.
            parent.Param = value;
        }

    }

    #endregion
}
