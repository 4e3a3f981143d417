/*
 * Registers the extended event notification with the framework. It ties the message class to ID
 * 32805, the same value that class returns as its IMessagePart.MessageID, and names the message's
 * eight response fields. Neither direction has converters. Each call rebuilds the field lists in
 * the order the message packs and unpacks its bytes.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Utilities;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotificationDescriptor : MessageDescriptor
	{
		public TelbezoExtEventNotificationDescriptor() : base(null, typeof(TelbezoExtEventNotificationMessage), 32805, "TelbezoExtEventNotification", "Telbezo Ext Event Notification", "TELBEZO Extended Event Notification", Categories.Alarms)
		{}

		#region Properties

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array, so enumerating the converters yields nothing.
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}
		#endregion



		#region Object Handling

		/// <summary>
		/// Gets the fields of the message descriptor.
		/// </summary>
		/// <returns>The collection of fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Same eight descriptors as GetResponseFields, since every field belongs to the
			// response. Info stays last because Unpack fills it with all bytes left in the stream.
			IFieldDescriptor[] retValue = new IFieldDescriptor[]
			{
				// Response
				new TelbezoExtEventNotification_Response_MacFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_CtcouiFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_ObjectTypeFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_InstanceNumFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_AlarmIdFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_TimeStampFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_AlarmStateFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_InfoFieldDescriptor() 
			};

			return retValue;
		}
		#endregion
		#region Response Handling

		/// <summary>
		/// Gets the fields of the response portion.
		/// </summary>
		/// <returns>The collection of fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The order Mac, Ctcoui, ObjectType, InstanceNum, AlarmId, TimeStamp, AlarmState
			// follows the fixed 6, 3, 2, 4, 2, 2 and 1 bytes on the wire, and the variable Info
			// tail comes last.
			IFieldDescriptor[] retValue = new IFieldDescriptor[]
			{
				new TelbezoExtEventNotification_Response_MacFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_CtcouiFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_ObjectTypeFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_InstanceNumFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_AlarmIdFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_TimeStampFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_AlarmStateFieldDescriptor(), 
				new TelbezoExtEventNotification_Response_InfoFieldDescriptor() 
			};

			return retValue;
		}
		#endregion
	}
}
