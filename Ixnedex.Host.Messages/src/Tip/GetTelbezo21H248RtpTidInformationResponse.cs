using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the Get TELBEZO 2.1 H248 RTP TID Information response message. It derives from the PackableNotifyBase base class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class expects all fields to be set before it is sent. There is an exception to this rule,
    /// request fields that also make up the ID field of the message can be use to search for a match in
    /// our response processing queue. In this, only request fields that also make up the ID field of the
    /// message need to be set to other wise valid values. See the documentation for which fields these are.
    /// </para>
    /// </remarks>
    public class GetTelbezo21H248RtpTidInformationResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezo21H248RtpTidInformationResponse>
    {
        private MacAddress targetOnu;
        /// <summary>
        /// A single byte on the wire, so the count runs from 0 to 255.
        /// </summary>
        private byte numRtpTids;
        /// <summary>
        /// A fixed 32-byte name; the setter keeps its bounds at exactly 32.
        /// </summary>
        private BoundedList<byte> firstRtpTidName;
        /// <summary>
        /// Create a new instance of GetTelbezo21H248RtpTidInformationResponse.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The default constructor constructs this message with it's default values. You will need
        /// to set the remaining fields to meet your needs before passing this message to the OLT.
        /// </para>
        /// </remarks>
        public GetTelbezo21H248RtpTidInformationResponse()
        {
            targetOnu = new MacAddress();
            // Starts at zero until a reply is unpacked.
            numRtpTids = 0;
            // Minimum and maximum of 32 fix the name at 32 entries, which Pack, Unpack and
            // GetByteLength all rely on.
            firstRtpTidName = new BoundedList<byte>(32, 32);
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
        /// Sets Number of RTP TIDs.
        /// </summary>
        public byte NumRtpTids
        {
            get
            {
                return numRtpTids;
            }
            set
            {
                // Assigning the same count raises no change event; every byte value is accepted.
                if (value == NumRtpTids)
                    return;

                
                numRtpTids = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("NumRtpTids"));
            }
        }
        /// <summary>
        /// Sets TID name of 1st RTP TID.
        /// </summary>
        public BoundedList<byte> FirstRtpTidName
        {
            get
            {
                return firstRtpTidName;
            }
            set
            {
                // Only the very same list instance is skipped; an equal but distinct list is
                // checked and stored.
                if (object.ReferenceEquals(value, FirstRtpTidName))
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                // A replacement must keep the 32/32 bounds, so the packed length of the name can
                // never change.
                if (value.MinimumEntries != firstRtpTidName.MinimumEntries ||
                    value.MaximumEntries != firstRtpTidName.MaximumEntries)
                {
                    // The list is rejected before it is stored, so a failed assignment leaves the
                    // old list in place.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                firstRtpTidName = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("FirstRtpTidName"));
            }
        }
        #endregion
        ushort IMessagePart.MessageID
        {
            get { return 0x267; }
        }
        #region IEquatable<GetTelbezo21H248RtpTidInformationResponse> Members

        /// <summary>
        /// This methods tests for mathematical equivalence between two GetTelbezo21H248RtpTidInformationResponse objects.
        /// </summary>
        /// <param name="other">The other GetTelbezo21H248RtpTidInformationResponse object to test equality against.</param>
        /// <returns>True if the object are mathmaticaly equivalent, othewise false.</returns>
        public bool Equals(GetTelbezo21H248RtpTidInformationResponse other)
        {
            if ((object)other == null)
                return false;

            // The name lists are compared entry by entry with EntriesEqual, not by reference.
            return TargetOnu.Equals(other.TargetOnu) &&
                    NumRtpTids.Equals(other.NumRtpTids) &&
                    FirstRtpTidName.EntriesEqual(other.FirstRtpTidName);
        }
        #endregion
        /// <summary>
        /// Packs the field values of this GetTelbezo21H248RtpTidInformationResponse object into the BinaryWriter's
        /// stream.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually packs a GetTelbezo21H248RtpTidInformationResponse object into the given BinaryWriter. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="writer">The BinaryWriter object that the GetTelbezo21H248RtpTidInformationResponse object will be packed into. This object
        /// supports the standard .Net Framework BinaryWriter, but is not pinned to this specific object.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // One byte follows the MAC, so the count is sent raw with no length prefix.
            writer.Write(NumRtpTids);
            // Writes every entry of the fixed 32-byte list, however many TIDs the count reports,
            // so the body is always 6 + 1 + 32 bytes.
            for(int i = 0; i < FirstRtpTidName.Count; i++)
            {
                writer.Write(FirstRtpTidName[i]);
            }
        }
        /// <summary>
        /// Unpacks the field values of this GetTelbezo21H248RtpTidInformationResponse object from the BinaryReader's
        /// stream. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually unpacks a GetTelbezo21H248RtpTidInformationResponse object from the given BinaryReader. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="reader">The BinaryReader object that the GetTelbezo21H248RtpTidInformationResponse object will be unpacked from. This object
        /// supports the standard .Net Framework BinaryReader, but is not pinned to this specific object.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                // Assigned through the property, so a changed count raises a change event during
                // unpacking.
                NumRtpTids = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumRtpTids");
            }
            // The name is read into the existing list, so this loop depends on it already holding
            // 32 entries.
            try
            {
                // The loop runs for the list's current Count, so exactly 32 bytes are read
                // whatever value NumRtpTids holds.
                for(int i = 0; i < FirstRtpTidName.Count; i++)
                {
                    FirstRtpTidName[i] = reader.ReadByte();
                }
            }
            catch(Exception)
            {
                // A stream that ends inside the name fails here, and any bytes read before the
                // failure stay in the list.
                throw new MessageUnpackException("FirstRtpTidName");
            }
        }
        /// <summary>
        /// This method takes a peek at what the byte length of a Get TELBEZO 2.1 H248 RTP TID Information response be.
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
               // 6 for the MAC, 1 for the count and 32 for the name, giving 39 in total.
               length += 6;
            length++;
               length += 32;
            return length;
        }
        /// <summary>
        /// This method approximates a deep copy of this Get TELBEZO 2.1 H248 RTP TID Information response.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method preforms an explicit, minimal overhead deep copy of this Get TELBEZO 2.1 H248 RTP TID Information response.
        /// </para>
        /// </remarks>
        /// <returns>A cloned Get TELBEZO 2.1 H248 RTP TID Information response where all mutable fields
        /// and properties are cloned.</returns>
        public GetTelbezo21H248RtpTidInformationResponse Clone()
        {
            // The count is a plain byte and is copied; the MAC and the name list are cloned so the
            // copy shares no mutable state.
            var result = new GetTelbezo21H248RtpTidInformationResponse(); result.TargetOnu = TargetOnu.Clone();result.NumRtpTids = NumRtpTids; result.FirstRtpTidName = FirstRtpTidName.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }

    /// <summary>
    /// Registers ID 0x267 with its request and response types so the framework can build and match
    /// them.
    /// </summary>
    internal class GetTelbezo21H248RtpTidInformationDescriptor : MessageDescriptor
    {
        public GetTelbezo21H248RtpTidInformationDescriptor()
            : base(typeof(GetTelbezo21H248RtpTidInformationRequest), typeof(GetTelbezo21H248RtpTidInformationResponse), 0x267, "GetTelbezo21H248RtpTidInformation", "Get TELBEZO 2.1 H248 RTP TID Information", "Get TELBEZO 2.1 H248 RTP TID Information", Categories.Telbezo)
        {}

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor(),new GetTelbezo21H248RtpTidInformation_Response_NumRtpTidsFieldDescriptor(),new GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor()};
        }
        /// <summary>
        /// TargetOnu is the only ID field, the same value SendResult checks between request and
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor()};

        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor()};

        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor(),new GetTelbezo21H248RtpTidInformation_Response_NumRtpTidsFieldDescriptor(),new GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor()};
        }
    }
    /// <summary>
    /// Shared by request and response, so the ID field works the same way on both types.
    /// </summary>
    internal class GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21H248RtpTidInformationRequest, GetTelbezo21H248RtpTidInformationResponse>
    {
        public GetTelbezo21H248RtpTidInformation_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }
        public override MacAddress GetValue(GetTelbezo21H248RtpTidInformationRequest parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21H248RtpTidInformationRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        public override MacAddress GetValue(GetTelbezo21H248RtpTidInformationResponse parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21H248RtpTidInformationResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }
    internal class GetTelbezo21H248RtpTidInformation_Response_NumRtpTidsFieldDescriptor : FieldDescriptor<byte, GetTelbezo21H248RtpTidInformationResponse>
    {
        public GetTelbezo21H248RtpTidInformation_Response_NumRtpTidsFieldDescriptor()
            : base("NumRtpTids", "Number Of RTP TIDs", "Number of RTP TIDs") { }
        public override byte GetValue(GetTelbezo21H248RtpTidInformationResponse parent)
        {
            return parent.NumRtpTids;
        }
        public override void SetValue(GetTelbezo21H248RtpTidInformationResponse parent, byte value)
        {
            parent.NumRtpTids = value;
        }
    }
#if NEVER_DEFINED_DUPLICATE
    /// <summary>
    /// SetValue goes through the response setter, so a list whose bounds are not 32/32 is rejected
    /// with ArgumentException.
    /// </summary>
    internal class GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21H248RtpTidInformationResponse>
    {
        public GetTelbezo21H248RtpTidInformation_Response_FirstRtpTidNameFieldDescriptor()
            : base("FirstRtpTidName", "First RTP TID", "First RTP TID") { }
        public override BoundedList<byte> GetValue(GetTelbezo21H248RtpTidInformationResponse parent)
        {
            return parent.FirstRtpTidName;
        }
        public override void SetValue(GetTelbezo21H248RtpTidInformationResponse parent, BoundedList<byte> value)
        {
            parent.FirstRtpTidName = value;
        }
    }
#endif
}
