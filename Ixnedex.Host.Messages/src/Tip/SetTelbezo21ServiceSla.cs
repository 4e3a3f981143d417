/*
 * Builds the binary request and reply for setting a service SLA on one ONU over an
 * OltCommunication link. GetTelbezo21ServiceSlaResponseBase holds the full SLA (target ONU MAC,
 * DBA value, scheme, priority, cycle length and a bounded table of service entries) and packs it
 * in a fixed field order. SetTelbezo21ServiceSlaRequest inherits that layout unchanged and adds
 * message ID 587, sending and cloning. The reply, SetTelbezo21ServiceSlaResponse, inherits from
 * GetTelbezo21ServiceSlaRequestBase and carries only the target ONU MAC. The request's SendResult
 * compares that MAC with the request's own and throws when they differ, and each class can be
 * converted into the matching get-message shape.
 */
using OltCommunicationLib;

using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    ///<summary>
    ///get telbezo21 service sla response
	///<para/>
	///
	///XML: get_telbezo21_service_sla_response
    ///</summary>
    public class GetTelbezo21ServiceSlaResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21ServiceSlaResponseBase>
    {
        /// <summary>
        /// targetOnu and services get non-null defaults in the parameterless constructor, which
        /// every other constructor chains to, so Pack, Equals and the Services setter's bound check
        /// can use them at once.
        /// </summary>
        MacAddress targetOnu;
        byte operServiceDba;
        Telbezo21OnuDbaSchedulingScheme scheme;
        byte priority;
        UInt32 cycleLength;
        /// <summary>
        /// GetByteLength counts each entry as 10 bytes; the list's MinimumEntries and
        /// MaximumEntries are fixed by the constructor, and the Services setter refuses a list with
        /// other bounds.
        /// </summary>
        BoundedList<Telbezo21OnuServiceSlaTable> services;
		// Properties
        ///<summary>
        ///Target ONU
		///<para/>
        /// XML: 6 byte
        ///</summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }

            set
            {
                // An equal value returns early without raising PropertyChanged; only after that
                // check is null rejected.
                if (value == TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                // Listeners receive the property name as a string literal, so renaming the
                // property means changing this literal too.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        ///<summary>
        ///Oper_Service_DBA
		///<para/>
        /// XML: 1 byte
        ///</summary>
        public byte OperServiceDba
        {
            get
            {
                return operServiceDba;
            }

            set
            {
                // Same early return as the other setters: writing the current value raises no
                // PropertyChanged.
                if (value == OperServiceDba)
                    return;

                operServiceDba = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OperServiceDba"));
            }
        }

        ///<summary>
        ///Scheme
		///<para/>
		/// 
        /// XML: 1 byte
        ///</summary>
        public Telbezo21OnuDbaSchedulingScheme Scheme
        {
            get
            {
                return scheme;
            }

            set
            {
                if (value == Scheme)
                    return;

                scheme = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Scheme"));
            }
        }

        ///<summary>
        ///Priority
		///<para/>
		/// 
        /// XML: 1 byte
        ///</summary>
        public byte Priority
        {
            get
            {
                return priority;
            }

            set
            {
                if (value == Priority)
                    return;

                priority = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Priority"));
            }
        }

        ///<summary>
        ///Cycle Length
		///<para/>
		/// 
        /// XML: 4 byte
        ///</summary>
        public UInt32 CycleLength
        {
            get
            {
                return cycleLength;
            }

            set
            {
                if (value == CycleLength)
                    return;

                cycleLength = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CycleLength"));
            }
        }

        ///<summary>
        ///Services_Count
		///<para/>
		/// 
        /// XML: 1 byte
        ///</summary>
        public byte ServicesCount
        {
            get
            {
                // Derived from the list rather than stored, so it follows Services; it is narrowed
                // to a byte because Pack writes the count as a single byte.
                return (byte)Services.Count;
            }

        } // ServicesCount

        ///<summary>
        ///Services Table
		///<para/>
		/// 
        ///</summary>
        public BoundedList<Telbezo21OnuServiceSlaTable> Services
        {
            get
            {
                return services;
            }

            set
            {
                // An identical reference returns early; otherwise null is rejected, and the new
                // list must have the same MinimumEntries and MaximumEntries as the current one, so
                // replacing the table cannot change its allowed size.
                if (value == Services)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != services.MinimumEntries ||
                    value.MaximumEntries != services.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                services = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Services"));
            }
        }


        // Constructors
        public GetTelbezo21ServiceSlaResponseBase()
        {
            // Gives every field a value before the other constructors run their setters; Scheme
            // starts at SchedulingPriority and the numeric fields at zero.
            targetOnu = new MacAddress();
            operServiceDba = 0;
            scheme = Telbezo21OnuDbaSchedulingScheme.SchedulingPriority;
            priority = 0;
            cycleLength = 0;
            services = new BoundedList<Telbezo21OnuServiceSlaTable>();

        }
	
		///<summary>
		///Creates a new GetTelbezo21ServiceSlaResponseBase
		///<para/> 
		///when Services has a fixed length
		///<para/>
		///    
        ///</summary>
        public GetTelbezo21ServiceSlaResponseBase(MacAddress targetOnu, byte operServiceDba, Telbezo21OnuDbaSchedulingScheme scheme, byte priority, UInt32 cycleLength, IEnumerable<Telbezo21OnuServiceSlaTable> services)
            : this()
        {
            // Values go through the property setters, so a null targetOnu throws
            // ArgumentNullException and each changed value raises PropertyChanged.
            TargetOnu = targetOnu;
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            // Entries are appended to the empty list created by this(); the caller's collection is
            // not kept as the table.
            Services.AddRange(services);
        }

		///<summary>
		///Creates a new GetTelbezo21ServiceSlaResponseBase
		///<para/> 
		///when Services has a fixed length
		///<para/>
		///    
        ///</summary>
        public GetTelbezo21ServiceSlaResponseBase(MacAddress targetOnu, byte operServiceDba, Telbezo21OnuDbaSchedulingScheme scheme, byte priority, UInt32 cycleLength, params Telbezo21OnuServiceSlaTable[] services)
            : this()
        {
            TargetOnu = targetOnu;
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            // Same steps as the IEnumerable overload; calling it with no table entries passes an
            // empty array and leaves Services empty.
            Services.AddRange(services);
        }

        #region IEquatable<GetTelbezo21ServiceSlaResponseBase> Implementation

        public bool Equals(GetTelbezo21ServiceSlaResponseBase other)
        {
            if (other == null)
                return false;

            // Compares field by field; Services is compared with EntriesEqual rather than by
            // reference.
            return (TargetOnu.Equals(other.TargetOnu) &&
             OperServiceDba.Equals(other.OperServiceDba) &&
             Scheme.Equals(other.Scheme) &&
             Priority.Equals(other.Priority) &&
             CycleLength.Equals(other.CycleLength) &&
             Services.EntriesEqual(other.Services));

        }

        #endregion

        #region IPackable Implementation

        public override void Pack(BinaryWriter writer)
        {
            // Wire order is TargetOnu, OperServiceDba, Scheme, Priority, CycleLength, the entry
            // count, then each entry; Unpack reads in the same order, so the two must change
            // together.
            TargetOnu.Pack(writer);
            writer.Write(OperServiceDba);
            writer.Write((byte)Scheme);
            writer.Write(Priority);
            // BinaryWriter writes the UInt32 as 4 little-endian bytes.
            writer.Write(CycleLength);
            // The count precedes the entries so Unpack knows how many to read.
            writer.Write(ServicesCount);
            
            for (int index = 0; index < this.Services.Count; ++index)
            {
                this.Services[index].Pack(writer);
            }

        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a short stream throws
            // MessageUnpackException naming the field that failed; for example, a stream ending
            // after 9 bytes fails at CycleLength.
            try
            {
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                // The caught exception is dropped; only the field name travels in the
                // MessageUnpackException.
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                OperServiceDba = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OperServiceDba");
            }

            try
            {
                // The byte is cast straight to the enum, and the cast itself accepts any value,
                // whether or not it matches a named member.
                Scheme = (Telbezo21OnuDbaSchedulingScheme)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Scheme");
            }

            try
            {
                Priority = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Priority");
            }

            try
            {
                CycleLength = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CycleLength");
            }

            // Held in a local because ServicesCount is derived from Services and has no setter.
            byte ServicesCountReadValue = 0;
            try
            {
                ServicesCountReadValue = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ServicesCount");
            }

            try
            {
                // Clearing first makes Unpack replace rather than extend existing entries; the
                // loop then reads entries until the list holds the count read above, so a count of
                // 0 leaves Services empty.
                Services.Clear();
                while (Services.Count < ServicesCountReadValue)
                {
                    var element = new Telbezo21OnuServiceSlaTable();
                    element.Unpack(reader);

                    Services.Add(element);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is caught here, and it is rethrown under Services
                // carrying the inner FailurePath; any other exception from an element or from Add
                // passes through unchanged.
                throw new MessageUnpackException("Services", e.FailurePath);
            }

        }

        /// <summary>
        /// Sums the fixed sizes that Pack writes; with 3 entries the length is 6+1+1+1+4+1 = 14,
        /// plus 30, giving 44 bytes. It is virtual so the request class can override it.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            length += 6; // TargetOnu
            length += 1; // OperServiceDba
            length += 1; // Scheme
            length += 1; // Priority
            length += 4; // CycleLength
            length += 1; // Services count
            length += 10 * Services.Count; // Services
            return length;
        }

        #endregion

    }

    ///<summary>
    ///set telbezo21 service sla request
	///<para/>
	///
	///XML: set_telbezo21_service_sla_request
    ///</summary>
    public class SetTelbezo21ServiceSlaRequest : GetTelbezo21ServiceSlaResponseBase, IMessageRequest, IEquatable<SetTelbezo21ServiceSlaRequest>
    {

		// Constructors
        public SetTelbezo21ServiceSlaRequest()
        {

        }
	
		///<summary>
		///Creates a new SetTelbezo21ServiceSlaRequest
		///<para/> 
		///when Services has a fixed length
		///<para/>
		///    
        ///</summary>
        public SetTelbezo21ServiceSlaRequest(MacAddress targetOnu, byte operServiceDba, Telbezo21OnuDbaSchedulingScheme scheme, byte priority, UInt32 cycleLength, IEnumerable<Telbezo21OnuServiceSlaTable> services)
            : this()
        {
            TargetOnu = targetOnu;
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            Services.AddRange(services);
        }

		///<summary>
		///Creates a new SetTelbezo21ServiceSlaRequest
		///<para/> 
		///when Services has a fixed length
		///<para/>
		///    
        ///</summary>
        public SetTelbezo21ServiceSlaRequest(MacAddress targetOnu, byte operServiceDba, Telbezo21OnuDbaSchedulingScheme scheme, byte priority, UInt32 cycleLength, params Telbezo21OnuServiceSlaTable[] services)
            : this()
        {
            TargetOnu = targetOnu;
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            Services.AddRange(services);
        }

        #region IMessagePart Implementation

        /// <summary>
        /// Request and response both report 587, so the pair shares one message ID; the explicit
        /// implementation makes it reachable only through IMessagePart.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 587; }
        }

        #endregion

        #region Send Methods

        /// <summary>
        /// Pairs this request with a new response for olt.Send to fill, and returns without calling
        /// ThrowErrorExceptions, though the SendResult constructor can still throw on a TargetOnu
        /// mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            var result = olt.Send(this, new SetTelbezo21ServiceSlaResponse());
            return new SendResult(result); // Validation required
        }

        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions; the TimeSpan and millisecond
            // overloads below follow the same pattern and differ only in the timeout passed to
            // olt.Send.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            var result = olt.Send(this, new SetTelbezo21ServiceSlaResponse(), timeout);
            return new SendResult(result); // Validation required
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            var result = olt.Send(this, new SetTelbezo21ServiceSlaResponse(), timeoutMs);
            return new SendResult(result); // Validation required
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        #endregion

        #region Class SendResult

        /// <summary>
        /// Wraps the framework response and checks, only when IsSuccess, that the reply's TargetOnu
        /// equals the request's; a mismatch throws IDFieldMismatchException from the constructor,
        /// so no SendResult is returned.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
            }

            public new SetTelbezo21ServiceSlaRequest Request
            {
                // The casts rely on TrySend having passed this request type and a
                // SetTelbezo21ServiceSlaResponse to olt.Send.
                get { return (SetTelbezo21ServiceSlaRequest)base.Request; }
            }

            public new SetTelbezo21ServiceSlaResponse Response
            {
                get { return (SetTelbezo21ServiceSlaResponse)base.Response; }
            }
        }

        #endregion

        #region IEquatable<SetTelbezo21ServiceSlaRequest> Implementation

        public bool Equals(SetTelbezo21ServiceSlaRequest other)
        {
            if (other == null)
                return false;

            // The request adds no fields, so equality is the base field comparison.
            return base.Equals(other);
        }

        #endregion


        #region IPackable Implementation

        public override void Pack(BinaryWriter writer)
        {
            // Pack, Unpack and GetByteLength delegate to the base because the request's layout is
            // exactly the base layout.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Implementation

        /// <summary>
        /// Copies each property into a new request, cloning TargetOnu and Services rather than
        /// assigning them; Services goes through its setter, so the cloned list must keep the same
        /// MinimumEntries and MaximumEntries or the setter throws.
        /// </summary>
        public new SetTelbezo21ServiceSlaRequest Clone()
        {
            var o = new SetTelbezo21ServiceSlaRequest();
            o.TargetOnu = TargetOnu.Clone();
            o.OperServiceDba = OperServiceDba; // Copy by value
            o.Scheme = Scheme; // Copy enum by value
            o.Priority = Priority; // Copy by value
            o.CycleLength = CycleLength; // Copy by value
            o.Services = Services.Clone();
            return o;

        }

        /// <summary>
        /// The ICloneable version returns the typed clone as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds a GetTelbezo21ServiceSlaResponse with the same values, cloning TargetOnu and
        /// Services, which gives the set request in the shape of the get response.
        /// </summary>
        public GetTelbezo21ServiceSlaResponse ToGetResponse()
        {
            var msg = new GetTelbezo21ServiceSlaResponse();
            msg.TargetOnu = TargetOnu.Clone();
            msg.OperServiceDba = OperServiceDba;
            msg.Scheme = Scheme;
            msg.Priority = Priority;
            msg.CycleLength = CycleLength;
            msg.Services = Services.Clone();
            return msg;
        }

    }

    ///<summary>
    ///get telbezo21 service sla request
	///<para/>
	///
	///XML: get_telbezo21_service_sla_request
    ///</summary>
    public class GetTelbezo21ServiceSlaRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21ServiceSlaRequestBase>
    {
        /// <summary>
        /// The only field: the get request and the set response carry just the target ONU MAC.
        /// </summary>
        MacAddress targetOnu;
		// Properties
        ///<summary>
        ///Target ONU
		///<para/>
        /// XML: 6 byte
        ///</summary>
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
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }


        // Constructors
        public GetTelbezo21ServiceSlaRequestBase()
        {
            targetOnu = new MacAddress();

        }
	
		/// <summary>
		/// Creates a new GetTelbezo21ServiceSlaRequestBase
		/// <para/>
		/// </summary>
        public GetTelbezo21ServiceSlaRequestBase(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #region IEquatable<GetTelbezo21ServiceSlaRequestBase> Implementation

        public bool Equals(GetTelbezo21ServiceSlaRequestBase other)
        {
            if (other == null)
                return false;

            // Equality rests on TargetOnu alone.
            return TargetOnu.Equals(other.TargetOnu);

        }

        #endregion

        #region IPackable Implementation

        /// <summary>
        /// Writes only the 6-byte TargetOnu; Unpack reads it back and reports any failure under
        /// TargetOnu.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

        }

        public virtual int GetByteLength()
        {
            var length = 0;
            length += 6; // TargetOnu

            return length;
        }

        #endregion

    }

    ///<summary>
    ///Set TELBEZO21 Service SLA
	///<para/>
	///
	///XML: set_telbezo21_service_sla
    ///</summary>
    public class SetTelbezo21ServiceSlaResponse : GetTelbezo21ServiceSlaRequestBase, IMessageResponse, IEquatable<SetTelbezo21ServiceSlaResponse>
    {

		// Constructors
        public SetTelbezo21ServiceSlaResponse()
        {

        }

        #region IMessagePart Implementation

        /// <summary>
        /// Matches the request's ID, 587.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 587; }
        }

        #endregion

        #region IEquatable<SetTelbezo21ServiceSlaResponse> Implementation

        public bool Equals(SetTelbezo21ServiceSlaResponse other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        #endregion


        #region IPackable Implementation

        /// <summary>
        /// The reply layout is the base layout: only the echoed TargetOnu, which the request's
        /// SendResult compares with its own.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Implementation

        /// <summary>
        /// Only TargetOnu needs copying, and it is cloned rather than assigned.
        /// </summary>
        public new SetTelbezo21ServiceSlaResponse Clone()
        {
            var o = new SetTelbezo21ServiceSlaResponse();
            o.TargetOnu = TargetOnu.Clone();

            return o;

        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Turns the set reply into a get request for the same ONU by cloning TargetOnu.
        /// </summary>
        public GetTelbezo21ServiceSlaRequest ToGetRequest()
        {
            var msg = new GetTelbezo21ServiceSlaRequest();
            msg.TargetOnu = TargetOnu.Clone();
            return msg;
        }

    }
}
