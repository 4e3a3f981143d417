using System;
using System.Collections.Generic;
using System.Collections;
using OltCommunicationLib;
using System.Net.NetworkInformation;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip
{ 
	/// <summary>
	/// A message descriptor for the GetUnicastDiscoveryLinkMacs
	/// </summary>
	/// <remarks>
	/// Warning: Auto-generated file, do not edit.
	/// </remarks>
	sealed class GetUnicastDiscoveryLinkMacsDescriptor : MessageDescriptor
	{ 
		#region Type Properties
		/// <summary>
		/// Gets the type of the message request
		/// </summary>
		public override Type RequestType
		{
			get
			{
				return typeof(GetUnicastDiscoveryLinkMacsRequest);
			}
		}

		/// <summary>
		/// Gets the type of the message response.
		/// </summary>
		public override Type ResponseType
		{
			get
			{
				return typeof(GetUnicastDiscoveryLinkMacsResponse);
			}
		}

		/// <summary>
		/// Gets the message ID
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 533;
			}
		}

		/// <summary>
		/// Gets the short name for this message type.
		/// </summary>
		public override string ShortName
		{
			get
			{
				return "GetUnicastDiscoveryLinkMacs";
			}
		}


		/// <summary>
		/// Gets the long name of this message type
		/// </summary>
		public override string LongName
		{
			get
			{
				return "Get Unicast Discovery Link Macs";
			}
		}

		/// <summary>
		/// Gets the description of this message type.
		/// </summary>
		public override string Description
		{
			get
			{
				return "Manage Unicast Discovery";
			}
		}

		/// <summary>
		/// The category that this message falls into
		/// </summary>
		public override ICategory Category
		{
			get
			{
				return Categories.Developer;
			}
		}
		 

		/// <summary>
		/// Message options 
		/// </summary>
		public override MessageOptions Options
		{
			get
			{			
				return (MessageOptions) 4;
			}
		}

		/// <summary>
		/// Gets the supported message conversions
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{ 
				return new IMessageConverter []
				{ 
					new MessageConverter<GetUnicastDiscoveryLinkMacsRequest, SetUnicastDiscoveryLinkMacsResponse>("To Set Unicast Discovery Link Macs Response", 534, new MessagePartConverter<GetUnicastDiscoveryLinkMacsRequest, SetUnicastDiscoveryLinkMacsResponse>(ToSetResponse))
					 
				};
			}
		}

		private static SetUnicastDiscoveryLinkMacsResponse ToSetResponse(GetUnicastDiscoveryLinkMacsRequest source)
		{
			return source.ToSetResponse();
		}
			
		/// <summary>
		/// Gets the supported message conversions
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{ 
				return new IMessageConverter []
				{ 
					new MessageConverter<GetUnicastDiscoveryLinkMacsResponse, SetUnicastDiscoveryLinkMacsRequest>("To Set Unicast Discovery Link Macs Request", 534, new MessagePartConverter<GetUnicastDiscoveryLinkMacsResponse, SetUnicastDiscoveryLinkMacsRequest>(ToSetRequest))
					 
				};
			}
		}

		private static SetUnicastDiscoveryLinkMacsRequest ToSetRequest(GetUnicastDiscoveryLinkMacsResponse source)
		{
			return source.ToSetRequest();
		} 
		#endregion

		#region Message Fields
		/// <summary>
		/// Gets an enumerable list of all fields in this message
		/// </summary>
		/// <returns>An enumerable list of IFieldDescriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor [] {  
				new OltEponPortIDFieldDescriptor(),
				new LinkMacsCountResponseFieldDescriptor(),
				new LinkMacsResponseFieldDescriptor()
			};
		}
		 

		/// <summary>
		/// Gets an enumerable list of all ID fields in this message
		/// </summary>
		/// <returns>An enumerable list of IFieldDescriptors</returns>

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor [] {  
				new OltEponPortIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Gets an enumerable list of all request fields in this message
		/// </summary>
		/// <returns>An enumerable list of IFieldDescriptors</returns>

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor [] {  
				new OltEponPortIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Gets an enumerable list of all response fields in this message
		/// </summary>
		/// <returns>An enumerable list of IFieldDescriptors</returns>

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor [] {  
				new OltEponPortIDFieldDescriptor(),
				new LinkMacsCountResponseFieldDescriptor(),
				new LinkMacsResponseFieldDescriptor()
			};
		}

		private class OltEponPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get
				{    
					return "OltEponPort"; 
				}
			}

			public override string LongName
			{ 
				get
				{
					return "OLT EPON Port"; 
				}
			}
			   
			
			public override string Description
			{
				get
				{  
					return "OLT EPON port"; 
				}
			}

			public override PortLabel GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				} 

				if (parent is GetUnicastDiscoveryLinkMacsRequest)
				{
					return ((GetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort;
				} 

				if (parent is GetUnicastDiscoveryLinkMacsResponse)
				{
					return ((GetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsRequest)
				{
					return ((SetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsResponse)
				{
					return ((SetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort;
				} 

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				} 
				if (parent is GetUnicastDiscoveryLinkMacsRequest)
				{
					((GetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort = value;
					return;
				} 

				if (parent is GetUnicastDiscoveryLinkMacsResponse)
				{
					((GetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort = value;
					return;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsRequest)
				{
					((SetUnicastDiscoveryLinkMacsRequest)parent).OltEponPort = value;
					return;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsResponse)
				{
					((SetUnicastDiscoveryLinkMacsResponse)parent).OltEponPort = value;
					return;
				} 

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
		 
		private class LinkMacsCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get
				{    
					return "LinkMacsCount"; 
				}
			}

			public override string LongName
			{ 
				get
				{
					return "Link Macs Count"; 
				}
			}
			   
			
			public override string Description
			{
				get
				{  
					return "Number of elements in Link Macs"; 
				}
			}
		 
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}  

			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				} 

				if (parent is GetUnicastDiscoveryLinkMacsResponse)
				{
					return ((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacsCount;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsRequest)
				{
					return ((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacsCount;
				} 

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
		private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
		{
			public override string ShortName
			{
				get
				{    
					return "LinkMacs"; 
				}
			}

			public override string LongName
			{ 
				get
				{
					return "Link Macs"; 
				}
			}
			   
			
			public override string Description
			{
				get
				{  
					return "List of Link Macs"; 
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<MacAddress>(null, null, new LinkMacsResponseFieldDescriptor(), null);
			}

			public override BoundedList<MacAddress> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				} 

				if (parent is GetUnicastDiscoveryLinkMacsResponse)
				{
					return ((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacs;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsRequest)
				{
					return ((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacs;
				} 

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<MacAddress> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				} 
				if (parent is GetUnicastDiscoveryLinkMacsResponse)
				{
					((GetUnicastDiscoveryLinkMacsResponse)parent).LinkMacs = value;
					return;
				} 

				if (parent is SetUnicastDiscoveryLinkMacsRequest)
				{
					((SetUnicastDiscoveryLinkMacsRequest)parent).LinkMacs = value;
					return;
				} 

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 

		#endregion
	}
}
