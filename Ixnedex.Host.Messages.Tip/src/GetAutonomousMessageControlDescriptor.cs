/*
 * Describes message 12 to the message framework: which request and response classes it uses, its
 * names and category, how each side converts into the matching message 13, and which fields a
 * generic editor can read and write. The converters only delegate to ToSetResponse and
 * ToSetRequest on the message objects. The two nested field descriptors each read or write one
 * boolean flag. Either message type may be passed in, a Get response or a Set request, and the
 * cast is chosen by runtime type, so the same descriptor serves both.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region TIP Message Descriptor

	internal sealed class GetAutonomousMessageControlDescriptor : MessageDescriptor
	{
		public override Type RequestType {
			get {
				return typeof(GetAutonomousMessageControlRequest);
			}
		}
		public override Type ResponseType {
			get {
				return typeof(GetAutonomousMessageControlResponse);
			}
		}
		/// <summary>
		/// Must agree with the ID the request and response classes report through IMessagePart.
		/// </summary>
		public override ushort MessageID {
			get {
				return 12;
			}
		}
		public override string ShortName {
			get {
				return "GetAutonomousMessageControl";
			}
		}
		public override string LongName {
			get {
				return "Get Autonomous Message Control";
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
		/// Builds a new array on every call; the 13 given to the converter is the ID of the target
		/// message, matching the Set descriptor.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				
				return new IMessageConverter[] {
					
					new MessageConverter<GetAutonomousMessageControlRequest, SetAutonomousMessageControlResponse>("To Set Autonomous Message Control Response", 13, ToSetResponse),
					
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {

				return new IMessageConverter[] {
					
					new MessageConverter<GetAutonomousMessageControlResponse, SetAutonomousMessageControlRequest>("To Set Autonomous Message Control Request", 13, ToSetRequest),
					
				};
			}
		}
		/// <summary>
		/// Static so they can be passed as delegates to MessageConverter; they add nothing beyond
		/// the message's own conversion method.
		/// </summary>
		static SetAutonomousMessageControlResponse ToSetResponse(GetAutonomousMessageControlRequest source)
		{
			return source.ToSetResponse();
		}      
		static SetAutonomousMessageControlRequest ToSetRequest(GetAutonomousMessageControlResponse source)
		{
			return source.ToSetRequest();
		}      
		/// <summary>
		/// Returns the same two descriptors as GetResponseFields, since the flags sit only on the
		/// response side of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				
				new AutoReportAlarmsResponseFieldDescriptor(),
				new AutoReportDiscoveriesResponseFieldDescriptor(),

			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				
				new AutoReportAlarmsResponseFieldDescriptor(),
				new AutoReportDiscoveriesResponseFieldDescriptor(),

			};
		}

		#region Alarms Field Descriptor
		
		/// <summary>
		/// Holds no state: every call receives the message object as parent and acts on it
		/// directly.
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
			/// Null throws ArgumentNullException; a Get response or a Set request returns its alarm
			/// flag; any other object, a Set response included, throws ArgumentException.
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
			/// Mirrors GetValue: after the null check it writes the flag on whichever accepted type
			/// parent is and returns at once, otherwise it throws ArgumentException and nothing is
			/// changed.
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
		/// Same shape as the alarms descriptor but bound to the discoveries flag; both must accept
		/// the same message types for the shared converters to round-trip.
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
