namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Delete Onu Optical Power Save Request Message Declaration
    /// </summary>
    public class DeleteOnuOpticalPowerSaveRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeleteOnuOpticalPowerSaveRequest>
    {
        /// <summary>
        /// Builds a request whose Onu is a fresh MacAddress, so packing works before any value is
        /// assigned.
        /// </summary>
        public DeleteOnuOpticalPowerSaveRequest()
        {
			
			this.onu = new MacAddress();
		}

        /// <summary>
        /// Utility constructor.  Assigns all fields in the order they appear in the definition.
        /// </summary>
        /// <param name="onu"><see cref="Onu" /></param>
        public DeleteOnuOpticalPowerSaveRequest(MacAddress onu)
            : this()
        {
            // Goes through the property setter, so a null argument throws ArgumentNullException
            // instead of leaving the field null.
            this.Onu = onu;
        }
        private MacAddress onu;

        /// <summary>
	    ///  Onu to delete from the power saving list
  	    /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // Reference comparison, so assigning the same instance raises no PropertyChanged
                // event. An equal but distinct MacAddress still replaces the field and notifies.
                if (value == this.Onu) { return; }
                // The null check comes after the equality test, but the field is never null, so a
                // null value cannot pass as "unchanged".
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            // Must match the response's MessageID and the descriptor's code, since all three
            // identify the same exchange.
            get { return 636; }
        }
        
        public DeleteOnuOpticalPowerSaveRequest.SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is handed to Send each time, so each call's result holds
            // only its own reply.
            return new DeleteOnuOpticalPowerSaveRequest.SendResult(olt.Send(this, new DeleteOnuOpticalPowerSaveResponse()));
        }

        public DeleteOnuOpticalPowerSaveRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so failures reach the caller as
            // exceptions instead of a status to check.
            var response = this.TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) 
            { 
                // Onu is the ID field. A successful reply that names a different ONU is rejected
                // here, so SendResult's constructor can throw even on success.
                if (this.IsSuccess && !(this.Request.Onu.Equals(this.Response.Onu)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }
            
            /// <summary>
            /// These casts hold because TrySend always pairs this request type with a
            /// DeleteOnuOpticalPowerSaveResponse.
            /// </summary>
            public new DeleteOnuOpticalPowerSaveRequest Request { get { return (DeleteOnuOpticalPowerSaveRequest)base.Request; } }
            public new DeleteOnuOpticalPowerSaveResponse Response { get { return (DeleteOnuOpticalPowerSaveResponse)base.Response; } }
            
        }

        public DeleteOnuOpticalPowerSaveRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new DeleteOnuOpticalPowerSaveRequest.SendResult(olt.Send(this, new DeleteOnuOpticalPowerSaveResponse(), timeout));
        }

        public DeleteOnuOpticalPowerSaveRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var response = this.TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        public DeleteOnuOpticalPowerSaveRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new DeleteOnuOpticalPowerSaveRequest.SendResult(olt.Send(this, new DeleteOnuOpticalPowerSaveResponse(), timeoutMs));
        }

        public DeleteOnuOpticalPowerSaveRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var response = this.TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        public bool Equals(DeleteOnuOpticalPowerSaveRequest other)
        {
            // The cast to object forces a reference null check, whatever operators are defined.
            if ((object)other == null) { return false; }
            
            // Only Onu takes part in equality, because it is the message's only field.
            return this.Onu.Equals(other.Onu);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // The wire body is just the packed Onu, which GetByteLength counts as 6 bytes.
            this.Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading is rethrown as MessageUnpackException naming the field
            // "Onu", and the original exception is dropped.
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
        }
        
        public virtual int GetByteLength()
        {
            int sum = 0;
            // 6 bytes for the Onu MacAddress. Keep this in step with Pack if fields are added.
            sum += 6;
            return sum;
        }

        public DeleteOnuOpticalPowerSaveRequest Clone()
        {
            DeleteOnuOpticalPowerSaveRequest clone = new DeleteOnuOpticalPowerSaveRequest();
            // Onu is cloned so the copy and the original do not share one mutable MacAddress.
            clone.Onu = this.Onu.Clone();
			return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Delete Onu Optical Power Save Response Message Declaration
    /// </summary>
    public class DeleteOnuOpticalPowerSaveResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteOnuOpticalPowerSaveResponse>
    {
        public DeleteOnuOpticalPowerSaveResponse()
        {
			
			// Starts with an empty MacAddress so Unpack has an instance to fill in place.
			this.onu = new MacAddress();
		}

        private MacAddress onu;

        /// <summary>
	    ///  Onu to delete from the power saving list
  	    /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // Same setter rules as the request: the same reference is ignored and null throws.
                if (value == this.Onu) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        ushort IMessagePart.MessageID
        {
            // Same ID as the request. The response body mirrors it: only the Onu is echoed back.
            get { return 636; }
        }
        
        public bool Equals(DeleteOnuOpticalPowerSaveResponse other)
        {
            if ((object)other == null) { return false; }
            
            return this.Onu.Equals(other.Onu);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing Onu instance, so the Onu property must not be null.
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
        }
        
        public virtual int GetByteLength()
        {
            int sum = 0;
            // The 6-byte Onu is the whole body.
            sum += 6;
            return sum;
        }

        public DeleteOnuOpticalPowerSaveResponse Clone()
        {
            DeleteOnuOpticalPowerSaveResponse clone = new DeleteOnuOpticalPowerSaveResponse();
            // Deep copy of Onu, so the clone is independent of this instance.
            clone.Onu = this.Onu.Clone();
			return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Registers message 636 with its request and response types. The code here must agree with
    /// both MessageID properties.
    /// </summary>
    internal class DeleteOnuOpticalPowerSaveDescriptor : MessageDescriptor
    {
        public DeleteOnuOpticalPowerSaveDescriptor()
            : base(
                typeof(DeleteOnuOpticalPowerSaveRequest),
                typeof(DeleteOnuOpticalPowerSaveResponse),
                (UInt16)636,
                "DeleteOnuOpticalPowerSave",
                "Delete Onu Optical Power Save Provisioning",
                "",
                Categories.NetworkParams)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // This message has no field converters, so an empty array is returned instead of
                // null.
                var members = new IMessageConverter[]
                {
                    //There are no converters to return for this message's fields!
                };
                return members;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var members = new IMessageConverter[]
                {
                    //There are no converters to return for this message's fields!
                };
                return members;
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var members = new IFieldDescriptor[]
            {
                new DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
    				,
            };
            return members;
        }

        /// <summary>
        /// Onu is both the ID field and the only data field, so every field list holds the same
        /// single descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var members = new IFieldDescriptor[]
            {
                new DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
    				,
            };
            return members;
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var members = new IFieldDescriptor[]
            {
                new DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
    				,
            };
            return members;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var members = new IFieldDescriptor[]
            {
                new DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
    				,
            };
            return members;
        }
    }
    
    /// <summary>
    /// Delete Onu Optical Power Save ID Field 'Onu' MacAddress Field Declaration
    /// </summary>
    internal class DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, DeleteOnuOpticalPowerSaveRequest, DeleteOnuOpticalPowerSaveResponse>
    {
        public DeleteOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
            : base("Onu", "Onu", "Onu to delete from the power saving list")
        { }
        
        /// <summary>
        /// Getter and setter go through the property, so assignments from the descriptor keep the
        /// null check and change notification.
        /// </summary>
        public override MacAddress GetValue(DeleteOnuOpticalPowerSaveRequest parent) { return parent.Onu; }
        public override void        SetValue(DeleteOnuOpticalPowerSaveRequest parent, MacAddress value) { parent.Onu = value; }

        public override MacAddress GetValue(DeleteOnuOpticalPowerSaveResponse parent) { return parent.Onu; }
        public override void        SetValue(DeleteOnuOpticalPowerSaveResponse parent, MacAddress value) { parent.Onu = value; }
    }
}
