/*
 * Describes message 0x0220 to the message framework, mirroring the get descriptor with the
 * directions swapped: the set request carries Target and SyncTime, and the reply carries only
 * Target. Its nested field descriptors are separate classes with the same bodies as the get
 * descriptor's. Each resolves a plain object parent by testing its runtime type against the
 * supported message classes in order. Converters link the set messages back to message 0x021F, so
 * a set request can appear as a get response and a set reply can become a get request for the same
 * target.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetEponSyncTimeDescriptor : MessageDescriptor
	{
		class TargetIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT EPON port"; } }
			
			/// <summary>
			/// Returns Target from any of the four get/set request or response types. A null parent
			/// throws ArgumentNullException, and any other type throws ArgumentException.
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
			/// Assigns through the matching type's Target setter. The set request and set response
			/// setters reject a null value with ArgumentNullException.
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
			/// Reads SyncTime only from a GetEponSyncTimeResponse or a SetEponSyncTimeRequest.
			/// Every other parent, SetEponSyncTimeResponse included, ends in ArgumentException.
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
			
			/// <summary>
			/// The value is not range-checked here, and the SetEponSyncTimeRequest setter stores
			/// any ushort exactly as given.
			/// </summary>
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
		
		public override Type RequestType { get { return typeof(SetEponSyncTimeRequest); } }
		public override Type ResponseType { get { return typeof(SetEponSyncTimeResponse); } }
		public override ushort MessageID { get { return 0x0220; } }
		public override string ShortName { get { return "SetEponSyncTime"; } }
		public override string LongName { get { return "Set EPON Sync Time"; } }
		public override string Description { get { return "Manage snyc time on OLT EPON ports (used in MPCP gates/registers)"; } }
		public override ICategory Category { get { return Categories.NetworkParams; } }
		
		/// <summary>
		/// Presents a set request as a get response under ID 0x021F through
		/// SetEponSyncTimeRequest.ToGetResponse, which assigns SyncTime and the result of
		/// Target.Clone().
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				new MessageConverter<SetEponSyncTimeRequest, GetEponSyncTimeResponse>("To Get EPON Sync Time Response", 0x021F, ToGetResponse)
				};
			}
		}
		
		static GetEponSyncTimeResponse ToGetResponse(SetEponSyncTimeRequest source)
		{
			return source.ToGetResponse();
		}
		
		/// <summary>
		/// Turns a set reply into a get request for ID 0x021F via ToGetRequest, which carries over
		/// only the Target because the reply has no SyncTime.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				new MessageConverter<SetEponSyncTimeResponse, GetEponSyncTimeRequest>("To Get EPON Sync Time Request", 0x021F, ToGetRequest)
				};
			}
		}
		
		static GetEponSyncTimeRequest ToGetRequest(SetEponSyncTimeResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor(),
			new SyncTimeResponseFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Target alone is the ID field: the value SendResult compares between a successful request
		/// and its response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Both fields go out with the request; the response list below holds only the Target,
		/// which must come back unchanged.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor(),
			new SyncTimeResponseFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
			new TargetIDFieldDescriptor()
			};
		}
	}
}
