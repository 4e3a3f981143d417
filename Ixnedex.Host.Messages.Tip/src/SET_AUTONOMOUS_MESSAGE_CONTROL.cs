/*
 * Defines message 13, which sets two flags on the OLT: whether alarms and whether link discoveries
 * are reported without being asked. The request carries both flags as one byte each. The response
 * carries nothing, so its packing, length, equality and cloning are all empty or constant. Callers
 * send through one of the Send overloads and get back a typed SendResult. Conversions go to
 * message 12: a Set request becomes a Get response with the same flags, and a Set response becomes
 * an empty Get request. The descriptor at the end registers all of this with the framework and
 * exposes the two flags as editable fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetAutonomousMessageControlRequest : PackableBase, IMessageRequest, IEquatable<SetAutonomousMessageControlRequest>
	{
		/// <summary>
		/// Both flags start false, so a default request sent as is turns off both kinds of report.
		/// </summary>
		bool autoReportAlarms;
		bool autoReportDiscoveries;
		#region Constructors
		
		public SetAutonomousMessageControlRequest()
		{
			autoReportAlarms = false;
			autoReportDiscoveries = false;
		}
		/// <summary>
		/// Runs the parameterless constructor first, then overwrites both flags.
		/// </summary>
		public SetAutonomousMessageControlRequest(bool autoReportAlarms, bool autoReportDiscoveries) : this()
		{
			AutoReportAlarms = autoReportAlarms;
			AutoReportDiscoveries = autoReportDiscoveries;
		}
		#endregion

		public bool AutoReportAlarms {
			get {
				return autoReportAlarms;
			}
			set {
				autoReportAlarms = value;
			}
		}		
		public bool AutoReportDiscoveries {
			get {
				return autoReportDiscoveries;
			}
			set {
				autoReportDiscoveries = value;
			}
		}		

		#region IMessagePart fields
		ushort IMessagePart.MessageID {
			get {
				return 13;
			}
        }
		#endregion

		#region Send Method
		

		/// <summary>
		/// Each overload pairs this request with a new, empty response object for the connection to
		/// use; only the timeout form differs.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs) 
		{
			return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// These casts rely on the base result holding this request type and a
			/// SetAutonomousMessageControlResponse, as results built by the Send overloads above
			/// do.
			/// </summary>
			new public SetAutonomousMessageControlRequest Request {
				get {
					return (SetAutonomousMessageControlRequest)base.Request;
				}
			}
			
			new public SetAutonomousMessageControlResponse Response {
				get {
					return (SetAutonomousMessageControlResponse)base.Response;
				}
			}

			/// <summary>
			/// The response has no field to compare against the request, so no mismatch check is
			/// made here.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				var x = IsSuccess;
			}
		}
		#endregion
		
		#region System.IEquatable implementation
		
		public bool Equals(SetAutonomousMessageControlRequest other)
		{
			if (other == null) {
				return false;
			}
			// True only when both flags match; either difference returns false.
			if (this.AutoReportAlarms.Equals(other.AutoReportAlarms))
			if (this.AutoReportDiscoveries.Equals(other.AutoReportDiscoveries))
				return true;
			else
				return false;
			else
				return false;
		}

		#endregion

		#region Packing & Unpacking Methods
		/// <summary>
		/// Each bool goes out as one byte, alarms first: alarms true and discoveries false pack as
		/// 0x01 0x00. Unpack reads in the same order, and BinaryReader treats any non-zero byte as
		/// true.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.AutoReportAlarms);
			writer.Write(this.AutoReportDiscoveries);
		}
		public override void Unpack(BinaryReader reader)
		{
			AutoReportAlarms = reader.ReadBoolean();
			AutoReportDiscoveries = reader.ReadBoolean();
		}
		#endregion

		#region Byte Length Methods
		/// <summary>
		/// One byte per flag, so always 2, matching what Pack writes.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 1;
			length += 1;
			return length;
		}
		#endregion
		
		#region System.ICloneable Implementation
		
		public SetAutonomousMessageControlRequest Clone()
		{
			SetAutonomousMessageControlRequest returnValue = new SetAutonomousMessageControlRequest();
			returnValue.AutoReportAlarms = this.AutoReportAlarms;
			returnValue.AutoReportDiscoveries = this.AutoReportDiscoveries;
			return returnValue;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region Converter To Other Message
		/// <summary>
		/// Copies both flags, so the settings just requested can be shown as what a Get query would
		/// report.
		/// </summary>
		public GetAutonomousMessageControlResponse ToGetResponse()
		{
			GetAutonomousMessageControlResponse returnValue = new GetAutonomousMessageControlResponse();
			returnValue.AutoReportAlarms = this.AutoReportAlarms;
			returnValue.AutoReportDiscoveries = this.AutoReportDiscoveries;
			return returnValue;
		}
		#endregion
	}

	/// <summary>
	/// The reply to message 13 has no payload; its arrival is all it conveys.
	/// </summary>
	public sealed class SetAutonomousMessageControlResponse : PackableBase, IMessageResponse, IEquatable<SetAutonomousMessageControlResponse>
	{
		#region Constructors
		
		public SetAutonomousMessageControlResponse()
		{
		}
		#endregion


		#region IMessagePart fields
		ushort IMessagePart.MessageID {
			get {
				return 13;
			}
        }
		#endregion

		#region System.IEquatable implementation
		
		/// <summary>
		/// Any non-null instance equals any other, since there are no fields to compare.
		/// </summary>
		public bool Equals(SetAutonomousMessageControlResponse other)
		{
			if (other == null) {
				return false;
			}
			return true;
		}

		#endregion

		#region Packing & Unpacking Methods
		/// <summary>
		/// Writes and reads nothing, matching the zero from GetByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}
		public override void Unpack(BinaryReader reader)
		{
		}
		#endregion

		#region Byte Length Methods
		public int GetByteLength()
		{
			int length = 0;
			return length;
		}
		#endregion
		
		#region System.ICloneable Implementation
		
		public SetAutonomousMessageControlResponse Clone()
		{
			SetAutonomousMessageControlResponse returnValue = new SetAutonomousMessageControlResponse();
			return returnValue;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Converter To Other Message
		/// <summary>
		/// Returns a new, default Get request, since this empty response has nothing to carry over.
		/// </summary>
		public GetAutonomousMessageControlRequest ToGetRequest()
		{
			GetAutonomousMessageControlRequest returnValue = new GetAutonomousMessageControlRequest();
			return returnValue;
		}
		#endregion
	}

	#region TIP Message Descriptor

	/// <summary>
	/// Same shape as the Get descriptor for message 12 with the roles swapped: here the two flags
	/// belong to the request.
	/// </summary>
	internal sealed class SetAutonomousMessageControlDescriptor : MessageDescriptor
	{
		public override Type RequestType {
			get {
				return typeof(SetAutonomousMessageControlRequest);
			}
		}
		public override Type ResponseType {
			get {
				return typeof(SetAutonomousMessageControlResponse);
			}
		}
		public override ushort MessageID {
			get {
				return 13;
			}
		}
		public override string ShortName {
			get {
				return "SetAutonomousMessageControl";
			}
		}
		public override string LongName {
			get {
				return "Set Autonomous Message Control";
			}
		}
		public override string Description {
			get {
				return "Control what autonomous messages OLT sends";
			}
		}
		public override ICategory Category {
			get {
				
				return Categories.OltManagement;
			}
		}
		/// <summary>
		/// The 12 is the ID of the target message; each getter builds a new array per call.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				
				return new IMessageConverter[] {
					
					new MessageConverter<SetAutonomousMessageControlRequest, GetAutonomousMessageControlResponse>("To Get Autonomous Message Control Response", 12, ToGetResponse),
					
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {

				return new IMessageConverter[] {
					
					new MessageConverter<SetAutonomousMessageControlResponse, GetAutonomousMessageControlRequest>("To Get Autonomous Message Control Request", 12, ToGetRequest),
					
				};
			}
		}
		/// <summary>
		/// Static wrappers passed as delegates to MessageConverter; all work happens in the
		/// message's own conversion method.
		/// </summary>
		static GetAutonomousMessageControlResponse ToGetResponse(SetAutonomousMessageControlRequest source)
		{
			return source.ToGetResponse();
		}      
		static GetAutonomousMessageControlRequest ToGetRequest(SetAutonomousMessageControlResponse source)
		{
			return source.ToGetRequest();
		}      
		/// <summary>
		/// Same two descriptors as GetRequestFields, because only the request side has fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				
				new AutoReportAlarmsResponseFieldDescriptor(),
				new AutoReportDiscoveriesResponseFieldDescriptor(),

			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				
				new AutoReportAlarmsResponseFieldDescriptor(),
				new AutoReportDiscoveriesResponseFieldDescriptor(),

			};
		}

		#region Alarms Field Descriptor
		
		/// <summary>
		/// Accepts both a Get response and a Set request, casting by runtime type, which is what
		/// lets it edit this message's request.
		/// </summary>
		class AutoReportAlarmsResponseFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName {
				get {
					return "AutoReportAlarms";
				}
			}
			public override string LongName {
				get {
					return "Auto Report Alarms";
				}
			}
			public override string Description {
				get {
					return "OLT automatically notifies host of alarms";
				}
			}

			/// <summary>
			/// Null throws ArgumentNullException, an object of either accepted type yields its
			/// alarm flag, and anything else, a Set response included, throws ArgumentException.
			/// </summary>
			public override bool GetValue(object parent)
			{
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetAutonomousMessageControlResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetAutonomousMessageControlResponse)(parent)).AutoReportAlarms;
				}
				if ((parent != null) && typeof(SetAutonomousMessageControlRequest).IsAssignableFrom(parent.GetType())) {
					return ((SetAutonomousMessageControlRequest)(parent)).AutoReportAlarms;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Writes the flag on the first accepted type that matches and returns; an unmatched
			/// type throws ArgumentException without changing anything.
			/// </summary>
			public override void SetValue(object parent, bool value)
			{
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetAutonomousMessageControlResponse).IsAssignableFrom(parent.GetType())) {
					((GetAutonomousMessageControlResponse)(parent)).AutoReportAlarms = value;
					return ;
				}
				if ((parent != null) && typeof(SetAutonomousMessageControlRequest).IsAssignableFrom(parent.GetType())) {
					((SetAutonomousMessageControlRequest)(parent)).AutoReportAlarms = value;
					return ;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			

			
		}			
		#endregion
		
		#region Discoveries Field Descriptor
		
		/// <summary>
		/// Same dispatch as the alarms descriptor, but for the discoveries flag.
		/// </summary>
		class AutoReportDiscoveriesResponseFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName {
				get {
					return "AutoReportDiscoveries";
				}
			}
			public override string LongName {
				get {
					return "Auto Report Discoveries";
				}
			}
			public override string Description {
				get {
					return "OLT automatically notifies host of link discoveries";
				}
			}

			/// <summary>
			/// Null throws ArgumentNullException; either accepted type returns its discoveries
			/// flag; anything else throws ArgumentException.
			/// </summary>
			public override bool GetValue(object parent)
			{
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetAutonomousMessageControlResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetAutonomousMessageControlResponse)(parent)).AutoReportDiscoveries;
				}
				if ((parent != null) && typeof(SetAutonomousMessageControlRequest).IsAssignableFrom(parent.GetType())) {
					return ((SetAutonomousMessageControlRequest)(parent)).AutoReportDiscoveries;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Mirrors GetValue, writing the discoveries flag and returning at once on a match.
			/// </summary>
			public override void SetValue(object parent, bool value)
			{
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetAutonomousMessageControlResponse).IsAssignableFrom(parent.GetType())) {
					((GetAutonomousMessageControlResponse)(parent)).AutoReportDiscoveries = value;
					return ;
				}
				if ((parent != null) && typeof(SetAutonomousMessageControlRequest).IsAssignableFrom(parent.GetType())) {
					((SetAutonomousMessageControlRequest)(parent)).AutoReportDiscoveries = value;
					return ;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			

			
		}			
		#endregion
		
	}
	#endregion
}
