using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region GetOnuIgmpVlanProvisioningRequestBase
    /// <summary>
    /// ID-only part of the get-IGMP-VLAN request: just the target ONU's MAC address.
    /// </summary>
    public class GetOnuIgmpVlanProvisioningRequestBase : PackableNotifyBase, IEquatable<GetOnuIgmpVlanProvisioningRequestBase>
    {
        private MacAddress onu;

        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningRequestBase
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequestBase()
        {
            onu = new MacAddress();
        }

        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningRequestBase
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequestBase(MacAddress onu)
            : this()
        {
            Onu = onu;
        }




        #region Properties


        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                // Setting the same instance is a no-op with no change event.
                if(value == Onu) return;
                if(value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        #endregion

        #region Member Methods


        /// <summary>
        /// Determines if two GetOnuIgmpVlanProvisioningRequestBases are equal
        /// </summary>
        ///<param name="other">The object to compare against</param>
        /// <returns>true if they are equal, false otherwise</returns>
        public bool Equals(GetOnuIgmpVlanProvisioningRequestBase other)
        {
            if(other == null)
                return false;

            return Onu.Equals(other.Onu);
        }

        /// <summary>
        /// Packs the object into a binary writer
        /// </summary>
        /// <param name="writer">The writer to pack this into</param>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }


        /// <summary>
        /// Unpacks the object from a binary reader
        /// </summary>
        /// <param name="reader">The reader to unpack this from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Onu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Onu");
            }
        }

        /// <summary>
        /// Gets the size (in bytes) of the packed GetOnuIgmpVlanProvisioningRequestBase
        /// </summary>
        /// <returns>The packed size</returns>
        public virtual int GetByteLength()
        {
            int size = 0;


            // A MAC address packs as 6 bytes, so the request body is always 6 bytes.
            size += 6;

            return size;
        }
        #endregion
    }
    #endregion
    #region GetOnuIgmpVlanProvisioningRequest
    /// <summary>
    /// Request message 211; it pairs with GetOnuIgmpVlanProvisioningResponse and shares that
    /// message ID.
    /// </summary>
    public class GetOnuIgmpVlanProvisioningRequest : GetOnuIgmpVlanProvisioningRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuIgmpVlanProvisioningRequest>
    {
        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningRequest
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest()
        {
        }

        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningRequest
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest(MacAddress onu)
            : this()
        {
            Onu = onu;
        }


        /// <summary>
        /// Wrapper for send that will report any relevant error codes
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <returns>The success or failure of the send</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied so the OLT layer can unpack the reply into the
            // right type.
            return new SendResult(
                olt.Send(this, new GetOnuIgmpVlanProvisioningResponse()));
        }

        /// <summary>
        /// Wrapper for send that will throw an exception if the
        /// request failed and will return the appropriate 
        /// GetOnuIgmpVlanProvisioningResponse object if it succeeded.
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <returns>The successful response.</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // Send is TrySend plus throwing on any error, so a returned result has already
            // succeeded.
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Wrapper for send that will report any relevant error codes
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <param name="timeout">How long to wait before timing out</param>
        /// <returns>The success or failure of the send</returns>
        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Wrapper for send that will throw an exception if the
        /// request failed and will return the appropriate 
        /// GetOnuIgmpVlanProvisioningResponse object if it succeeded.
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <param name="timeout">How long to wait before timing out</param>
        /// <returns>The successful response.</returns>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }
        /// <summary>
        /// Wrapper for send that will report any relevant error codes
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <param name="timeoutMs">How long to wait in milliseconds before timing out</param>
        /// <returns>The success or failure of the send</returns>
        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Wrapper for send that will throw an exception if the
        /// request failed and will return the appropriate 
        /// GetOnuIgmpVlanProvisioningResponse object if it succeeded.
        /// </summary>
        /// <param name="olt">The OLT to communicate to</param>
        /// <param name="timeoutMs">How long to wait in milliseconds before timing out</param>
        /// <returns>The successful response.</returns>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Determines if two GetOnuIgmpVlanProvisioningRequests are equal
        /// </summary>
        ///<param name="other">The object to compare against</param>
        /// <returns>true if they are equal, false otherwise</returns>
        public bool Equals(GetOnuIgmpVlanProvisioningRequest other)
        {
            if(other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object into a binary writer
        /// </summary>
        /// <param name="writer">The writer to pack this into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks the object from a binary reader
        /// </summary>
        /// <param name="reader">The reader to unpack this from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the size (in bytes) of the packed GetOnuIgmpVlanProvisioningRequest
        /// </summary>
        /// <returns>The packed size</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();


            return size;
        }
        #region IMessageRequest Members

        ushort IMessagePart.MessageID
        {
            // The same ID 211 is used by the response; the set variant uses 212.
            get { return 211; }
        }
        #endregion

        /// <summary>
        /// Creates a copy of this GetOnuIgmpVlanProvisioningRequest
        /// </summary>
        /// <returns>The copy of the GetOnuIgmpVlanProvisioningRequest</returns>
        public new GetOnuIgmpVlanProvisioningRequest Clone()
        {
            GetOnuIgmpVlanProvisioningRequest clone = new GetOnuIgmpVlanProvisioningRequest();


            clone.Onu = Onu.Clone();


            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Copies the common fields of this GetOnuIgmpVlanProvisioningRequest
        /// to a SetOnuIgmpVlanProvisioningResponse
        /// </summary>
        /// <returns>A SetOnuIgmpVlanProvisioningResponse with the same field values as this GetOnuIgmpVlanProvisioningRequest</returns>
        public SetOnuIgmpVlanProvisioningResponse ToSetResponse()
        {
            SetOnuIgmpVlanProvisioningResponse response = new SetOnuIgmpVlanProvisioningResponse();

            // The MAC is cloned so the new message never shares the address instance with this
            // request.
            response.Onu = Onu.Clone();



            return response;
        }


        #region SendResult Class
        /// <summary>
        /// Typed result that also checks that a successful reply names the same ONU that was asked
        /// about.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A reply for a different ONU is treated as a protocol error and thrown even when
                // the send itself succeeded.
                if(IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! Onu value was {0}, is now {1}"
                        , Request.Onu, Response.Onu));
            }


            /// <summary>
            /// Gets the successful GetOnuIgmpVlanProvisioningRequest, or null if none.
            /// </summary>
            public new GetOnuIgmpVlanProvisioningRequest Request
            {
                get { return (GetOnuIgmpVlanProvisioningRequest)base.Request; }
            }

            /// <summary>
            /// Gets the successfull GetOnuIgmpVlanProvisioningResponse, or null if none
            /// </summary>
            public new GetOnuIgmpVlanProvisioningResponse Response
            {
                get { return (GetOnuIgmpVlanProvisioningResponse)base.Response; }
            }
        }
        #endregion

    }
    #endregion

    #region GetOnuIgmpVlanProvisioningResponseBase
    /// <summary>
    /// Body of the get-IGMP-VLAN response: the ONU, the action for unmanaged groups, and the
    /// managed VLAN list.
    /// </summary>
    public class GetOnuIgmpVlanProvisioningResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpVlanProvisioningResponseBase>
    {
        private MacAddress onu;
        private OnuIgmpVlanGroupAction actionForUnmanaged;
        private BoundedList<OnuOneIgmpVlan> vlans;

        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningResponseBase
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponseBase()
        {
            onu = new MacAddress();
            // New responses default to discarding unmanaged groups until a value is set or
            // unpacked.
            actionForUnmanaged = OnuIgmpVlanGroupAction.Discard;
            vlans = new BoundedList<OnuOneIgmpVlan>();
        }

        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningResponseBase
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponseBase(
            MacAddress onu,
            OnuIgmpVlanGroupAction actionForUnmanaged,
            IEnumerable<OnuOneIgmpVlan> vlans)
            : this()
        {
            Onu = onu;
            ActionForUnmanaged = actionForUnmanaged;
            // Entries are added to the existing bounded list, so its entry limits stay in force.
            Vlans.AddRange(vlans);
        }
        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningResponseBase
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponseBase(
            MacAddress onu,
            OnuIgmpVlanGroupAction actionForUnmanaged,
            params OnuOneIgmpVlan[] vlans)
            : this()
        {
            Onu = onu;
            ActionForUnmanaged = actionForUnmanaged;
            Vlans.AddRange(vlans);
        }




        #region Properties


        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                if(value == Onu) return;
                if(value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Which action do we want to take for unmanaged groups?
        /// </summary>
        public OnuIgmpVlanGroupAction ActionForUnmanaged
        {
            get { return actionForUnmanaged; }
            set
            {
                if(value == ActionForUnmanaged) return;
                actionForUnmanaged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActionForUnmanaged"));
            }
        }

        /// <summary>
        /// One byte on the wire; more than 255 VLANs would pack a wrapped count.
        /// </summary>
        public byte VlansCount
        {
            get { return (byte)Vlans.Count; }
        }

        /// <summary>
        /// Managed multicast group definitions
        /// </summary>
        public BoundedList<OnuOneIgmpVlan> Vlans
        {
            get { return vlans; }
            set
            {
                if(value == Vlans) return;
                if(value == null) throw new ArgumentNullException();
                // A replacement list must keep the same entry bounds as the current one.
                if(value.MinimumEntries != vlans.MinimumEntries
                    || value.MaximumEntries != vlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                vlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vlans"));
            }
        }
        #endregion

        #region Member Methods


        /// <summary>
        /// Determines if two GetOnuIgmpVlanProvisioningResponseBases are equal
        /// </summary>
        ///<param name="other">The object to compare against</param>
        /// <returns>true if they are equal, false otherwise</returns>
        public bool Equals(GetOnuIgmpVlanProvisioningResponseBase other)
        {
            if(other == null)
                return false;

            // VLANs are compared entry by entry, not by list identity.
            return Onu.Equals(other.Onu)
            && ActionForUnmanaged.Equals(other.ActionForUnmanaged)
            && Vlans.EntriesEqual(other.Vlans);
        }

        /// <summary>
        /// Packs the object into a binary writer
        /// </summary>
        /// <param name="writer">The writer to pack this into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order must match Unpack: MAC, action byte, count byte, then each VLAN entry.
            Onu.Pack(writer);
            writer.Write((byte)ActionForUnmanaged);
            writer.Write(VlansCount);
            for(int index = 0; index < Vlans.Count; index++)
            {
                Vlans[index].Pack(writer);
            }
        }


        /// <summary>
        /// Unpacks the object from a binary reader
        /// </summary>
        /// <param name="reader">The reader to unpack this from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Onu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Onu");
            }

            try
            {
                // Cast without range check; an unknown action byte is kept as its raw value.
                ActionForUnmanaged = (OnuIgmpVlanGroupAction)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("ActionForUnmanaged");
            }

            byte vlansCnt = 0;
            try
            {
                vlansCnt = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("VlansCount");
            }
            try
            {
                // Clear first so reused objects do not keep earlier entries.
                Vlans.Clear();
                // Reads exactly the count byte's number of entries; zero leaves the list empty.
                while(Vlans.Count < vlansCnt)
                {
                    OnuOneIgmpVlan temp = new OnuOneIgmpVlan();
                    temp.Unpack(reader);
                    Vlans.Add(temp);
                }
            }
            catch(MessageUnpackException e)
            {
                // The inner failure path is kept and prefixed with "Vlans" to point at the failing
                // entry.
                throw new MessageUnpackException("Vlans", e.FailurePath);
            }

        }

        /// <summary>
        /// Gets the size (in bytes) of the packed GetOnuIgmpVlanProvisioningResponseBase
        /// </summary>
        /// <returns>The packed size</returns>
        public virtual int GetByteLength()
        {
            int size = 0;


            // 6 bytes MAC, 1 byte action, 1 byte count, then 5 bytes per VLAN; for example 3 VLANs
            // give 6+1+1+15 = 23 bytes.
            size += 6;
            size += 1;
            size += 1;
            // Assumes every packed VLAN entry takes exactly 5 bytes.
            size += 5 * Vlans.Count;

            return size;
        }
        #endregion



    }
    #endregion
    #region GetOnuIgmpVlanProvisioningResponse
    public class GetOnuIgmpVlanProvisioningResponse : GetOnuIgmpVlanProvisioningResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuIgmpVlanProvisioningResponse>
    {
        /// <summary>
        /// Creates a new GetOnuIgmpVlanProvisioningResponse
        /// </summary>
        public GetOnuIgmpVlanProvisioningResponse()
        {
        }



        /// <summary>
        /// Determines if two GetOnuIgmpVlanProvisioningResponses are equal
        /// </summary>
        ///<param name="other">The object to compare against</param>
        /// <returns>true if they are equal, false otherwise</returns>
        public bool Equals(GetOnuIgmpVlanProvisioningResponse other)
        {
            if(other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object into a binary writer
        /// </summary>
        /// <param name="writer">The writer to pack this into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks the object from a binary reader
        /// </summary>
        /// <param name="reader">The reader to unpack this from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the size (in bytes) of the packed GetOnuIgmpVlanProvisioningResponse
        /// </summary>
        /// <returns>The packed size</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();


            return size;
        }
        #region IMessageResponse Members

        ushort IMessagePart.MessageID
        {
            get { return 211; }
        }
        #endregion

        /// <summary>
        /// Creates a copy of this GetOnuIgmpVlanProvisioningResponse
        /// </summary>
        /// <returns>The copy of the GetOnuIgmpVlanProvisioningResponse</returns>
        public new GetOnuIgmpVlanProvisioningResponse Clone()
        {
            // Each field is copied so the clone shares no MAC or list instance with the source.
            GetOnuIgmpVlanProvisioningResponse clone = new GetOnuIgmpVlanProvisioningResponse();


            clone.Onu = Onu.Clone();
            clone.ActionForUnmanaged = ActionForUnmanaged;
            clone.Vlans = Vlans.Clone();


            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Copies the common fields of this GetOnuIgmpVlanProvisioningResponse
        /// to a SetOnuIgmpVlanProvisioningRequest
        /// </summary>
        /// <returns>A SetOnuIgmpVlanProvisioningRequest with the same field values as this GetOnuIgmpVlanProvisioningResponse</returns>
        public SetOnuIgmpVlanProvisioningRequest ToSetRequest()
        {
            SetOnuIgmpVlanProvisioningRequest request = new SetOnuIgmpVlanProvisioningRequest();

            request.Onu = Onu.Clone();
            request.ActionForUnmanaged = ActionForUnmanaged;
            // The list is cloned so editing the request does not change this response.
            request.Vlans = Vlans.Clone();


            return request;
        }


    }
    #endregion
    /// <summary>
    /// Registers message 211 for generic tools: its field descriptors and the converters to the set
    /// message 212.
    /// </summary>
    internal class GetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
        public GetOnuIgmpVlanProvisioningDescriptor()
            : base(typeof(GetOnuIgmpVlanProvisioningRequest), typeof(GetOnuIgmpVlanProvisioningResponse),
            211, "GetOnuIgmpVlanProvisioning", "Get ONU IGMP VLAN Provisioning",
            "ONU IGMP VLAN provsioning"
             , Categories.Igmp)
        {
        }

        /// <summary>
        /// A get request converts to a set response because both carry only the ONU.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                new MessageConverter<GetOnuIgmpVlanProvisioningRequest, SetOnuIgmpVlanProvisioningResponse>(
                    "Set ONU IGMP VLAN Provisioning Response",
                    212,
                    ToSetResponse)

                };
            }
        }
        /// <summary>
        /// A get response converts to a set request carrying the full configuration.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                new MessageConverter<GetOnuIgmpVlanProvisioningResponse, SetOnuIgmpVlanProvisioningRequest>(
                    "Set ONU IGMP VLAN Provisioning Request",
                    212,
                    ToSetRequest)

                };
            }
        }

        private static SetOnuIgmpVlanProvisioningResponse ToSetResponse(
            GetOnuIgmpVlanProvisioningRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuIgmpVlanProvisioningRequest ToSetRequest(
            GetOnuIgmpVlanProvisioningResponse source)
        {
            return source.ToSetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
              new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor()
            };
        }


        /// <summary>
        /// Only the ONU identifies this message; SendResult enforces that it matches between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
              new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
              new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
              new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor()
            , new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// The ONU field appears in both request and response, so one descriptor serves both types.
    /// </summary>
    internal class GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIgmpVlanProvisioningRequestBase, GetOnuIgmpVlanProvisioningResponseBase>
    {
        public GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor()
            : base("Onu",
            "ONU",
            "Target ONU")
        {
        }


        public override MacAddress GetValue(GetOnuIgmpVlanProvisioningRequestBase parent)
        {
            return parent.Onu;
        }
        public override void SetValue(GetOnuIgmpVlanProvisioningRequestBase parent, MacAddress value)
        {
            parent.Onu = value;
        }

        public override MacAddress GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
        {
            return parent.Onu;
        }
        public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, MacAddress value)
        {
            parent.Onu = value;
        }


    }
    /// <summary>
    /// Exposes the response's action for unmanaged groups; it is one byte on the wire.
    /// </summary>
    internal class GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor : FieldDescriptor<OnuIgmpVlanGroupAction, GetOnuIgmpVlanProvisioningResponseBase>
    {
        public GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor()
            : base("ActionForUnmanaged",
            "Action For Unmanaged",
            "Which action do we want to take for unmanaged groups?")
        {
        }


        public override OnuIgmpVlanGroupAction GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
        {
            return parent.ActionForUnmanaged;
        }

        public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, OnuIgmpVlanGroupAction value)
        {
            parent.ActionForUnmanaged = value;
        }


    }
}
