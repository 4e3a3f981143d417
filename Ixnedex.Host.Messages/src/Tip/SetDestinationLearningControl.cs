namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ComponentModel;
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// SetDestinationLearningControl Request - Specifies L2 learning limits for a Destination
    /// </summary>
    public class SetDestinationLearningControlRequestBase : PackableNotifyBase, IEquatable<SetDestinationLearningControlRequestBase>
    {
        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlRequestBase class.
        /// </summary>
        public SetDestinationLearningControlRequestBase()
        {
            // Every field starts at zero, and Options starts at None, until a caller sets it.
            this.destId = 0;
            this.minLearningEntries = 0;
            this.maxLearningEntries = 0;
            this.options = DestinationLearningOptions.None;
        }

        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlRequestBase class.
        /// </summary>
        /// <param name="destId">DestId</param>
        /// <param name="minLearningEntries">MinLearningEntries</param>
        /// <param name="maxLearningEntries">MaxLearningEntries</param>
        /// <param name="options">Options</param>
        public SetDestinationLearningControlRequestBase(ushort destId, ushort minLearningEntries, ushort maxLearningEntries, DestinationLearningOptions options)
            : this()
        {
            // The values pass through the property setters, so change notifications fire for any
            // value that differs from the default.
            this.DestId = destId;
            this.MinLearningEntries = minLearningEntries;
            this.MaxLearningEntries = maxLearningEntries;
            this.Options = options;
        }

        /// <summary>
        /// Specifies this parameter
        /// </summary>
        [Description("Destination ID (must correspond to an existing destination)")]
        public ushort DestId
        {
            get
            {
                return this.destId;
            }

            set
            {
                // The setter returns early when the value is unchanged, so no notification is
                // raised and listeners see real changes only.
                if (value == this.DestId)
                {
                    return;
                }

                this.destId = value;
                // The field is stored first, so any handler that reads DestId during the event
                // sees the new value.
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestId"));
            }
        }

        /// <summary>
        /// Specifies this parameter
        /// </summary>
        [Description("Minimum (guaranteed) learning entries, 0 to turn learning off")]
        public ushort MinLearningEntries
        {
            get
            {
                return this.minLearningEntries;
            }

            set
            {
                // A value of 0 turns learning off, according to the Description. No check is made
                // here against MaxLearningEntries, so any pair of values is accepted.
                if (value == this.MinLearningEntries)
                {
                    return;
                }

                this.minLearningEntries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinLearningEntries"));
            }
        }

        /// <summary>
        /// Specifies this parameter
        /// </summary>
        [Description("Maximum learning entries")]
        public ushort MaxLearningEntries
        {
            get
            {
                return this.maxLearningEntries;
            }

            set
            {
                if (value == this.MaxLearningEntries)
                {
                    return;
                }

                this.maxLearningEntries = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxLearningEntries"));
            }
        }

        /// <summary>
        /// Specifies this parameter
        /// </summary>
        [Description("")]
        public DestinationLearningOptions Options
        {
            get
            {
                return this.options;
            }

            set
            {
                if (value == this.Options)
                {
                    return;
                }

                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }

        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetDestinationLearningControlRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Every one of the four fields must match, and DestId is compared first.
            if (!this.DestId.Equals(other.DestId))
            {
                return false;
            }

            if (!this.MinLearningEntries.Equals(other.MinLearningEntries))
            {
                return false;
            }

            if (!this.MaxLearningEntries.Equals(other.MaxLearningEntries))
            {
                return false;
            }

            if (!this.Options.Equals(other.Options))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetDestinationLearningControlRequestBase instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            // Four UInt16 values go out in this fixed order: DestId, Min, Max and Options.
            // BinaryWriter writes each one in little-endian order, which gives 8 bytes in total.
            writer.Write(this.DestId);
            writer.Write(this.MinLearningEntries);
            writer.Write(this.MaxLearningEntries);
            // Options is cast to UInt16 so that it takes exactly 2 bytes on the wire, whatever
            // type sits beneath the enum.
            writer.Write(((UInt16)this.Options));
        }

        /// <summary>
        /// Unpacks a byte array into this SetDestinationLearningControlRequestBase instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped on its own, so a truncated buffer reports the first field that
            // could not be read. For example, a 5-byte buffer fails at MaxLearningEntries.
            try
            {
                this.DestId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestId");
            }
            
            try
            {
                this.MinLearningEntries = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinLearningEntries");
            }
            
            try
            {
                this.MaxLearningEntries = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxLearningEntries");
            }
            
            try
            {
                // The cast from UInt16 does not check the value, so bits that no enum member names
                // are kept as they are.
                this.Options = ((DestinationLearningOptions)reader.ReadUInt16());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Options");
            }

        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public virtual int GetByteLength()
        {
            // The count must stay in step with Pack: 4 fields of 2 bytes each make 8 bytes.
            int length = 0;
            // length for parameter DestId
            length += 2;
            // length for parameter MinLearningEntries
            length += 2;
            // length for parameter MaxLearningEntries
            length += 2;
            // length for parameter Options
            length += 2;
            return length;
        }
        #endregion
        
        #region Message Object
        private ushort destId;
        private ushort minLearningEntries;
        private ushort maxLearningEntries;
        private DestinationLearningOptions options;
        #endregion
    }

    /// <summary>
    /// SetDestinationLearningControl Request - Specifies L2 learning limits for a Destination
    /// </summary>
    public class SetDestinationLearningControlRequest : SetDestinationLearningControlRequestBase, IMessageRequest, ICloneable, IEquatable<SetDestinationLearningControlRequest>
    {
        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlRequest class.
        /// </summary>
        public SetDestinationLearningControlRequest()
        {
        }

        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlRequest class.
        /// </summary>
        /// <param name="destId">DestId</param>
        /// <param name="minLearningEntries">MinLearningEntries</param>
        /// <param name="maxLearningEntries">MaxLearningEntries</param>
        /// <param name="options">Options</param>
        public SetDestinationLearningControlRequest(ushort destId, ushort minLearningEntries, ushort maxLearningEntries, DestinationLearningOptions options)
            : this()
        {
            this.DestId = destId;
            this.MinLearningEntries = minLearningEntries;
            this.MaxLearningEntries = maxLearningEntries;
            this.Options = options;
        }

        #region IMessagePart Implementation
        /// <summary>
        /// Returns the Message ID for a SetDestinationLearningControlRequest message (0x19A).
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x19A;
            }
        }
        #endregion

        #region Send Method
        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the default timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The reply is unpacked into a fresh response object each time.
            return new SendResult(olt.Send(this, new SetDestinationLearningControlResponse()));
        }
        
        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the default timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeout">The desired timeout, in TimeSpan</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDestinationLearningControlResponse(), timeout));
        }

        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeout">The desired timeout, in TimeSpan</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeoutMs">The desired timeout, in milliseconds</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDestinationLearningControlResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this SetDestinationLearningControlRequest to the passed Olt with the specified timeout.
        /// </summary>
        /// <param name="olt">An open OltCommunication instance</param>
        /// <param name="timeoutMs">The desired timeout, in milliseconds</param>
        /// <returns>SetDestinationLearningControlRequest.SendResult</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// A class which is returned from a successful call to Send().
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Creates an instance of the SetDestinationLearningControlRequest.SendResult
            /// </summary>
            /// <param name="result">SendMessageResponse</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID is checked only when the send succeeded.
                if (IsSuccess)
                {
                     // The reply echoes only DestId, so a differing value means the reply is not
                     // for this request.
                     if (!this.Request.DestId.Equals(this.Response.DestId))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestId value was {0}, is now {1}", this.Request.DestId, this.Response.DestId));
                    }
                }            
            }

            /// <summary>
            /// Returns the SetDestinationLearningControlRequest associated with this send result.
            /// </summary>
            public new SetDestinationLearningControlRequest Request
            {
                get
                {
                    return (SetDestinationLearningControlRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the SetDestinationLearningControlResponse associated with this send result.
            /// </summary>
            public new SetDestinationLearningControlResponse Response
            {
                get
                {
                    return (SetDestinationLearningControlResponse)base.Response;
                }
            }
        }
        #endregion

        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetDestinationLearningControlRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality rests wholly on the base class's four-field comparison.
            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetDestinationLearningControlRequest instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            // No fields are added, so the bytes packed are the base's 8.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a byte array into this SetDestinationLearningControlRequest instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Implementation
        /// <summary>
        /// Clones this SetDestinationLearningControlRequest instance.
        /// </summary>
        /// <returns>SetDestinationLearningControlRequest</returns>
        public SetDestinationLearningControlRequest Clone()
        {
            SetDestinationLearningControlRequest clone = new SetDestinationLearningControlRequest();
            // All four fields are value types, so copying them field by field gives a fully
            // independent copy.
            clone.DestId = this.DestId;
            clone.MinLearningEntries = this.MinLearningEntries;
            clone.MaxLearningEntries = this.MaxLearningEntries;
            clone.Options = this.Options;

            return clone;
        }

        /// <summary>
        /// Clones this SetDestinationLearningControlRequest instance.
        /// </summary>
        /// <returns>SetDestinationLearningControlRequest</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Implicit Conversions
        /// <summary>
        /// Clones this SetDestinationLearningControlRequest to a GetDestinationLearningControlResponse
        /// </summary>
        /// <returns>GetDestinationLearningControlResponse</returns>
        public GetDestinationLearningControlResponse ToGetResponse()
        {
            GetDestinationLearningControlResponse clone = new GetDestinationLearningControlResponse();
            // The Get response carries the same four fields, so it mirrors the values this request
            // would set.
            clone.DestId = this.DestId;
            clone.MinLearningEntries = this.MinLearningEntries;
            clone.MaxLearningEntries = this.MaxLearningEntries;
            clone.Options = this.Options;

            return clone;
        }
        #endregion
        
    }

    /// <summary>
    /// SetDestinationLearningControl Response - Specifies L2 learning limits for a Destination
    /// </summary>
    public class SetDestinationLearningControlResponseBase : PackableNotifyBase, IEquatable<SetDestinationLearningControlResponseBase>
    {
        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlResponseBase class.
        /// </summary>
        public SetDestinationLearningControlResponseBase()
        {
            // The response carries only the destination ID, which the device echoes back to
            // identify the request.
            this.destId = 0;
        }

        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlResponseBase class.
        /// </summary>
        /// <param name="destId">DestId</param>
        public SetDestinationLearningControlResponseBase(ushort destId)
            : this()
        {
            this.DestId = destId;
        }

        /// <summary>
        /// Specifies this parameter
        /// </summary>
        [Description("Destination ID (must correspond to an existing destination)")]
        public ushort DestId
        {
            get
            {
                return this.destId;
            }

            set
            {
                if (value == this.DestId)
                {
                    return;
                }

                this.destId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestId"));
            }
        }

        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetDestinationLearningControlResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            if (!this.DestId.Equals(other.DestId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetDestinationLearningControlResponseBase instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response is a single UInt16, 2 bytes on the wire.
            writer.Write(this.DestId);
        }

        /// <summary>
        /// Unpacks a byte array into this SetDestinationLearningControlResponseBase instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A reply shorter than 2 bytes is reported as a DestId unpack failure.
                this.DestId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestId");
            }

        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // length for parameter DestId
            length += 2;
            return length;
        }
        #endregion
        
        #region Message Object
        private ushort destId;
        #endregion
    }

    /// <summary>
    /// SetDestinationLearningControl Response - Specifies L2 learning limits for a Destination
    /// </summary>
    public class SetDestinationLearningControlResponse : SetDestinationLearningControlResponseBase, IMessageResponse, ICloneable, IEquatable<SetDestinationLearningControlResponse>
    {
        /// <summary>
        /// Creates an instance of the SetDestinationLearningControlResponse class.
        /// </summary>
        public SetDestinationLearningControlResponse()
        {
        }

        #region IMessagePart Implementation
        /// <summary>
        /// Returns the Message ID for a SetDestinationLearningControlResponse message (0x19A).
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This is the same ID as the request, 0x19A, so a request and its reply pair up by
                // message ID.
                return 0x19A;
            }
        }
        #endregion
        #region IPackable Implementation
        /// <summary>
        /// Returns true if a supplied object is equal to the current instance.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>bool</returns>
        public bool Equals(SetDestinationLearningControlResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Packs this SetDestinationLearningControlResponse instance into a byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write with</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a byte array into this SetDestinationLearningControlResponse instance.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Implementation
        /// <summary>
        /// Gets the length of this instance in bytes.
        /// </summary>
        /// <returns>int</returns>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Implementation
        /// <summary>
        /// Clones this SetDestinationLearningControlResponse instance.
        /// </summary>
        /// <returns>SetDestinationLearningControlResponse</returns>
        public SetDestinationLearningControlResponse Clone()
        {
            SetDestinationLearningControlResponse clone = new SetDestinationLearningControlResponse();
            clone.DestId = this.DestId;

            return clone;
        }

        /// <summary>
        /// Clones this SetDestinationLearningControlResponse instance.
        /// </summary>
        /// <returns>SetDestinationLearningControlResponse</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Implicit Conversions
        /// <summary>
        /// Clones this SetDestinationLearningControlResponse to a GetDestinationLearningControlRequest
        /// </summary>
        /// <returns>GetDestinationLearningControlRequest</returns>
        public GetDestinationLearningControlRequest ToGetRequest()
        {
            GetDestinationLearningControlRequest clone = new GetDestinationLearningControlRequest();
            // Only the ID is copied, because a Get request needs nothing else.
            clone.DestId = this.DestId;

            return clone;
        }
        #endregion
        
    }

    //===================================================================
    /// <summary>
    /// A message descriptor class for the SetDestinationLearningControl messages
    /// </summary>
    internal class SetDestinationLearningControlDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Creates a SetDestinationLearningControl message descriptor object
        /// </summary>
        public SetDestinationLearningControlDescriptor() : base(typeof(SetDestinationLearningControlRequest), typeof(SetDestinationLearningControlResponse), 0x19A, "SetDestinationLearningControl", "Set Destination Learning Control", "Specifies L2 learning limits for a Destination", Categories.Domain)
        {
        }
        
        #region MessageDescriptor Implementation
        /// <summary>
        /// Gets the RequestConverters for this MessageDescriptor (if any).
        /// </summary>
        /// <returns>IEnumerable(IMessageConverter)</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on each read. 0x199 is the ID of the target message, not of
                // this message.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetDestinationLearningControlRequest, GetDestinationLearningControlResponse>("Get Destination Learning Control Response", 0x199, ToGetResponse),
};
            }
        }

        /// <summary>
        /// Gets the ResponseConverters for this MessageDescriptor (if any).
        /// </summary>
        /// <returns>IEnumerable(IMessageConverter)</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetDestinationLearningControlResponse, GetDestinationLearningControlRequest>("Get Destination Learning Control Request", 0x199, ToGetRequest),
};
            }
        }
        
        #region ToGetResponse
        private static GetDestinationLearningControlResponse ToGetResponse(SetDestinationLearningControlRequest source)
        {
            return source.ToGetResponse();
        }
        #endregion
        #region ToGetRequest
        private static GetDestinationLearningControlRequest ToGetRequest(SetDestinationLearningControlResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion
        

        /// <summary>
        /// Gets all of the available fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // This list follows the packed field order of the request.
            return new IFieldDescriptor[] 
            {
		            new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
		            new SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor(),
		            new SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor(),
		            new SetDestinationLearningControl_Request_OptionsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the message ID fields supported by this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            {
		            new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the available request fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            {
		            new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
		            new SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor(),
		            new SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor(),
		            new SetDestinationLearningControl_Request_OptionsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all of the available response fields for this message.
        /// </summary>
        /// <returns>IEnumerable(IFieldDescriptor)</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response exposes only DestId, which is the one field it packs.
            return new IFieldDescriptor[] 
            {
		            new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
            };
        }
        #endregion
    }

    //======================================================================
    #region Field Descriptors
    #region SetDestinationLearningControl_IDField_DestIdFieldDescriptor
    internal class SetDestinationLearningControl_IDField_DestIdFieldDescriptor : FieldDescriptor<UInt16, SetDestinationLearningControlRequestBase, SetDestinationLearningControlResponseBase>
    {
        /// <summary>
        /// One descriptor serves both the request and the response, because both base classes carry
        /// DestId.
        /// </summary>
        public SetDestinationLearningControl_IDField_DestIdFieldDescriptor() : base("DestId", "Dest ID", "Destination ID (must correspond to an existing destination)") { }

        #region For message requests
        public override UInt16 GetValue(SetDestinationLearningControlRequestBase parent)
        {
            return parent.DestId;
        }

        public override void SetValue(SetDestinationLearningControlRequestBase parent, UInt16 value)
        {
            parent.DestId = value;
        }
        #endregion

        #region For message responses
        public override UInt16 GetValue(SetDestinationLearningControlResponseBase parent)
        {
            return parent.DestId;
        }

        public override void SetValue(SetDestinationLearningControlResponseBase parent, UInt16 value)
        {
            parent.DestId = value;
        }
        #endregion
    }
    #endregion
    #region SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor
    /// <summary>
    /// This field exists only on requests, so there is no response accessor.
    /// </summary>
    internal class SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor : FieldDescriptor<UInt16, SetDestinationLearningControlRequestBase>
    {
        public SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor() : base("MinLearningEntries", "Min Learning Entries", "Minimum (guaranteed) learning entries, 0 to turn learning off") { }

        #region For message requests
        public override UInt16 GetValue(SetDestinationLearningControlRequestBase parent)
        {
            return parent.MinLearningEntries;
        }

        public override void SetValue(SetDestinationLearningControlRequestBase parent, UInt16 value)
        {
            parent.MinLearningEntries = value;
        }
        #endregion
    }
    #endregion
    #endregion
}
