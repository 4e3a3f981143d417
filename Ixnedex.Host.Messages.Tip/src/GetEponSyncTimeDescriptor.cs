/*
 * Describes message 0x021F to the message framework: its request and response types, display text,
 * category, which fields travel in each direction, and converters to the matching set message
 * 0x0220. The nested field descriptors read and write properties on message objects that arrive as
 * plain object. They choose the cast by testing the runtime type against each supported message
 * class in turn. The Target descriptor accepts the get and set requests and responses, while the
 * sync time descriptor accepts only the two types that carry a SyncTime.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetEponSyncTimeDescriptor : MessageDescriptor
	{
		class TargetIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT EPON port"; } }
			
			/// <summary>
			/// A null parent throws ArgumentNullException. Any object that is none of the four
			/// get/set request or response types throws ArgumentException.
			/// </summary>
			public override PortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				
				if (parent != null && typeof(GetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetEponSyncTimeRequest)parent).Target;
				}
				if (parent != null && typeof(GetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetEponSyncTimeResponse)parent).Target;
				}
				if (parent != null && typeof(SetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetEponSyncTimeRequest)parent).Target;
				}
				if (parent != null && typeof(SetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetEponSyncTimeResponse)parent).Target;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Uses the same type dispatch as GetValue and hands the value to that type's Target
			/// setter. The set message setters throw on null.
			/// </summary>
			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				
				if (parent != null && typeof(GetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetEponSyncTimeRequest)parent).Target = value;
					return;
				}
				if (parent != null && typeof(GetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetEponSyncTimeResponse)parent).Target = value;
					return;
				}
				if (parent != null && typeof(SetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetEponSyncTimeRequest)parent).Target = value;
					return;
				}
				if (parent != null && typeof(SetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetEponSyncTimeResponse)parent).Target = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		class SyncTimeResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "SyncTime"; } }
			public override string LongName { get { return "Sync Time"; } }
			public override string Description { get { return "Sync time for EPON optics (in 16ns increments)"; } }
			
			/// <summary>
			/// Only GetEponSyncTimeResponse and SetEponSyncTimeRequest are handled. Any other
			/// parent, including the other two message types of this pair, falls through to the
			/// ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				
				if (parent != null && typeof(GetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetEponSyncTimeResponse)parent).SyncTime;
				}
				if (parent != null && typeof(SetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetEponSyncTimeRequest)parent).SyncTime;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				
				if (parent != null && typeof(GetEponSyncTimeResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetEponSyncTimeResponse)parent).SyncTime = value;
					return;
				}
				if (parent != null && typeof(SetEponSyncTimeRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetEponSyncTimeRequest)parent).SyncTime = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		public override Type RequestType { get { return typeof(GetEponSyncTimeRequest); } }
		public override Type ResponseType { get { return typeof(GetEponSyncTimeResponse); } }
		public override ushort MessageID { get { return 0x021F; } }
		public override string ShortName { get { return "GetEponSyncTime"; } }
		public override string LongName { get { return "Get EPON Sync Time"; } }
		public override string Description { get { return "Manage snyc time on OLT EPON ports (used in MPCP gates/registers)"; } }
		public override ICategory Category { get { return Categories.NetworkParams; } }
		
		/// <summary>
		/// Offers a conversion from a get request to a set response under ID 0x0220. Each read of
		/// this property builds a new array and a new converter.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				new MessageConverter<GetEponSyncTimeRequest, SetEponSyncTimeResponse>("To Set EPON Sync Time Response", 0x0220, ToSetResponse)
				};
			}
		}
		
		/// <summary>
		/// Delegates to GetEponSyncTimeRequest.ToSetResponse, so the field mapping is defined on
		/// the message class itself.
		/// </summary>
		static SetEponSyncTimeResponse ToSetResponse(GetEponSyncTimeRequest source)
		{
			return source.ToSetResponse();
		}
		
		/// <summary>
		/// Offers a conversion from a get response to a set request under ID 0x0220. As with
		/// RequestConverters, every read returns new objects.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				new MessageConverter<GetEponSyncTimeResponse, SetEponSyncTimeRequest>("To Set EPON Sync Time Request", 0x0220, ToSetRequest)
				};
			}
		}
		
		static SetEponSyncTimeRequest ToSetRequest(GetEponSyncTimeResponse source)
		{
			return source.ToSetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor(),
			new SyncTimeResponseFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Target is the sole ID field. It is the same field that the SendResult constructors in
		/// this namespace compare between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor()
			};
		}
		
		/// <summary>
		/// A get request carries only the target; SyncTime appears only in the response field list
		/// below.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor(),
			new SyncTimeResponseFieldDescriptor()
			};
		}
	}
}
