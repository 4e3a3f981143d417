/*
 * Defines message 349, whose request carries a 16-bit domain id, seven nested OltIgmpFwdConPerDir
 * structures and a reserved byte, and whose response carries only the domain id. Each base class
 * holds its fields behind properties that raise PropertyChanged only on a real change, and writes
 * or reads them in one fixed order through Pack and Unpack. The request's Send and TrySend
 * overloads hand the request and an empty response to OltCommunication and wrap the outcome in
 * SendResult, which checks that the response echoes the request's DomainId. The descriptor
 * registers the pair under 349 and exposes field descriptors plus converters to the message 348
 * counterparts.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
#pragma warning disable 1591
	/// <summary>
	/// Holds the full field set of message 349 and its wire layout; the request class adds nothing
	/// to the body, so changes here alter the request's bytes directly.
	/// </summary>
	public class GetOltIPMulticastHostCopyResponseBase : PackableNotifyBase,
		IEquatable<GetOltIPMulticastHostCopyResponseBase>
	{
		/// <summary>
		/// First field on the wire and the only one the response echoes back, so SendResult uses it
		/// to match a response to its request.
		/// </summary>
		private UInt16 domainId;
		/// <summary>
		/// These seven structures are created by the constructor and guarded against null by their
		/// setters, so Pack, Unpack, Equals and Clone call members on them without null checks.
		/// </summary>
		private OltIgmpFwdConPerDir genReport;
		private OltIgmpFwdConPerDir genLeave;
		private OltIgmpFwdConPerDir genQuery;
		private OltIgmpFwdConPerDir recvReport;
		private OltIgmpFwdConPerDir recvLeave;
		private OltIgmpFwdConPerDir recvQuery;
		private OltIgmpFwdConPerDir recvOther;
		/// <summary>
		/// Written and read as one byte after all structures; it is carried through Equals, Clone
		/// and conversion like any other field.
		/// </summary>
		private Byte reserved;

		/// <summary>
		/// Allocates every structure so that an instance is immediately packable and unpackable in
		/// place.
		/// </summary>
		public GetOltIPMulticastHostCopyResponseBase()
		{
			domainId = 0;
			genReport = new OltIgmpFwdConPerDir();
			genLeave = new OltIgmpFwdConPerDir();
			genQuery = new OltIgmpFwdConPerDir();
			recvReport = new OltIgmpFwdConPerDir();
			recvLeave = new OltIgmpFwdConPerDir();
			recvQuery = new OltIgmpFwdConPerDir();
			recvOther = new OltIgmpFwdConPerDir();
			reserved = 0;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so every structure is non-null before the
		/// setters run; passing null for any structure still throws ArgumentNullException from its
		/// setter.
		/// </summary>
		public GetOltIPMulticastHostCopyResponseBase(UInt16 domainId, OltIgmpFwdConPerDir genReport, OltIgmpFwdConPerDir genLeave, OltIgmpFwdConPerDir genQuery, OltIgmpFwdConPerDir recvReport, OltIgmpFwdConPerDir recvLeave, OltIgmpFwdConPerDir recvQuery, OltIgmpFwdConPerDir recvOther, Byte reserved)
			: this()
		{
			DomainId = domainId;
			GenReport = genReport;
			GenLeave = genLeave;
			GenQuery = genQuery;
			RecvReport = recvReport;
			RecvLeave = recvLeave;
			RecvQuery = recvQuery;
			RecvOther = recvOther;
			Reserved = reserved;
		}

		/// <summary>
		/// Assigning an equal value returns early, so PropertyChanged is raised only when the
		/// stored value actually changes.
		/// </summary>
		public UInt16 DomainId
		{
			get { return domainId; }
			set
			{
				if((domainId == value)) { return; } domainId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DomainId")); 
			}
		}

		/// <summary>
		/// The == check runs before the null check, so assigning the instance already held is a
		/// silent no-op, while any null assignment throws and leaves the old structure in place.
		/// </summary>
		public OltIgmpFwdConPerDir GenReport
		{
			get { return genReport; }
			set
			{
				if((genReport == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				genReport = value; OnPropertyChanged(new PropertyChangedEventArgs("GenReport")); 
			}
		}

		public OltIgmpFwdConPerDir GenLeave
		{
			get { return genLeave; }
			set
			{
				if((genLeave == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				genLeave = value; OnPropertyChanged(new PropertyChangedEventArgs("GenLeave")); 
			}
		}

		public OltIgmpFwdConPerDir GenQuery
		{
			get { return genQuery; }
			set
			{
				if((genQuery == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				genQuery = value; OnPropertyChanged(new PropertyChangedEventArgs("GenQuery")); 
			}
		}

		public OltIgmpFwdConPerDir RecvReport
		{
			get { return recvReport; }
			set
			{
				if((recvReport == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				recvReport = value; OnPropertyChanged(new PropertyChangedEventArgs("RecvReport")); 
			}
		}

		public OltIgmpFwdConPerDir RecvLeave
		{
			get { return recvLeave; }
			set
			{
				if((recvLeave == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				recvLeave = value; OnPropertyChanged(new PropertyChangedEventArgs("RecvLeave")); 
			}
		}

		public OltIgmpFwdConPerDir RecvQuery
		{
			get { return recvQuery; }
			set
			{
				if((recvQuery == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				recvQuery = value; OnPropertyChanged(new PropertyChangedEventArgs("RecvQuery")); 
			}
		}

		public OltIgmpFwdConPerDir RecvOther
		{
			get { return recvOther; }
			set
			{
				if((recvOther == value)) { return; }
				{
					if((value == null)) { throw new ArgumentNullException(); }
				}
				recvOther = value; OnPropertyChanged(new PropertyChangedEventArgs("RecvOther")); 
			}
		}

		public Byte Reserved
		{
			get { return reserved; }
			set
			{
				if((reserved == value)) { return; } reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved")); 
			}
		}

		/// <summary>
		/// Returns false for null, otherwise compares the domain id, each structure through its own
		/// Equals, and the reserved byte, stopping at the first difference.
		/// </summary>
		public bool Equals(GetOltIPMulticastHostCopyResponseBase other)
		{
			if(ReferenceEquals(null, other)) { return false; }
			return DomainId.Equals(other.DomainId) &&
				GenReport.Equals(other.GenReport) &&
				GenLeave.Equals(other.GenLeave) &&
				GenQuery.Equals(other.GenQuery) &&
				RecvReport.Equals(other.RecvReport) &&
				RecvLeave.Equals(other.RecvLeave) &&
				RecvQuery.Equals(other.RecvQuery) &&
				RecvOther.Equals(other.RecvOther) &&
				Reserved.Equals(other.Reserved);
		}

		/// <summary>
		/// The order here is the wire layout: DomainId as two bytes in BinaryWriter's little-endian
		/// form, the seven structures in declaration order, then Reserved; Unpack must read in
		/// exactly this order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			///<PackageFields>
			writer.Write(DomainId);
			GenReport.Pack(writer);
			GenLeave.Pack(writer);
			GenQuery.Pack(writer);
			RecvReport.Pack(writer);
			RecvLeave.Pack(writer);
			RecvQuery.Pack(writer);
			RecvOther.Pack(writer);
			writer.Write(Reserved);
		}

		/// <summary>
		/// Reads into the existing instance field by field, so a failure partway leaves the earlier
		/// fields already replaced; DomainId and Reserved go through their setters and may raise
		/// PropertyChanged.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			///<PackageFields>
			try { DomainId = reader.ReadUInt16(); } catch(Exception ex) { throw new MessageUnpackException("DomainId"); }
			// Only MessageUnpackException is caught for structures; it is rethrown with this
			// field's name prepended to the inner FailurePath, while any other exception from a
			// structure passes through unchanged.
			try { GenReport.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("GenReport", ex.FailurePath); }
			try { GenLeave.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("GenLeave", ex.FailurePath); }
			try { GenQuery.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("GenQuery", ex.FailurePath); }
			try { RecvReport.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("RecvReport", ex.FailurePath); }
			try { RecvLeave.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("RecvLeave", ex.FailurePath); }
			try { RecvQuery.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("RecvQuery", ex.FailurePath); }
			try { RecvOther.Unpack(reader); } catch(MessageUnpackException ex) { throw new MessageUnpackException("RecvOther", ex.FailurePath); }
			// For primitive reads any exception, such as running out of stream, is replaced by a
			// MessageUnpackException naming the field, and the original exception is not kept.
			try { Reserved = reader.ReadByte(); } catch(Exception ex) { throw new MessageUnpackException("Reserved"); }
		}

		/// <summary>
		/// Totals 2 for DomainId, 2 for each of the seven structures and 1 for Reserved, giving 17;
		/// this stays correct only while each structure packs to exactly two bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			///<ByteLength>
			result += 2;
			result += 2;
			result += 2;
			result += 2;
			result += 2;
			result += 2;
			result += 2;
			result += 2;
			result += 1;
			return result;
		}
	}

	/// <summary>
	/// The outgoing set request; its body is the base class's 17-byte layout with no extra fields.
	/// </summary>
	public class SetOltIPMulticastHostCopyRequest : GetOltIPMulticastHostCopyResponseBase, IMessageRequest,
		IMessagePart,
		ICloneable,
		IEquatable<SetOltIPMulticastHostCopyRequest>
	{
		public SetOltIPMulticastHostCopyRequest()
		{
		}

		public SetOltIPMulticastHostCopyRequest(UInt16 domainId, OltIgmpFwdConPerDir genReport, OltIgmpFwdConPerDir genLeave, OltIgmpFwdConPerDir genQuery, OltIgmpFwdConPerDir recvReport, OltIgmpFwdConPerDir recvLeave, OltIgmpFwdConPerDir recvQuery, OltIgmpFwdConPerDir recvOther, Byte reserved)
			: this()
		{
			DomainId = domainId;
			GenReport = genReport;
			GenLeave = genLeave;
			GenQuery = genQuery;
			RecvReport = recvReport;
			RecvLeave = recvLeave;
			RecvQuery = recvQuery;
			RecvOther = recvOther;
			Reserved = reserved;
		}

		/// <summary>
		/// The same ID 349 is reported by the response, pairing the two in the message framework.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 349; }
		}

		/// <summary>
		/// Passes a new empty response for the connection to fill; error exceptions are not thrown
		/// here, but SendResult's constructor can still throw on a DomainId mismatch.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse()));
		}

		/// <summary>
		/// Same as TrySend, then calls ThrowErrorExceptions so a failed send surfaces as an
		/// exception rather than a result to inspect.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// TimeSpan overload of TrySend; the timeout is forwarded unchanged to the connection's
		/// Send.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Millisecond overload; same behaviour as the TimeSpan version.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltIPMulticastHostCopyResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Equality depends only on the base fields, since this class adds none.
		/// </summary>
		public bool Equals(SetOltIPMulticastHostCopyRequest other)
		{
			if(ReferenceEquals(null, other)) { return false; }
			return base.Equals(other);
		}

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
			int result = base.GetByteLength();
			return result;
		}

		#region ICloneable implementation

		/// <summary>
		/// Calls Clone on each structure instead of copying the reference, so edits to a structure
		/// in the copy go through a distinct object; value fields are copied directly.
		/// </summary>
		public SetOltIPMulticastHostCopyRequest Clone()
		{
			SetOltIPMulticastHostCopyRequest result = new SetOltIPMulticastHostCopyRequest();
			result.DomainId = DomainId;
			result.GenReport = GenReport.Clone();
			result.GenLeave = GenLeave.Clone();
			result.GenQuery = GenQuery.Clone();
			result.RecvReport = RecvReport.Clone();
			result.RecvLeave = RecvLeave.Clone();
			result.RecvQuery = RecvQuery.Clone();
			result.RecvOther = RecvOther.Clone();
			result.Reserved = Reserved;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IMessageRequest implementation

		/// <summary>
		/// Builds a message 348 response holding the same domain id, cloned structures and reserved
		/// byte; the descriptor's request converter calls this.
		/// </summary>
		public GetOltIPMulticastHostCopyResponse ToGetResponse()
		{
			GetOltIPMulticastHostCopyResponse result = new GetOltIPMulticastHostCopyResponse();
			result.DomainId = DomainId;
			result.GenReport = GenReport.Clone();
			result.GenLeave = GenLeave.Clone();
			result.GenQuery = GenQuery.Clone();
			result.RecvReport = RecvReport.Clone();
			result.RecvLeave = RecvLeave.Clone();
			result.RecvQuery = RecvQuery.Clone();
			result.RecvOther = RecvOther.Clone();
			result.Reserved = Reserved;
			return result;
		}

		/// <summary>
		/// Typed wrapper over SendMessageResponse whose constructor validates the reply as soon as
		/// it is created.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The ID check is skipped for failed sends, where the response may not hold
				// meaningful data.
				if(IsSuccess)
				{
					// For example, a request with DomainId 5 answered with DomainId 7 throws
					// IDFieldMismatchException reading "value was 5, is now 7".
					if((Request.DomainId.Equals(Response.DomainId) == false))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId"
							+ " value was {0}, is now {1}"
							, Request.DomainId, Response.DomainId));
					}
				}
			}

			///<BaseOverride>
			public new SetOltIPMulticastHostCopyRequest Request { get { return (SetOltIPMulticastHostCopyRequest)base.Request; } }
			///<BaseOverride>
			public new SetOltIPMulticastHostCopyResponse Response { get { return (SetOltIPMulticastHostCopyResponse)base.Response; } }
		}

		#endregion
	}

	/// <summary>
	/// Holds only the 16-bit domain id; the response class adds nothing, so this is the response's
	/// whole body.
	/// </summary>
	public class GetOltIPMulticastHostCopyRequestBase : PackableNotifyBase,
		IEquatable<GetOltIPMulticastHostCopyRequestBase>
	{
		private UInt16 domainId;

		public GetOltIPMulticastHostCopyRequestBase()
		{
			domainId = 0;
		}

		public GetOltIPMulticastHostCopyRequestBase(UInt16 domainId)
			: this()
		{
			DomainId = domainId;
		}

		public UInt16 DomainId
		{
			get { return domainId; }
			set
			{
				if((domainId == value)) { return; } domainId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DomainId")); 
			}
		}

		public bool Equals(GetOltIPMulticastHostCopyRequestBase other)
		{
			if(ReferenceEquals(null, other)) { return false; }
			return DomainId.Equals(other.DomainId);
		}

		/// <summary>
		/// Writes the two domain id bytes and nothing else; Unpack reads the same two bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DomainId);
		}

		/// <summary>
		/// Any read failure is replaced by a MessageUnpackException naming DomainId.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			///<PackageFields>
			try { DomainId = reader.ReadUInt16(); } catch(Exception ex) { throw new MessageUnpackException("DomainId"); }
		}

		/// <summary>
		/// Always 2, the size of the one UInt16 field.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			///<ByteLength>
			result += 2;
			return result;
		}
	}

	/// <summary>
	/// The reply to the set request; it carries only the domain id that SendResult compares.
	/// </summary>
	public class SetOltIPMulticastHostCopyResponse : GetOltIPMulticastHostCopyRequestBase,
		IMessageResponse,
		IMessagePart,
		ICloneable,
		IEquatable<SetOltIPMulticastHostCopyResponse>
	{
		public SetOltIPMulticastHostCopyResponse()
		{
		}

		/// <summary>
		/// Matches the request's ID 349.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 349; }
		}

		public bool Equals(SetOltIPMulticastHostCopyResponse other)
		{
			if(ReferenceEquals(null, other)) { return false; }
			return base.Equals(other);
		}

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
			int result = base.GetByteLength();
			return result;
		}

		#region ICloneable Implementation

		/// <summary>
		/// Only DomainId needs copying, as it is the single field.
		/// </summary>
		public SetOltIPMulticastHostCopyResponse Clone()
		{
			SetOltIPMulticastHostCopyResponse result = new SetOltIPMulticastHostCopyResponse();
			result.DomainId = DomainId;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IMessageResponse implementation

		/// <summary>
		/// Turns this response into a message 348 request for the same domain id; the descriptor's
		/// response converter calls this.
		/// </summary>
		public GetOltIPMulticastHostCopyRequest ToGetRequest()
		{
			GetOltIPMulticastHostCopyRequest result = new GetOltIPMulticastHostCopyRequest();
			result.DomainId = DomainId;
			return result;
		}

		#endregion
	}

	/// <summary>
	/// Registers the request and response types under ID 349 with display names and the Igmp
	/// category, and describes their fields for the framework.
	/// </summary>
	class SetOltIPMulticastHostCopyDescriptor : MessageDescriptor
	{
		public SetOltIPMulticastHostCopyDescriptor()
			: base(typeof(SetOltIPMulticastHostCopyRequest),
			typeof(SetOltIPMulticastHostCopyResponse),
			(UInt16)349,
			"SetOltIPMulticastHostCopy",
			"Set OLT IP Multicast Host Copy",
			"IGMP frame copy -- See host interface document for detailed information",
			Categories.Igmp)
		{
		}

		/// <summary>
		/// Each call builds a new array with one converter from the set request to the message 348
		/// get response.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltIPMulticastHostCopyRequest, GetOltIPMulticastHostCopyResponse>("Get OLT IP Multicast Host Copy Response", (UInt16)348, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Each call builds a new array with one converter from the set response to the message 348
		/// get request.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltIPMulticastHostCopyResponse, GetOltIPMulticastHostCopyRequest>("Get OLT IP Multicast Host Copy Request", (UInt16)348, ToGetRequest),
				};
			}
		}

		private static GetOltIPMulticastHostCopyResponse ToGetResponse(SetOltIPMulticastHostCopyRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetOltIPMulticastHostCopyRequest ToGetRequest(SetOltIPMulticastHostCopyResponse source)
		{
			return source.ToGetRequest();
		}

		///<FieldDescriptorProperties>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists all nine fields in the same order as Pack writes them, starting with the
			// domain id as the ID field.
			return new IFieldDescriptor[] {
				new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenLeaveFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenQueryFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvLeaveFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor(),
			};
		}

		/// <summary>
		/// The domain id is the only ID field, matching the single field SendResult compares.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request carries every field, so this list equals GetAllFields.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenReportFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenLeaveFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_GenQueryFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvReportFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvLeaveFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvQueryFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_RecvOtherFieldDescriptor(),
				new GetOltIPMulticastHostCopy_Response_ReservedFieldDescriptor(),
			};
		}

		/// <summary>
		/// The response body is just the domain id, so that is the only field listed.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOltIPMulticastHostCopy_IDField_DomainIdFieldDescriptor(),
			};
		}

		///</FieldDescriptorProperties>
	}
#pragma warning restore 1591
}
