using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Ties the 367 set request and response to their UI names, category, field lists and
	/// converters to the 366 get messages.
	/// </summary>
	sealed class SetMpcpDeregistrationTimeoutDescriptor : MessageDescriptor
	{
		/// <summary>Get the Type of the corresponding request.</summary>		
		public override Type RequestType
		{
			get { return typeof(SetMpcpDeregistrationTimeoutRequest); }
		}
		
		/// <summary>Get the Type of the corresponding response.</summary>		
		public override Type ResponseType
		{
			get { return typeof(SetMpcpDeregistrationTimeoutResponse); }
		}
		
		/// <summary>Gets the message ID of the corresponding request type.</summary>		
		public override UInt16 MessageID
		{
			get
			{
				return 367;
			}
		}
		
		/// <summary>Name intended for UI controls.</summary>		
		public override String ShortName
		{
			get { return "SetMpcpDeregistrationTimeout"; }
		}
		
		/// <summary>Expanded Name intended for UI controls.</summary>		
		public override String LongName
		{
			get { return "Set MPCP Deregistration Timeout"; }
		}
		
		/// <summary>Full description of the message and how to use it.</summary>		
		public override String Description
		{
			get { return "Determines how long to wait before deregistering an ONU that is not sending MPCP reports"; }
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
				// A set request converts to a get response, since both carry the port and the wait
				// time.
				return new IMessageConverter[]{
					new MessageConverter<SetMpcpDeregistrationTimeoutRequest, GetMpcpDeregistrationTimeoutResponse>("To Get MPCP Deregistration Timeout Response", 366, ToGetResponse)
				};
			}
		}
		
		/// <summary>Conversion operators that allow this request to be converted to another request type. The response value converted to can then be converted to another request or this object's type.</summary>		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A set response converts to a get request, since both carry only the port.
				return new IMessageConverter[]{
					new MessageConverter<SetMpcpDeregistrationTimeoutResponse, GetMpcpDeregistrationTimeoutRequest>("To Get MPCP Deregistration Timeout Request", 366, ToGetRequest)
				};
			}
		}
		
		static GetMpcpDeregistrationTimeoutResponse ToGetResponse(SetMpcpDeregistrationTimeoutRequest source) { return source.ToGetResponse(); }
		static GetMpcpDeregistrationTimeoutRequest ToGetRequest(SetMpcpDeregistrationTimeoutResponse source) { return source.ToGetRequest(); }
		
		/// <summary>Gets all fields contained in this message.</summary>		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Field order here is the order the fields appear in the UI: port first, then wait
			// time.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor(),
				new WaitTimeResponseFieldDescriptor()
			};
		}
		
		/// <summary>Gets all the ID fields contained in this message.</summary>		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The port is the only ID field; it names the object the message addresses.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor()
			};
		}
		
		/// <summary>Gets all fields as if this were a host to OLT message I.E all host specified fields.</summary>		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The host supplies both the port and the wait time when setting the timeout.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor(),
				new WaitTimeResponseFieldDescriptor()
			};
		}
		
		/// <summary>Gets all fields as if this were a OLT to host message I.E all OLT specified fields.</summary>		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The OLT answers with the port only, so the wait time is left out of the response
			// fields.
			return new IFieldDescriptor[]{
				new PortIDFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Serves all four deregistration-timeout messages, because each of them carries a port.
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
				// A null parent throws here instead of falling through to the wrong-type error
				// below.
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetMpcpDeregistrationTimeoutRequest)
				{
					return ((GetMpcpDeregistrationTimeoutRequest)parent).Port;
				}
				if(parent is GetMpcpDeregistrationTimeoutResponse)
				{
					return ((GetMpcpDeregistrationTimeoutResponse)parent).Port;
				}
				if(parent is SetMpcpDeregistrationTimeoutRequest)
				{
					return ((SetMpcpDeregistrationTimeoutRequest)parent).Port;
				}
				if(parent is SetMpcpDeregistrationTimeoutResponse)
				{
					return ((SetMpcpDeregistrationTimeoutResponse)parent).Port;
				}
				// Any parent that is not one of the four timeout messages is rejected.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>Sets the value of this field in the given parent object.</summary>		
			public override void SetValue(Object parent, PortLabel value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetMpcpDeregistrationTimeoutRequest)
				{
					((GetMpcpDeregistrationTimeoutRequest)parent).Port = value;
					return;
				}
				if(parent is GetMpcpDeregistrationTimeoutResponse)
				{
					((GetMpcpDeregistrationTimeoutResponse)parent).Port = value;
					return;
				}
				if(parent is SetMpcpDeregistrationTimeoutRequest)
				{
					((SetMpcpDeregistrationTimeoutRequest)parent).Port = value;
					return;
				}
				if(parent is SetMpcpDeregistrationTimeoutResponse)
				{
					((SetMpcpDeregistrationTimeoutResponse)parent).Port = value;
					return;
				}
				// Setting on an unrelated parent throws, so a wrong-type parent is never silently
				// ignored.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Only the get response and the set request carry a wait time, so these are the only two
		/// parents it accepts.
		/// </summary>
		class WaitTimeResponseFieldDescriptor : FieldDescriptor<UInt32>
		{
			/// <summary>Name intended for UI controls.</summary>		
			public override String ShortName
			{
				get
				{
					return "WaitTime";
				}
			}
			
			/// <summary>Expanded name intended for UI controls.</summary>		
			public override String LongName
			{
				get
				{
					return "Wait Time";
				}
			}
			
			/// <summary>Descriptive of this field.</summary>		
			public override String Description
			{
				get
				{
					// The value is in milliseconds, and zero deregisters at once.
					return "Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister";
				}
			}
			
			/// <summary>Gets the value of this field from the given parent object.</summary>		
			public override UInt32 GetValue(Object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetMpcpDeregistrationTimeoutResponse)
				{
					return ((GetMpcpDeregistrationTimeoutResponse)parent).WaitTime;
				}
				if(parent is SetMpcpDeregistrationTimeoutRequest)
				{
					return ((SetMpcpDeregistrationTimeoutRequest)parent).WaitTime;
				}
				// Get requests and set responses have no wait time, so they land here and throw.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>Sets the value of this field in the given parent object.</summary>		
			public override void SetValue(Object parent, UInt32 value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetMpcpDeregistrationTimeoutResponse)
				{
					((GetMpcpDeregistrationTimeoutResponse)parent).WaitTime = value;
					return;
				}
				if(parent is SetMpcpDeregistrationTimeoutRequest)
				{
					((SetMpcpDeregistrationTimeoutRequest)parent).WaitTime = value;
					return;
				}
				// Setting a wait time on a parent without that field throws rather than dropping
				// the value.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
	
}
