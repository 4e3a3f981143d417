using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 605: it only names the terminal whose uploaded image should be
    /// activated, and packs to 6 bytes.
    /// </summary>
    public class Telbezo21FirmwareUpgradeActivateImageRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<Telbezo21FirmwareUpgradeActivateImageRequest>
    {
        private MacAddress targetOnu;
        /// <summary>
        /// This contructor wraps all of the properties in this message.
        /// </summary>
        public Telbezo21FirmwareUpgradeActivateImageRequest()
        {
            // Starts non-null so the message can be packed or compared right after construction.
            this.targetOnu = new MacAddress();
        }
        /// <summary>
        /// This constructor lets you copy in the required data.
        /// </summary>
        /// <param name="targetOnu">Target ONU MAC address</param>
        public Telbezo21FirmwareUpgradeActivateImageRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Assigning the current value raises no notification; null is rejected after this
                // check.
                if (value == TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        //---------------------------------------------------------------------
        // IEquatable, IMessage, ICloneable, IPackable
        //---------------------------------------------------------------------
        ushort IMessagePart.MessageID { get { return 605; } }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received. If a non SendSuccess SendResult is returned then 
        /// the state of the ID fields in the resulting Request and Response properties is undefined.
        /// </summary>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The reply is checked in SendResult for an echoed TargetOnu equal to the one sent.
            return new SendResult(olt.Send(this, new Telbezo21FirmwareUpgradeActivateImageResponse()));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received. If a non SendSuccess SendResult is returned then 
        /// the state of the ID fields in the resulting Request and Response properties is undefined.
        /// </summary>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Turns a non-success result into an exception; a mismatch in the ID field has already
            // thrown inside TrySend.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new Telbezo21FirmwareUpgradeActivateImageResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new Telbezo21FirmwareUpgradeActivateImageResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send this request using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received or for the entire time of the timeout. If a non SendSuccess 
        /// SendResult is returned then the state of the ID fields in the resulting Request and Response properties 
        /// is undefined.
        /// </summary>
        /// <param name="timeout">Amount of time to blocked, waiting for a response.</param>
        /// <returns>SendMessageResponse object</returns>
        /// <exception cref="MessageComplianceException">Thrown when a SendRawMessageResponse with a non SendSuccess result is returned, only useful for Send without a Result.</exception>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares each of the elements of this class with those of the object passed in.
        /// </summary>
        /// <param name="other">Object to compare this object to</param>
        /// <returns>true if all properties of the two objects are equal, false otherwise</returns>
        public bool Equals(Telbezo21FirmwareUpgradeActivateImageRequest other)
        {
            if (other == null)
                return false;

            // TargetOnu is the only field, so equality is MAC equality.
            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary>
        /// Packs this object to the write using network byte order
        /// </summary>
        /// <param name="writer">Binary writer to write data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The whole body is the 6-byte MAC; Unpack and GetByteLength assume exactly that.
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpacks this object from the reader that is provided.
        /// </summary>
        /// <param name="reader">Binary reader to read data from</param>
        /// <exception cref="MessageUnpackException">thrown when there is a problem unpacking the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Any failure, including a stream shorter than 6 bytes, is reported as a failure of
            // the TargetOnu field.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        /// <summary>
        /// Determines the length, in bytes, that the object would take when packed.
        /// </summary>
        /// <returns>Length in bytes</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // Fixed size: 6 bytes, the MAC alone.
            length += 6;

            return length;
        }

        /// <summary>
        /// Creates a deep copy clone of this object.
        /// </summary>
        /// <returns></returns>
        //must return object for ICloneable interface requirement
        public Telbezo21FirmwareUpgradeActivateImageRequest Clone()
        {
            Telbezo21FirmwareUpgradeActivateImageRequest newObj = new Telbezo21FirmwareUpgradeActivateImageRequest();

            // The MAC is cloned so the copy does not share a mutable instance with the original.
            newObj.TargetOnu = TargetOnu.Clone();

            return newObj;
        }
        object ICloneable.Clone() { return Clone(); }

        //---------------------------------------------------------------------
        // SendResult class
        //---------------------------------------------------------------------
        /// <summary>
        /// Returned by the send function of the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// This is the constructor used by the Send function.
            /// </summary>
            /// <param name="result">Parent SendMessageResponse</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply must echo the same TargetOnu; otherwise the reply belongs to
                // another terminal and is rejected.
                if (IsSuccess)
                {
                    if (!Request.TargetOnu.Equals(Response.TargetOnu)) 
                        { throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu)); }
                }
            }
            /// <summary>
            /// Request type specific Request part of the SendResult
            /// </summary>
            public new Telbezo21FirmwareUpgradeActivateImageRequest Request { get { return (Telbezo21FirmwareUpgradeActivateImageRequest)base.Request; } }
            /// <summary>
            /// Request type specific Response part of the SendResult
            /// </summary>
            public new Telbezo21FirmwareUpgradeActivateImageResponse Response { get { return (Telbezo21FirmwareUpgradeActivateImageResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Reply half of message 605: it carries only the echoed TargetOnu, which the request's
    /// SendResult checks.
    /// </summary>
    public class Telbezo21FirmwareUpgradeActivateImageResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<Telbezo21FirmwareUpgradeActivateImageResponse>
    {
        private MacAddress targetOnu;
        /// <summary>
        /// This contructor wraps all of the properties in this message.
        /// </summary>
        public Telbezo21FirmwareUpgradeActivateImageResponse()
        {
            this.targetOnu = new MacAddress();
        }

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                if (value == TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        //---------------------------------------------------------------------
        // IEquatable, IMessage, ICloneable, IPackable
        //---------------------------------------------------------------------
        ushort IMessagePart.MessageID { get { return 605; } }

        /// <summary>
        /// Compares each of the elements of this class with those of the object passed in.
        /// </summary>
        /// <param name="other">Object to compare this object to</param>
        /// <returns>true if all properties of the two objects are equal, false otherwise</returns>
        public bool Equals(Telbezo21FirmwareUpgradeActivateImageResponse other)
        {
            if (other == null)
                return false;

            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary>
        /// Packs this object to the write using network byte order
        /// </summary>
        /// <param name="writer">Binary writer to write data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Mirrors the request layout: 6 bytes of MAC and nothing else.
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpacks this object from the reader that is provided.
        /// </summary>
        /// <param name="reader">Binary reader to read data from</param>
        /// <exception cref="MessageUnpackException">thrown when there is a problem unpacking the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        /// <summary>
        /// Determines the length, in bytes, that the object would take when packed.
        /// </summary>
        /// <returns>Length in bytes</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 6;

            return length;
        }

        /// <summary>
        /// Creates a deep copy clone of this object.
        /// </summary>
        /// <returns></returns>
        //must return object for ICloneable interface requirement
        public Telbezo21FirmwareUpgradeActivateImageResponse Clone()
        {
            Telbezo21FirmwareUpgradeActivateImageResponse newObj = new Telbezo21FirmwareUpgradeActivateImageResponse();

            newObj.TargetOnu = TargetOnu.Clone();

            return newObj;
        }
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Message 605 has one field, which is both its ID and its only request and response field.
    /// </summary>
    class Telbezo21FirmwareUpgradeActivateImageDescriptor : MessageDescriptor
    {
        /// <summary>
        /// This constructor defines all of the meta data associated with this type.
        /// </summary>
        public Telbezo21FirmwareUpgradeActivateImageDescriptor()
            : base(typeof(Telbezo21FirmwareUpgradeActivateImageRequest), typeof(Telbezo21FirmwareUpgradeActivateImageResponse), 
            /* MessageId     */ 605,
            /* MessageName   */ "Telbezo21FirmwareUpgradeActivateImage",
            /* FriendlyName  */ "TELBEZO 2.1 Firmware Upgrade Activate Image",
            /* Description   */ "TELBEZO 2.1 Firmware Upgrade Activate Image",
            /* MessageCategory */ Categories.Telbezo
            )
        { }

        /// <summary>
        /// No converters are registered, so these lists are always empty.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor()
             };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor() };
        }
    }

    /// <summary>
    /// Shared by request and reply, because TargetOnu appears in both.
    /// </summary>
    class Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, Telbezo21FirmwareUpgradeActivateImageRequest, Telbezo21FirmwareUpgradeActivateImageResponse>
    {
        public Telbezo21FirmwareUpgradeActivateImage_IDField_TargetOnuFieldDescriptor()
            : base(/* FieldName     */ "TargetOnu",
            /* FriendlyName  */ "Target ONU",
            /* Description   */ "Target ONU MAC address")
        { }
        public override MacAddress GetValue(Telbezo21FirmwareUpgradeActivateImageRequest parent) { return parent.TargetOnu; }
        public override void SetValue(Telbezo21FirmwareUpgradeActivateImageRequest parent, MacAddress value) { parent.TargetOnu = value; }
        public override MacAddress GetValue(Telbezo21FirmwareUpgradeActivateImageResponse parent) { return parent.TargetOnu; }
        public override void SetValue(Telbezo21FirmwareUpgradeActivateImageResponse parent, MacAddress value) { parent.TargetOnu = value; }
    }
}
