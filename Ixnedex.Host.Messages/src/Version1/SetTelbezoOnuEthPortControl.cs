#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion // Using Directives

namespace Ixnedex.Host.Messages.Version1
{
	#region Messages

	#region Request Message
	
	/// <summary>
	/// Request for Set Telbezo ONU Eth Port Control
	/// </summary>
    public class SetTelbezoOnuEthPortControlRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezoOnuEthPortControlRequest>
	{
        #region SendResult

		/// <summary>
        /// The result of a request send
		/// </summary>
        public class SendResult : SendMessageResponse
		{
			/// <summary>
            /// Constructs the class from a base class
			/// </summary>
			/// <param name="result">The base class result</param>
            internal SendResult(SendMessageResponse result)
				: base(result)
			{
                // Check IDs
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    // Construction throws on a successful reply whose TargetPort differs, so even
                    // TrySend can raise this exception.
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort, Response.TargetPort));
                }
			}

			/// <summary>
			/// Provides the well typed request. Best used after verifying success.
			/// </summary>
            public SetTelbezoOnuEthPortControlRequest Request
			{
                // The cast assumes the base result holds this request type, which holds because
                // only TrySend builds SendResult.
                get { return (SetTelbezoOnuEthPortControlRequest)base.Request; }
			}

			/// <summary>
			/// Provides the well typed response. Best used after verifying success.
			/// </summary>
            public SetTelbezoOnuEthPortControlResponse Response
			{
                get { return (SetTelbezoOnuEthPortControlResponse)base.Response; }
			}

        } // End class SendResult

        #endregion SendResult

		// Properties
		private TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Target ONU Port
		/// </summary>
        public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{
				// Don't do anything if no change was made
                if (value == TargetPort) return;

                // Check for null
                if (value == null)
                {
                    // Null is rejected because Pack, Equals and Clone dereference TargetPort
                    // without checks.
                    throw new ArgumentNullException();
                }
				
				// Assign and notify
				targetPort = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("TargetPort"));
			}
		}

		private bool flowControlEnable;
		/// <summary>
		/// Flow control enable
		/// </summary>
        public bool FlowControlEnable
		{
			get { return flowControlEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == FlowControlEnable) return;
				
				// Assign and notify
				flowControlEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("FlowControlEnable"));
			}
		}

		private bool autoNegoEnable;
		/// <summary>
		/// Auto-negotiation enable
		/// </summary>
        public bool AutoNegoEnable
		{
			get { return autoNegoEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == AutoNegoEnable) return;
				
				// Assign and notify
				autoNegoEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("AutoNegoEnable"));
			}
		}

		private bool restartAutoNego;
		/// <summary>
		/// Restart auto-negotiation
		/// </summary>
        public bool RestartAutoNego
		{
			get { return restartAutoNego; }
			set 
			{
				// Don't do anything if no change was made
                if (value == RestartAutoNego) return;
				
				// Assign and notify
				restartAutoNego = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("RestartAutoNego"));
			}
		}

		private bool phyEnable;
		/// <summary>
		/// PHY enable
		/// </summary>
        public bool PhyEnable
		{
			get { return phyEnable; }
			set 
			{
				// Don't do anything if no change was made
                if (value == PhyEnable) return;
				
				// Assign and notify
				phyEnable = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("PhyEnable"));
			}
		}

		ushort IMessagePart.MessageID
		{
            // The request, the response and the descriptor all use 299; the three must stay in
            // step.
            get { return 299; }
		}
		
        /// <summary>
        /// Tries to send the given request over the provided communications link
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied each time for the link to fill in.
            return new SendResult(olt.Send(this,
                new SetTelbezoOnuEthPortControlResponse()));
        }
        
        /// <summary>
        /// Sends the given request over the provided communications link
        /// and returns strongly typed request/response packets
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageResponseErrorException">
        /// Thrown when Status is not Success
        /// </exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult retVal = TrySend(olt);

            // Throws when the status is not success; the ID check already ran while TrySend built
            // the result.
            retVal.ThrowErrorExceptions();

            return retVal;
        }

        /// <summary>
        /// Tries to send the given request over the provided communications link
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <param name="timeout">Timeout</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        public SendResult TrySend(OltCommunication olt,
            TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                new SetTelbezoOnuEthPortControlResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the given request over the provided communications link
        /// and returns strongly typed request/response packets
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <param name="timeout">Timeout</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageResponseErrorException">
        /// Thrown when Status is not Success
        /// </exception>
        public SendResult Send(OltCommunication olt,
                TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);

            retVal.ThrowErrorExceptions();

            return retVal;
        }

        /// <summary>
        /// Tries to send the given request over the provided communications link
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <param name="timeoutMs">Timeout in units of milliseconds</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        public SendResult TrySend(OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(olt.Send(this,
                new SetTelbezoOnuEthPortControlResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the given request over the provided communications link
        /// and returns strongly typed request/response packets
        /// </summary>
        /// <param name="olt">The communications link to send over</param>
        /// <param name="timeoutMs">Timeout in units of milliseconds</param>
        /// <returns>
        /// A wrapper around the send result
        /// </returns>
        /// <exception cref="OltCommunicationLib.SendRawMessageResponseErrorException">
        /// Thrown when Status is not Success
        /// </exception>
        public SendResult Send(OltCommunication olt,
                int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);

            retVal.ThrowErrorExceptions();

            return retVal;
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
		public SetTelbezoOnuEthPortControlRequest()
        {
			// Assign default values
			targetPort = new TelbezoOnuPortLabel();
			// All flags default to false, matching the field order used by Pack.
			flowControlEnable = false;
			autoNegoEnable = false;
			restartAutoNego = false;
			phyEnable = false;
        }

		/// <summary>
		/// Property based constructor
		/// </summary>
		/// <param name="targetPort">Initial value for TargetPort</param>
		/// <param name="flowControlEnable">Initial value for FlowControlEnable</param>
		/// <param name="autoNegoEnable">Initial value for AutoNegoEnable</param>
		/// <param name="restartAutoNego">Initial value for RestartAutoNego</param>
		/// <param name="phyEnable">Initial value for PhyEnable</param>
        public SetTelbezoOnuEthPortControlRequest(TelbezoOnuPortLabel targetPort,bool flowControlEnable,bool autoNegoEnable,bool restartAutoNego,bool phyEnable)
             :this()
		{
			// Assigning through the properties applies the null check on TargetPort and raises
			// change notifications.
			TargetPort = targetPort;
			FlowControlEnable = flowControlEnable;
			AutoNegoEnable = autoNegoEnable;
			RestartAutoNego = restartAutoNego;
			PhyEnable = phyEnable;
		}
		
		/// <summary>
		/// Provides an indication of equality between two objects
		/// </summary>
		/// <param name="other">The object to compare to this</param>
		/// <returns>
		/// Indication of equality
		/// </returns>
		public bool Equals(SetTelbezoOnuEthPortControlRequest other)
		{
			// Check for null
			if (other == null) return false;
		
			// Check All Properties
			return   TargetPort.Equals(other.TargetPort) &&
			 FlowControlEnable.Equals(other.FlowControlEnable) &&
			 AutoNegoEnable.Equals(other.AutoNegoEnable) &&
			 RestartAutoNego.Equals(other.RestartAutoNego) &&
			 PhyEnable.Equals(other.PhyEnable);
		}
		
        #region PackableTemplate

        /// <summary>
        /// Packs the given message
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
		/// <exception cref="MessagePackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Pack(BinaryWriter writer)
		{

                // Wire layout is TargetPort, then four one-byte booleans in this order;
                // GetByteLength and Unpack depend on it.
                TargetPort.Pack(writer);
                writer.Write(FlowControlEnable);
                writer.Write(AutoNegoEnable);
                writer.Write(RestartAutoNego);
                writer.Write(PhyEnable);
		}

        /// <summary>
        /// Unpacks the given message
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
		/// <exception cref="MessageUnpackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Unpack(BinaryReader reader)
		{
                try
                {
                    // Only MessageUnpackException from the label is wrapped, prefixing
                    // "TargetPort" onto its failure path; other exception types pass through
                    // unchanged.
                    TargetPort.Unpack(reader);
                }
                catch (MessageUnpackException e)
                {
                    throw new MessageUnpackException("TargetPort", e.FailurePath);
                }
                try
                {
                    // Any non-zero byte reads as true; a short stream is reported by field name.
                    FlowControlEnable = reader.ReadBoolean();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("FlowControlEnable");
                }
                try
                {
                    AutoNegoEnable = reader.ReadBoolean();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("AutoNegoEnable");
                }
                try
                {
                    RestartAutoNego = reader.ReadBoolean();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("RestartAutoNego");
                }
                try
                {
                    PhyEnable = reader.ReadBoolean();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("PhyEnable");
                }
		}

        #endregion  // PackableTemplate
        #region ByteLengthTemplate

        /// <summary>
        /// Gets the total length in bytes of the packed message
        /// </summary>
        /// <returns>The total packed message length</returns>
        public virtual int GetByteLength()
        {
            int byteCount = 0;

            // The 8 counted for TargetPort must equal what TelbezoOnuPortLabel.Pack writes.
            byteCount += 8;
            // Each boolean is written by BinaryWriter as one byte, giving 8 + 4 = 12 bytes in
            // total.
            byteCount += 1;
            byteCount += 1;
            byteCount += 1;
            byteCount += 1;

            return byteCount;
        }

        #endregion  // ByteLengthTemplate

        #region CloneTemplate

        /// <summary>
        /// Returns a copy of the message object
        /// </summary>
        /// <returns>The clone</returns>
        public SetTelbezoOnuEthPortControlRequest Clone()
        {
            SetTelbezoOnuEthPortControlRequest retVal =  new SetTelbezoOnuEthPortControlRequest();
            // The label is cloned so edits to the copy do not change this request.
            retVal.TargetPort = TargetPort.Clone();
            retVal.FlowControlEnable = FlowControlEnable;
            retVal.AutoNegoEnable = AutoNegoEnable;
            retVal.RestartAutoNego = RestartAutoNego;
            retVal.PhyEnable = PhyEnable;
            return retVal;
        }

        /// <summary>
        /// Returns a copy of the message object
        /// </summary>
        /// <returns>The clone</returns>
        object ICloneable.Clone()
		{
			return Clone();
		}

        #endregion  // CloneTemplate
	}

	#endregion Request Message

	#region Response Message
	
	/// <summary>
	/// Response for Set Telbezo ONU Eth Port Control
	/// </summary>
	public class SetTelbezoOnuEthPortControlResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezoOnuEthPortControlResponse>
	{
		// Properties
		private TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Target ONU Port
		/// </summary>
        public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set 
			{
				// Don't do anything if no change was made
                if (value == TargetPort) return;

                // Check for null
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
				
				// Assign and notify
				targetPort = value;
				OnPropertyChanged(
					new PropertyChangedEventArgs("TargetPort"));
			}
		}

		ushort IMessagePart.MessageID
		{
            // Must match the request's 299 so the pair is matched as one message.
            get { return 299; }
		}
        
        /// <summary>
        /// Default constructor
        /// </summary>
		public SetTelbezoOnuEthPortControlResponse()
        {
			// Assign default values
			targetPort = new TelbezoOnuPortLabel();
        }

		
		/// <summary>
		/// Provides an indication of equality between two objects
		/// </summary>
		/// <param name="other">The object to compare to this</param>
		/// <returns>
		/// Indication of equality
		/// </returns>
		public bool Equals(SetTelbezoOnuEthPortControlResponse other)
		{
			// Check for null
			if (other == null) return false;
		
			// Check All Properties
			return   TargetPort.Equals(other.TargetPort);
		}
		
        #region PackableTemplate

        /// <summary>
        /// Packs the given message
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
		/// <exception cref="MessagePackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Pack(BinaryWriter writer)
		{

                // The response carries only the TargetPort, which SendResult compares with the
                // request.
                TargetPort.Pack(writer);
		}

        /// <summary>
        /// Unpacks the given message
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
		/// <exception cref="MessageUnpackException">
        /// Thrown when a field is not valid
        /// </exception>
		public override void Unpack(BinaryReader reader)
		{
                try
                {
                    TargetPort.Unpack(reader);
                }
                catch (MessageUnpackException e)
                {
                    throw new MessageUnpackException("TargetPort", e.FailurePath);
                }
		}

        #endregion  // PackableTemplate
        #region ByteLengthTemplate

        /// <summary>
        /// Gets the total length in bytes of the packed message
        /// </summary>
        /// <returns>The total packed message length</returns>
        public virtual int GetByteLength()
        {
            int byteCount = 0;

            // Only the 8-byte TargetPort is counted, matching Pack.
            byteCount += 8;

            return byteCount;
        }

        #endregion  // ByteLengthTemplate

        #region CloneTemplate

        /// <summary>
        /// Returns a copy of the message object
        /// </summary>
        /// <returns>The clone</returns>
        public SetTelbezoOnuEthPortControlResponse Clone()
        {
            SetTelbezoOnuEthPortControlResponse retVal =  new SetTelbezoOnuEthPortControlResponse();
            retVal.TargetPort = TargetPort.Clone();
            return retVal;
        }

        /// <summary>
        /// Returns a copy of the message object
        /// </summary>
        /// <returns>The clone</returns>
        object ICloneable.Clone()
		{
			return Clone();
		}

        #endregion  // CloneTemplate
	}
	
	#endregion Response Message

	#region Descriptor

    /// <summary>
	/// Descriptor for Set Telbezo ONU Eth Port Control
	/// </summary>
    internal class SetTelbezoOnuEthPortControlDescriptor : MessageDescriptor
    {
        // Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
        public SetTelbezoOnuEthPortControlDescriptor()
			: base(
                typeof(SetTelbezoOnuEthPortControlRequest),
                typeof(SetTelbezoOnuEthPortControlResponse),
                299,
                "SetTelbezoOnuEthPortControl",
                "Set Telbezo ONU Eth Port Control",
				"Sets the status of an ONU ethernet port",
				Categories.Telbezo)
        {
		}

		/// <summary>
		/// No Request Converters
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// A new empty array is returned on each call, so callers cannot change a shared list.
			get { return new IMessageConverter[] {}; }
		}

		/// <summary>
		/// No Response Converters
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		/// <summary>
		/// All known fields of this message type
		/// </summary>
		/// <returns>All known fields</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The order here follows the wire order used by Pack.
			return new IFieldDescriptor[]
			{
                new SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_FlowControlEnableFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_AutoNegoEnableFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_RestartAutoNegoFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_PhyEnableFieldDescriptor()
			};
		}
		
		/// <summary>
		/// All know ID fields of this message type
		/// </summary>
		/// <returns>All known ID fields</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// TargetPort is the only ID field; SendResult checks it in both directions of the
			// exchange.
			return new IFieldDescriptor[]
			{
                new SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor()
			};
		}
		
		/// <summary>
		/// All known request fields of this message type
		/// </summary>
		/// <returns>All known request fields</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
                new SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_FlowControlEnableFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_AutoNegoEnableFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_RestartAutoNegoFieldDescriptor(),
                new SetTelbezoOnuEthPortControl_Request_PhyEnableFieldDescriptor()
			};
		}
		
		/// <summary>
		/// All known response fields of this message type
		/// </summary>
		/// <returns>All known response fields</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response holds only the ID field, matching SetTelbezoOnuEthPortControlResponse.
			return new IFieldDescriptor[]
			{
                new SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor()
			};
		}
    }

	/// <summary>
    /// IDField TargetPort field descriptor for Set Telbezo ONU Eth Port Control
	/// </summary>
    internal class SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor :
		FieldDescriptor<TelbezoOnuPortLabel, SetTelbezoOnuEthPortControlRequest,
            SetTelbezoOnuEthPortControlResponse>
    {
        public SetTelbezoOnuEthPortControl_IDField_TargetPortFieldDescriptor()
			: base(
                "TargetPort",
                "Target Port",
                "Target ONU port")
        {
		}

        /// <summary>
        /// Get the IDField of an SetTelbezoOnuEthPortControl Request
        /// </summary>
        /// <param name="parent">The parent request message</param>
        /// <returns>The IDField</returns>
		public override TelbezoOnuPortLabel GetValue(SetTelbezoOnuEthPortControlRequest parent)
		{
			// Returns the live label, not a copy, so changes through it affect the message.
			return parent.TargetPort;
		}

        /// <summary>
        /// Set the IDField of an SetTelbezoOnuEthPortControl Request
        /// </summary>
        /// <param name="parent">The target request message</param>
        /// <param name="value">The IDField to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlRequest parent, TelbezoOnuPortLabel value)
		{
			// Goes through the property setter, so null throws ArgumentNullException.
			parent.TargetPort = value;
		}

        /// <summary>
        /// Get the IDField of an SetTelbezoOnuEthPortControl Response
        /// </summary>
        /// <param name="parent">The parent response message</param>
        /// <returns>The IDField</returns>
        public override TelbezoOnuPortLabel GetValue(SetTelbezoOnuEthPortControlResponse parent)
		{
			return parent.TargetPort;
		}

        /// <summary>
        /// Set the IDField of an SetTelbezoOnuEthPortControl Response
        /// </summary>
        /// <param name="parent">The target response message</param>
        /// <param name="value">The IDField to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlResponse parent, TelbezoOnuPortLabel value)
		{
			parent.TargetPort = value;
		}
    }

	/// <summary>
    /// FlowControlEnable field descriptor for Set Telbezo ONU Eth Port Control Request
	/// </summary>
    internal class SetTelbezoOnuEthPortControl_Request_FlowControlEnableFieldDescriptor :
		FieldDescriptor<bool, SetTelbezoOnuEthPortControlRequest>
    {
        public SetTelbezoOnuEthPortControl_Request_FlowControlEnableFieldDescriptor()
			: base(
                "FlowControlEnable",
                "Flow Control Enable",
                "Flow control enable")
        {
		}

        /// <summary>
        /// Get the FlowControlEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The parent request message</param>
        /// <returns>The FlowControlEnable</returns>
		public override bool GetValue(SetTelbezoOnuEthPortControlRequest parent)
		{
			return parent.FlowControlEnable;
		}

        /// <summary>
        /// Set the FlowControlEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The target request message</param>
        /// <param name="value">The FlowControlEnable to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlRequest parent, bool value)
		{
			parent.FlowControlEnable = value;
		}
    }

	/// <summary>
    /// AutoNegoEnable field descriptor for Set Telbezo ONU Eth Port Control Request
	/// </summary>
    internal class SetTelbezoOnuEthPortControl_Request_AutoNegoEnableFieldDescriptor :
		FieldDescriptor<bool, SetTelbezoOnuEthPortControlRequest>
    {
        public SetTelbezoOnuEthPortControl_Request_AutoNegoEnableFieldDescriptor()
			: base(
                "AutoNegoEnable",
                "Auto Nego Enable",
                "Auto-negotiation enable")
        {
		}

        /// <summary>
        /// Get the AutoNegoEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The parent request message</param>
        /// <returns>The AutoNegoEnable</returns>
		public override bool GetValue(SetTelbezoOnuEthPortControlRequest parent)
		{
			return parent.AutoNegoEnable;
		}

        /// <summary>
        /// Set the AutoNegoEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The target request message</param>
        /// <param name="value">The AutoNegoEnable to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlRequest parent, bool value)
		{
			parent.AutoNegoEnable = value;
		}
    }

	/// <summary>
    /// RestartAutoNego field descriptor for Set Telbezo ONU Eth Port Control Request
	/// </summary>
    internal class SetTelbezoOnuEthPortControl_Request_RestartAutoNegoFieldDescriptor :
		FieldDescriptor<bool, SetTelbezoOnuEthPortControlRequest>
    {
        public SetTelbezoOnuEthPortControl_Request_RestartAutoNegoFieldDescriptor()
			: base(
                "RestartAutoNego",
                "Restart Auto Nego",
                "Restart auto-negotiation")
        {
		}

        /// <summary>
        /// Get the RestartAutoNego of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The parent request message</param>
        /// <returns>The RestartAutoNego</returns>
		public override bool GetValue(SetTelbezoOnuEthPortControlRequest parent)
		{
			return parent.RestartAutoNego;
		}

        /// <summary>
        /// Set the RestartAutoNego of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The target request message</param>
        /// <param name="value">The RestartAutoNego to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlRequest parent, bool value)
		{
			parent.RestartAutoNego = value;
		}
    }

	/// <summary>
    /// PhyEnable field descriptor for Set Telbezo ONU Eth Port Control Request
	/// </summary>
    internal class SetTelbezoOnuEthPortControl_Request_PhyEnableFieldDescriptor :
		FieldDescriptor<bool, SetTelbezoOnuEthPortControlRequest>
    {
        public SetTelbezoOnuEthPortControl_Request_PhyEnableFieldDescriptor()
			: base(
                "PhyEnable",
                "Phy Enable",
                "PHY enable")
        {
		}

        /// <summary>
        /// Get the PhyEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The parent request message</param>
        /// <returns>The PhyEnable</returns>
		public override bool GetValue(SetTelbezoOnuEthPortControlRequest parent)
		{
			return parent.PhyEnable;
		}

        /// <summary>
        /// Set the PhyEnable of a SetTelbezoOnuEthPortControl request
        /// </summary>
        /// <param name="parent">The target request message</param>
        /// <param name="value">The PhyEnable to set</param>
        public override void SetValue(SetTelbezoOnuEthPortControlRequest parent, bool value)
		{
			parent.PhyEnable = value;
		}
    }

	#endregion Descriptor

	#endregion Messages
}
