using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Ties the 368 get request and response to their UI names, category, field lists and
	/// converters to the 369 set messages.
	/// </summary>
	sealed class GetNumberOfLinksDescriptor : MessageDescriptor
	{
		/// <summary>Get the Type of the corresponding request.</summary>		
		public override Type RequestType
		{
			get { return typeof(GetNumberOfLinksRequest); }
		}
		
		/// <summary>Get the Type of the corresponding response.</summary>		
		public override Type ResponseType
		{
			get { return typeof(GetNumberOfLinksResponse); }
		}
		
		/// <summary>Gets the message ID of the corresponding request type.</summary>		
		public override UInt16 MessageID
		{
			get
			{
				return 368;
			}
		}
		
		/// <summary>Name intended for UI controls.</summary>		
		public override String ShortName
		{
			get { return "GetNumberOfLinks"; }
		}
		
		/// <summary>Expanded Name intended for UI controls.</summary>		
		public override String LongName
		{
			get { return "Get Number of Links"; }
		}
		
		/// <summary>Full description of the message and how to use it.</summary>		
		public override String Description
		{
			get { return "Control maximum number of OLT links"; }
		}
		
		/// <summary>Get the category that describes this message. All leaf nodes are considered messages and all other nodes branches (like file extensions).</summary>		
		public override ICategory Category
		{
			get { return Categories.NetworkParams; }
		}
		
		/// <summary>Conversion operators that allow this request to be converted to another response type. The response value converted to can then be converted to another response or this object's type. It allows a chain of implicit conversions.</summary>		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A get request converts to a set response, since both carry only the port.
				return new IMessageConverter[]{
					new MessageConverter<GetNumberOfLinksRequest, SetNumberOfLinksResponse>("To Set Number of Links Response", 369, ToSetResponse)
				};
			}
		}
		
		/// <summary>Conversion operators that allow this request to be converted to another request type. The response value converted to can then be converted to another request or this object's type.</summary>		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A get response converts to a set request, since both carry the port and
				// MaxLinks.
				return new IMessageConverter[]{
					new MessageConverter<GetNumberOfLinksResponse, SetNumberOfLinksRequest>("To Set Number of Links Request", 369, ToSetRequest)
				};
			}
		}
		
		static SetNumberOfLinksResponse ToSetResponse(GetNumberOfLinksRequest source) { return source.ToSetResponse(); }
		static SetNumberOfLinksRequest ToSetRequest(GetNumberOfLinksResponse source) { return source.ToSetRequest(); }
		
		/// <summary>Gets all fields contained in this message.</summary>		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor(),
				new MaxLinksResponseFieldDescriptor()
			};
		}
		
		/// <summary>Gets all the ID fields contained in this message.</summary>		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor()
			};
		}
		
		/// <summary>Gets all fields as if this were a host to OLT message I.E all host specified fields.</summary>		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The host sends only the port when asking for the link count.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor()
			};
		}
		
		/// <summary>Gets all fields as if this were a OLT to host message I.E all OLT specified fields.</summary>		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The OLT replies with the port and MaxLinks.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor(),
				new MaxLinksResponseFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Serves all four links messages, because each of them carries a port.
		/// </summary>
		class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			/// <summary>Name intended for UI controls.</summary>		
			public override String ShortName
			{
				get
				{
					return "Port";
				}
			}
			
			/// <summary>Expanded name intended for UI controls.</summary>		
			public override String LongName
			{
				get
				{
					return "Port";
				}
			}
			
			/// <summary>Descriptive of this field.</summary>		
			public override String Description
			{
				get
				{
					return "OLT EPON port to control";
				}
			}
			
			/// <summary>Gets the value of this field from the given parent object.</summary>		
			public override PortLabel GetValue(Object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetNumberOfLinksRequest)
				{
					return ((GetNumberOfLinksRequest)parent).Port;
				}
				if(parent is GetNumberOfLinksResponse)
				{
					return ((GetNumberOfLinksResponse)parent).Port;
				}
				if(parent is SetNumberOfLinksRequest)
				{
					return ((SetNumberOfLinksRequest)parent).Port;
				}
				if(parent is SetNumberOfLinksResponse)
				{
					return ((SetNumberOfLinksResponse)parent).Port;
				}
				// Any parent that is not one of the four links messages throws.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>Sets the value of this field in the given parent object.</summary>		
			public override void SetValue(Object parent, PortLabel value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetNumberOfLinksRequest)
				{
					((GetNumberOfLinksRequest)parent).Port = value;
					return;
				}
				if(parent is GetNumberOfLinksResponse)
				{
					((GetNumberOfLinksResponse)parent).Port = value;
					return;
				}
				if(parent is SetNumberOfLinksRequest)
				{
					((SetNumberOfLinksRequest)parent).Port = value;
					return;
				}
				if(parent is SetNumberOfLinksResponse)
				{
					((SetNumberOfLinksResponse)parent).Port = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Only the get response and the set request hold MaxLinks, so these are the only two
		/// parents it accepts.
		/// </summary>
		class MaxLinksResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			/// <summary>Name intended for UI controls.</summary>		
			public override String ShortName
			{
				get
				{
					return "MaxLinks";
				}
			}
			
			/// <summary>Expanded name intended for UI controls.</summary>		
			public override String LongName
			{
				get
				{
					return "Max Links";
				}
			}
			
			/// <summary>Descriptive of this field.</summary>		
			public override String Description
			{
				get
				{
					return "Maximum number of links OLT will allow";
				}
			}
			
			/// <summary>Gets the value of this field from the given parent object.</summary>		
			public override UInt16 GetValue(Object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetNumberOfLinksResponse)
				{
					return ((GetNumberOfLinksResponse)parent).MaxLinks;
				}
				if(parent is SetNumberOfLinksRequest)
				{
					return ((SetNumberOfLinksRequest)parent).MaxLinks;
				}
				// Get requests and set responses have no MaxLinks and throw here.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>Sets the value of this field in the given parent object.</summary>		
			public override void SetValue(Object parent, UInt16 value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetNumberOfLinksResponse)
				{
					((GetNumberOfLinksResponse)parent).MaxLinks = value;
					return;
				}
				if(parent is SetNumberOfLinksRequest)
				{
					((SetNumberOfLinksRequest)parent).MaxLinks = value;
					return;
				}
				// Setting MaxLinks on a parent without that field throws.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
	
}
