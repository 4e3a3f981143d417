using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the Get TELBEZO 2.1 ONU Capabilities response message. It derives from the PackableNotifyBase base class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class expects all fields to be set before it is sent. There is an exception to this rule,
    /// request fields that also make up the ID field of the message can be use to search for a match in
    /// our response processing queue. In this, only request fields that also make up the ID field of the
    /// message need to be set to other wise valid values. See the documentation for which fields these are.
    /// </para>
    /// </remarks>
    public class GetTelbezo21OnuCapabilitiesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezo21OnuCapabilitiesResponse>
    {
        /// <summary>
        /// Both fields are never null after construction; the setters reject null.
        /// </summary>
        private MacAddress targetOnu;
        /// <summary>
        /// Filled in place by Unpack when a reply arrives, so the instance given to the connection
        /// carries the decoded capabilities.
        /// </summary>
        private TelbezoOnuCapabilities21 capabilities;
        /// <summary>
        /// Create a new instance of GetTelbezo21OnuCapabilitiesResponse.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The default constructor constructs this message with it's default values. You will need
        /// to set the remaining fields to meet your needs before passing this message to the OLT.
        /// </para>
        /// </remarks>
        public GetTelbezo21OnuCapabilitiesResponse()
        {
            // Default values exist so Unpack can fill both fields in place without allocating them
            // first.
            targetOnu = new MacAddress();
            capabilities = new TelbezoOnuCapabilities21();
        }

        #region Field Properties
        /// <summary>
        /// Sets the Target ONU MAC address.
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // The MAC test uses ==, while the capabilities setter uses reference equality, so
                // an equal but distinct structure still replaces the stored one and raises an
                // event.
                if (value == TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        /// <summary>
        /// Sets ONU capabilities structure for TELBEZO 2.1.
        /// </summary>
        public TelbezoOnuCapabilities21 Capabilities
        {
            get
            {
                return capabilities;
            }
            set
            {
                // Only the very same instance is skipped; a different object with equal content is
                // stored and announced.
                if (object.ReferenceEquals(value, Capabilities))
                    return;

                // Kept non-null because Pack, Unpack, Equals and GetByteLength all call members on
                // this value without checking it.
                if (value == null)
                    throw new ArgumentNullException();

                capabilities = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("Capabilities"));
            }
        }
        #endregion
        /// <summary>
        /// Must match the request's ID 0x248 so the connection can pair this reply with the request
        /// that produced it.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x248; }
        }
        #region IEquatable<GetTelbezo21OnuCapabilitiesResponse> Members

        /// <summary>
        /// This methods tests for mathematical equivalence between two GetTelbezo21OnuCapabilitiesResponse objects.
        /// </summary>
        /// <param name="other">The other GetTelbezo21OnuCapabilitiesResponse object to test equality against.</param>
        /// <returns>True if the object are mathmaticaly equivalent, othewise false.</returns>
        public bool Equals(GetTelbezo21OnuCapabilitiesResponse other)
        {
            if ((object)other == null)
                return false;

            // Both the target MAC and the full capabilities structure must match for two responses
            // to be equal.
            return TargetOnu.Equals(other.TargetOnu) &&
                    Capabilities.Equals(other.Capabilities);
        }
        #endregion
        /// <summary>
        /// Packs the field values of this GetTelbezo21OnuCapabilitiesResponse object into the BinaryWriter's
        /// stream.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually packs a GetTelbezo21OnuCapabilitiesResponse object into the given BinaryWriter. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="writer">The BinaryWriter object that the GetTelbezo21OnuCapabilitiesResponse object will be packed into. This object
        /// supports the standard .Net Framework BinaryWriter, but is not pinned to this specific object.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must stay in step with Unpack and GetByteLength: MAC first,
            // then capabilities.
            TargetOnu.Pack(writer);
            Capabilities.Pack(writer);
        }
        /// <summary>
        /// Unpacks the field values of this GetTelbezo21OnuCapabilitiesResponse object from the BinaryReader's
        /// stream. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually unpacks a GetTelbezo21OnuCapabilitiesResponse object from the given BinaryReader. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="reader">The BinaryReader object that the GetTelbezo21OnuCapabilitiesResponse object will be unpacked from. This object
        /// supports the standard .Net Framework BinaryReader, but is not pinned to this specific object.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception from the MAC read becomes a MessageUnpackException that names this
                // field.
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            // Only MessageUnpackException is caught here, so other exceptions from the
            // capabilities structure pass up unchanged.
            try
            {
                Capabilities.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                // Puts this field's name in front of the inner failure path, so the error shows
                // where inside the structure the read failed.
                throw new MessageUnpackException("Capabilities", e.FailurePath);
            }
        }
        /// <summary>
        /// This method takes a peek at what the byte length of a Get TELBEZO 2.1 ONU Capabilities response be.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Call this method if you need to know what the packed length of this object will be before
        /// actually packing this object. This can be handy if you are planning on using either the
        /// messenger system or your OLT connection doesn't yet support custom packing.
        /// </para>
        /// <para>
        /// Keep in mind that the object returned is the sum total length of all fields
        /// in this message and includes no additonal fields needed to be packed during transmission
        /// of this field. If those fields are to be added to the length returned you will have to
        /// do so yourself.
        /// </para>
        /// </remarks>
        /// <returns>The length of the packed version of this message.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
               // Six bytes for the target MAC.
               length += 6;
               // Plus whatever length the capabilities structure reports for itself; for example 6
               // + 40 = 46 if it reports 40.
               length += Capabilities.GetByteLength();
            return length;
        }
        /// <summary>
        /// This method approximates a deep copy of this Get TELBEZO 2.1 ONU Capabilities response.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method preforms an explicit, minimal overhead deep copy of this Get TELBEZO 2.1 ONU Capabilities response.
        /// </para>
        /// </remarks>
        /// <returns>A cloned Get TELBEZO 2.1 ONU Capabilities response where all mutable fields
        /// and properties are cloned.</returns>
        public GetTelbezo21OnuCapabilitiesResponse Clone()
        {
            // Both members are cloned so later changes to the copy never reach this response.
            var result = new GetTelbezo21OnuCapabilitiesResponse(); result.TargetOnu = TargetOnu.Clone(); result.Capabilities = Capabilities.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }

    /// <summary>
    /// Ties request, response, ID 0x248 and the field list together, so the message framework can
    /// build and match these messages by their ID.
    /// </summary>
    internal class GetTelbezo21OnuCapabilitiesDescriptor : MessageDescriptor
    {
        public GetTelbezo21OnuCapabilitiesDescriptor()
            : base(typeof(GetTelbezo21OnuCapabilitiesRequest), typeof(GetTelbezo21OnuCapabilitiesResponse), 0x248, "GetTelbezo21OnuCapabilities", "Get TELBEZO 2.1 ONU Capabilities", "Get TELBEZO 2.1 ONU Capabilities", Categories.Telbezo)
        {}

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Returns empty lists, so no converters are offered for either direction.
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor(),new GetTelbezo21OnuCapabilities_Response_CapabilitiesFieldDescriptor()};
        }
        /// <summary>
        /// TargetOnu is the only ID field, which is the same value SendResult checks between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor()};

        }
        /// <summary>
        /// The request carries only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor()};

        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor(),new GetTelbezo21OnuCapabilities_Response_CapabilitiesFieldDescriptor()};
        }
    }
    /// <summary>
    /// Shared by request and response, so this one ID field can be read and written the same way on
    /// both types.
    /// </summary>
    internal class GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21OnuCapabilitiesRequest, GetTelbezo21OnuCapabilitiesResponse>
    {
        public GetTelbezo21OnuCapabilities_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }
        public override MacAddress GetValue(GetTelbezo21OnuCapabilitiesRequest parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21OnuCapabilitiesRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        public override MacAddress GetValue(GetTelbezo21OnuCapabilitiesResponse parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21OnuCapabilitiesResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// Applies only to the response, because only the reply carries the capabilities.
    /// </summary>
    internal class GetTelbezo21OnuCapabilities_Response_CapabilitiesFieldDescriptor : FieldDescriptor<TelbezoOnuCapabilities21, GetTelbezo21OnuCapabilitiesResponse>
    {
        public GetTelbezo21OnuCapabilities_Response_CapabilitiesFieldDescriptor()
            : base("Capabilities", "Capabilities", "ONU capabilities") { }
        public override TelbezoOnuCapabilities21 GetValue(GetTelbezo21OnuCapabilitiesResponse parent)
        {
            return parent.Capabilities;
        }
        public override void SetValue(GetTelbezo21OnuCapabilitiesResponse parent, TelbezoOnuCapabilities21 value)
        {
            parent.Capabilities = value;
        }
    }
}
