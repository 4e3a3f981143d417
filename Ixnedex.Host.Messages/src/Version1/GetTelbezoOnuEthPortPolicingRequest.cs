using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Resources;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request Class for retrieving the policing policy of a TELBEZO port.
    /// <br/><br/>
    ///	Message Description:  Get Telbezo ONU Eth Port Policing
    ///	Manage the policing policy of an ONU ethernet port<br/>
    ///	Message Category: TELBEZO<br/>
    /// Message URI: Ixnedex/TurboOAM-r1.4/GetTelbezoOnuEthPortPolicing<br/>
    /// </summary>
	// Disabling code analyises tool warnings.  Many of the passed in values can
	// not be blank or null strings since they are a part of the documented 
	// network regonition
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.ByteListField.#ctor(System.String,System.Int32,System.Int32,System.String,System.String,System.String,Ixnedex.Host.MessageFramework.BoolFieldCriterion,Ixnedex.Host.MessageFramework.IListValidator`1<System.Byte>,System.Byte)"
		)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.FieldDescriptor`3.#ctor(System.String,System.String,System.String)"
		)]
    public class GetTelbezoOnuEthPortPolicingRequestBase
        : PackableNotifyBase, IEquatable<GetTelbezoOnuEthPortPolicingRequestBase>
    {
        #region Constructors

        /// <summary>
        /// Blank base constructor
        /// </summary>
        public GetTelbezoOnuEthPortPolicingRequestBase()
        {
            // A default label is created so Pack and Equals never see a null TargetPort.
            this.targetPort = new TelbezoOnuPortLabel();
        }


        /// <summary>
        /// Onu port for the target telbezo port.
        /// </summary>
        public GetTelbezoOnuEthPortPolicingRequestBase(TelbezoOnuPortLabel targetPort)
            : this()
        {
            // Goes through the setter, so a null targetPort throws ArgumentNullException after the
            // default label was created.
            this.TargetPort = targetPort;


        }
        #endregion

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }



            set
            {
                if (value == this.TargetPort)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }


                this.targetPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        #endregion Properties

        #region IEquatable Members


		/// <summary>
		/// Compare this instance to another instance
		/// </summary>
		/// <param name="other">Other GetTelbezoOnuEthPortPolicingRequestBase instance to compare against</param>
		/// <returns>True if this object and other have equal field values, false otherwise</returns>
		// Note: FxCop analysis warnings are disabled since an IEquatable override
		// does not need to implement them all.
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2218:OverrideGetHashCodeOnOverridingEquals",
			Justification="Not implementing a new equals override"
			)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA1062:AddValidationOnParameterCheckedForNullInExternallyVisibleRoutines",
			Justification="Not implementing a new equals override"
			)]
        public bool Equals(GetTelbezoOnuEthPortPolicingRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the target port identifies a get request, so this comparison is the whole
            // equality.
            return (this.TargetPort.Equals(other.TargetPort));
        }

        #endregion IEquatable Members

        #region IPackable Members

        /// <summary>
        /// Write all the fields to a binary writer, minus the opcode
        /// </summary>
        /// <param name="writer">Binary writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }


        /// <summary>
        /// Read all the fields from a binary reader, minus the opcode
        /// </summary>
        /// <param name="reader">Binary reader to get the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }

        }
        #endregion


        #region IHasByteLength Members

        /// <summary>
        /// Determine the total length in bytes when written out
        /// </summary>
        public virtual int GetByteLength()
        {
            int nByteLength = 0;

            // The target port label is counted as a fixed 8 bytes; this must match what
            // TelbezoOnuPortLabel.Pack writes.
            nByteLength += 8;

            return nByteLength;
        }
        #endregion



    }

	// Disabling code analyises tool warnings.  This class has many of the same 
	// descriptions
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Maintainability",
		"CA1506:AvoidExcessiveClassCoupling"
		)]
    public class GetTelbezoOnuEthPortPolicingRequest
        : GetTelbezoOnuEthPortPolicingRequestBase
        , IMessageRequest, IMessagePart, IBytePackable, System.IEquatable<GetTelbezoOnuEthPortPolicingRequest>, ICloneable
    {
        #region Constructors


        /// <summary>
        /// Blank constructor
        /// </summary>
        public GetTelbezoOnuEthPortPolicingRequest()
            : base()
        {

        }


        /// <summary>
        /// Onu port for the target telbezo port.
        /// </summary>
        public GetTelbezoOnuEthPortPolicingRequest(TelbezoOnuPortLabel targetPort)
            : base(targetPort)
        {


        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Request and response both report 270, the same value the descriptor registers; the
        /// paired set messages use 271.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {

                return 270;
            }
        }


		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs
		/// with exception mode based on defaults of the OltCommunication object.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		public SendResult TrySend(OltCommunication olt)
        {

            // An empty response object is handed to the connection to be filled in, so the
            // response type is fixed by this request.
            GetTelbezoOnuEthPortPolicingResponse responseMessage = new GetTelbezoOnuEthPortPolicingResponse();


            // A null olt throws here, as declared on the method, since it is dereferenced without
            // a check.
            SendMessageResponse result = olt.Send(this, responseMessage);

            return new SendResult(result);
        }

		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs.
		/// with exception mode based on defaults of the OltCommunication object.
		/// Throw an exception if the transaction results in an error.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <exception cref="OperationRejectedException">The olt rejected this message.</exception>
		/// <exception cref="MessageUnpackException">Received a response message that could not be unpacked.</exception>
		/// <exception cref="ResponseTimeoutMismatchException">Received a response that was invalid.</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		public SendResult Send(OltCommunication olt)
        {
            // The Send overloads share TrySend's behaviour and only add throwing for error
            // results.
            SendResult result = this.TrySend(olt);

			result.ThrowErrorExceptions();

            return result;
        }

		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs
		/// with exception mode based on defaults of the OltCommunication object.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <param name="timeout">The period to allow a response to come back before timing out.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {


            GetTelbezoOnuEthPortPolicingResponse responseMessage = new GetTelbezoOnuEthPortPolicingResponse();


            SendMessageResponse result = olt.Send(this, responseMessage, timeout);

            return new SendResult(result);
        }

		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs.
		/// with exception mode based on defaults of the OltCommunication object.
		/// Throw an exception if the transaction results in an error.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <param name="timeout">The period to allow a response to come back before timing out.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <exception cref="OperationRejectedException">The olt rejected this message.</exception>
		/// <exception cref="MessageUnpackException">Received a response message that could not be unpacked.</exception>
		/// <exception cref="ResponseTimeoutMismatchException">Received a response that was invalid.</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);

			result.ThrowErrorExceptions();

            return result;
        }

		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs
		/// with exception mode based on defaults of the OltCommunication object.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <param name="timeoutMs">The period in milliseconds to allow a response to come back before timing out.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {


            GetTelbezoOnuEthPortPolicingResponse responseMessage = new GetTelbezoOnuEthPortPolicingResponse();


            SendMessageResponse result = olt.Send(this, responseMessage, timeoutMs);

            return new SendResult(result);
        }

		/// <summary>
		/// Attempt to send this message over an Olt connection, and wait for a response until a timeout occurs.
		/// with exception mode based on defaults of the OltCommunication object.
		/// Throw an exception if the transaction results in an error.
		/// </summary>
		/// <param name="olt">The Olt connection to send this request over.</param>
		/// <param name="timeoutMs">The period in milliseconds to allow a response to come back before timing out.</param>
		/// <returns>An object containing the request and response objects, if any.</returns>
		/// <exception cref="NoOltConnectionException">The olt reference is null or the Olt link has not been initialized.</exception>
		/// <exception cref="CommunicationTimeoutException">A response timed out with no response</exception>
		/// <exception cref="OperationRejectedException">The olt rejected this message.</exception>
		/// <exception cref="MessageUnpackException">Received a response message that could not be unpacked.</exception>
		/// <exception cref="ResponseTimeoutMismatchException">Received a response that was invalid.</exception>
		/// <remarks>Conventional .Net practices would be for OltConnection to just permit this object to commuicate directly.
		/// Unfortunately this isn't the design of the embedded project, so for the time being, we will do explicit
		/// communication setup and error checking here.</remarks>
		public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);

			result.ThrowErrorExceptions();

            return result;
        }



        #endregion

        #region IEquatable Members


		/// <summary>
		/// Compare this instance to another instance
		/// </summary>
		/// <param name="other">Other GetTelbezoOnuEthPortPolicingRequest instance to compare against</param>
		/// <returns>True if this object and other have equal field values, false otherwise</returns>
        public bool Equals(GetTelbezoOnuEthPortPolicingRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion IEquatable Members

        #region IPackable Members

        /// <summary>
        /// Write all the fields to a binary writer, including the opcode
        /// </summary>
        /// <param name="writer">Binary writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {

            base.Pack(writer);

        }


        /// <summary>
        /// Read all the fields from a binary reader, including the opcode
        /// </summary>
        /// <param name="reader">Binary reader to get the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

        }

        /// <summary>
        /// Determine the total length in bytes when written out
        /// </summary>
        public override int GetByteLength()
        {
            int nByteLength = 0;


            nByteLength += base.GetByteLength();

            return nByteLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        public new GetTelbezoOnuEthPortPolicingRequest Clone()
        {
            // Only the label is copied; the copy does not share the original's TargetPort
            // reference.
            GetTelbezoOnuEthPortPolicingRequest clone = new GetTelbezoOnuEthPortPolicingRequest();

            clone.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();

            return clone;
        }

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion


        /// <summary>
        /// Duplicate the state of this object and return it as a response object
        /// </summary>
        public SetTelbezoOnuEthPortPolicingResponse ToSetResponse()
        {
            // The set response only gets the target port; the policing fields stay at their
            // defaults because a get request carries none.
            SetTelbezoOnuEthPortPolicingResponse duplicate = new SetTelbezoOnuEthPortPolicingResponse();

            duplicate.TargetPort = (TelbezoOnuPortLabel) this.TargetPort.Clone();

            return duplicate;
        }


		/// <summary>
		/// Result of a send, containing error status and any response
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				:base(result)
			{
				// Only successful exchanges are checked, since Response is null otherwise.
				if (this.IsSuccess)
				{
					// The response must echo the same port as the request; a mismatch means the
					// reply belongs to another port and the constructor throws instead of
					// returning a result.
					if(!this.Request.TargetPort.Equals(this.Response.TargetPort))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
					}
				}
			}


			/// <summary>
			/// Original request message
			/// </summary>
			public new GetTelbezoOnuEthPortPolicingRequest Request
			{
				// The cast holds because TrySend always passes this request type to the
				// connection.
				get { return (GetTelbezoOnuEthPortPolicingRequest)base.Request; }
			}


			/// <summary>
			/// Response message (Null if IsSuccess is false)
			/// </summary>
			public new GetTelbezoOnuEthPortPolicingResponse Response
			{
				get { return (GetTelbezoOnuEthPortPolicingResponse)base.Response; }
			}


		}

    }


    #region Property Descriptor

    // Note: This class only has a small number of fields, and so couldn't really be refactored.
	// Disabling code analyises tool warnings.  This "to many fields" is by design.
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Maintainability",
		"CA1506:AvoidExcessiveClassCoupling"
		)]
    class GetTelbezoOnuEthPortPolicingDescriptor : MessageDescriptor
    {

        public GetTelbezoOnuEthPortPolicingDescriptor()
            : base(typeof(GetTelbezoOnuEthPortPolicingRequest), typeof(GetTelbezoOnuEthPortPolicingResponse), 270, "GetTelbezoOnuEthPortPolicing", "Get Telbezo ONU Eth Port Policing", "Manage the policing policy of an ONU ethernet port", Categories.Telbezo)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {

            // All fields lists the ID field once plus the four response fields, matching the
            // response's wire order.
            return new IFieldDescriptor[]{
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only ID field; it is present in both request and response and is what
        /// SendResult checks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {

            return new IFieldDescriptor[]{
                   new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor(),
             };

        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {

            // The request carries nothing but the ID field.
            return new IFieldDescriptor[]{ new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor() };

        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {

            return new IFieldDescriptor[]{
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor(),
            };
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets a get request be turned into the matching set response, identified by
                // message 271.
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezoOnuEthPortPolicingRequest, SetTelbezoOnuEthPortPolicingResponse>(
                        "Set Telbezo ONU Eth Port Policing Response",
                        271,
                        ToSetResponse
                    ),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Lets a get response be replayed as a set request carrying the same policing
                // values.
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezoOnuEthPortPolicingResponse, SetTelbezoOnuEthPortPolicingRequest>(
                        "Set Telbezo ONU Eth Port Policing Request",
                        271,
                        ToSetRequest
                    ),
                };
            }
        }

        private static SetTelbezoOnuEthPortPolicingResponse ToSetResponse(GetTelbezoOnuEthPortPolicingRequest source)
        {
            return source.ToSetResponse();
        }


        private static SetTelbezoOnuEthPortPolicingRequest ToSetRequest(GetTelbezoOnuEthPortPolicingResponse source)
        {
            return source.ToSetRequest();
        }

    }

    /// <summary>
    /// Serves both request and response bases, so one descriptor reads and writes the shared
    /// TargetPort.
    /// </summary>
    class GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor
        : FieldDescriptor<TelbezoOnuPortLabel, GetTelbezoOnuEthPortPolicingRequestBase, GetTelbezoOnuEthPortPolicingResponseBase>
    {
        public GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor()
            :base("TargetPort", "Target Port", "Target ONU port"){}


        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuEthPortPolicingRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoOnuEthPortPolicingRequestBase parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }



        public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuEthPortPolicingResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoOnuEthPortPolicingResponseBase parent, TelbezoOnuPortLabel value)
        {
            parent.TargetPort = value;
        }
    }

    class GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor
        : FieldDescriptor<bool, GetTelbezoOnuEthPortPolicingResponseBase>
    {
        public GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor()
            :base("PolicingEnabled", "Policing Enabled", "Port policing enabled"){}


        public override bool GetValue(GetTelbezoOnuEthPortPolicingResponseBase parent)
        {
            return parent.PolicingEnabled;
        }

        public override void SetValue(GetTelbezoOnuEthPortPolicingResponseBase parent, bool value)
        {
            parent.PolicingEnabled = value;
        }
    }

    class GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, GetTelbezoOnuEthPortPolicingResponseBase>
    {
        public GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor()
            :base("Cir", "Cir", "Committed information rate in Kbps"){}

        public override IListFieldInfo GetListInfo()
        {
            // The rate is always exactly three bytes, with a minimum and maximum of 3.
            return new ListFieldInfo<byte>(3, 3);
        }

        public override BoundedList<byte> GetValue(GetTelbezoOnuEthPortPolicingResponseBase parent)
        {
            return parent.Cir;
        }


        public override void SetValue(GetTelbezoOnuEthPortPolicingResponseBase parent, BoundedList<byte> value)
        {
            parent.Cir = value;
        }
    }

    class GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, GetTelbezoOnuEthPortPolicingResponseBase>
    {
        public GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor()
            :base("PoliceBucket", "Police Bucket", "Depth of this token bucket"){}

        public override IListFieldInfo GetListInfo()
        {
            // The bucket depth is always exactly three bytes.
            return new ListFieldInfo<byte>(3, 3);
        }

        public override BoundedList<byte> GetValue(GetTelbezoOnuEthPortPolicingResponseBase parent)
        {
            return parent.PoliceBucket;
        }


        public override void SetValue(GetTelbezoOnuEthPortPolicingResponseBase parent, BoundedList<byte> value)
        {
            parent.PoliceBucket = value;
        }
    }

    class GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor
        : FieldDescriptor<BoundedList<byte>, GetTelbezoOnuEthPortPolicingResponseBase>
    {
        public GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor()
            :base("ExtraBucket", "Extra Bucket", "Extra burst size"){}

        public override IListFieldInfo GetListInfo()
        {
            // The extra burst size is always exactly three bytes.
            return new ListFieldInfo<byte>(3, 3);
        }

        public override BoundedList<byte> GetValue(GetTelbezoOnuEthPortPolicingResponseBase parent)
        {
            return parent.ExtraBucket;
        }


        public override void SetValue(GetTelbezoOnuEthPortPolicingResponseBase parent, BoundedList<byte> value)
        {
            parent.ExtraBucket = value;
        }
    }


    #endregion Property Descriptor
}
