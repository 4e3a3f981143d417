/*
 * Describes the Get Host OAM Debug message to the message framework: its request and response
 * classes, its names and category, and the fields it exposes. Two nested field descriptors read
 * and write LinkMac and DebugActive on whatever message object they are handed, choosing the
 * property by the object's runtime type. The converter properties turn a Get request into a Set
 * response and a Get response into a Set request by calling the conversion methods on those
 * message classes. The Get*Fields methods tell the framework which fields make up the ID, the
 * request, the response, or the whole message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed partial class GetHostOamDebugDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetHostOamDebugRequest); } }
		public override Type ResponseType { get { return typeof(GetHostOamDebugResponse); } }
		public override ushort MessageID { get { return MessageOpCode; } }
		public override string ShortName { get { return "GetHostOamDebug"; } }
		public override string LongName { get { return "Get Host OAM Debug"; } }
		public override string Description { get { return "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes."; } }
		public override ICategory Category { get { return Categories.Developer; } }
		public override MessageOptions Options { get { return MessageOptions.HasChange; } }
		
		/// <summary>
		/// Accessor for the link MAC. All four Get/Set Host OAM Debug request and response types
		/// have this property, so one descriptor serves both messages and the conversions between
		/// them.
		/// </summary>
		private class LinkMacIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
		{
			public override string ShortName { get { return "LinkMac"; } }
			public override string LongName { get { return "Link MAC"; } }
			public override string Description { get { return "The link"; } }

			public override Utilities.MacAddress GetValue(object parent)
			{
			    if(parent == null) { throw new ArgumentNullException("parent"); }
				// The type checks run in order and the first match wins. A parent of any other
				// type falls through to the ArgumentException below.
				if(parent is GetHostOamDebugRequest) { return ((GetHostOamDebugRequest)parent).LinkMac; }
				if(parent is GetHostOamDebugResponse) { return ((GetHostOamDebugResponse)parent).LinkMac; }
				if(parent is SetHostOamDebugRequest) { return ((SetHostOamDebugRequest)parent).LinkMac; }
				if(parent is SetHostOamDebugResponse) { return ((SetHostOamDebugResponse)parent).LinkMac; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Utilities.MacAddress value)
			{
                if (parent == null) { throw new ArgumentNullException("parent"); }
				if(parent is GetHostOamDebugRequest) { ((GetHostOamDebugRequest)parent).LinkMac = value; }
				else if(parent is GetHostOamDebugResponse) { ((GetHostOamDebugResponse)parent).LinkMac = value; }
				else if(parent is SetHostOamDebugRequest) { ((SetHostOamDebugRequest)parent).LinkMac = value; }
				else if(parent is SetHostOamDebugResponse) { ((SetHostOamDebugResponse)parent).LinkMac = value; }
				else { throw new ArgumentException("parent was not of correct type for this field"); }
			}				
		}
		
		/// <summary>
		/// Accessor for the on/off flag, which only the Get response and the Set request have.
		/// Passing a Get request or a Set response throws ArgumentException.
		/// </summary>
		private class DebugActiveResponseFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName { get { return "DebugActive"; } }
			public override string LongName { get { return "Debug Active"; } }
			public override string Description { get { return "On / Off"; } }

			public override bool GetValue(object parent)
			{
			    if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent is GetHostOamDebugResponse) { return ((GetHostOamDebugResponse)parent).DebugActive; }
				if(parent is SetHostOamDebugRequest) { return ((SetHostOamDebugRequest)parent).DebugActive; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, bool value)
			{
                if (parent == null) { throw new ArgumentNullException("parent"); }
				if(parent is GetHostOamDebugResponse) { ((GetHostOamDebugResponse)parent).DebugActive = value; }
				else if(parent is SetHostOamDebugRequest) { ((SetHostOamDebugRequest)parent).DebugActive = value; }
				else { throw new ArgumentException("parent was not of correct type for this field"); }
			}				
		}

		/// <summary>
		/// A single converter that turns a Get request into a Set response under the Set message's
		/// op code, by calling ToSetResponse. Only LinkMac carries over.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					  new MessageConverter
					  <GetHostOamDebugRequest, SetHostOamDebugResponse>
					  ("To Set Host OAM Debug Response", 
					  SetHostOamDebugDescriptor.MessageOpCode,
					   ToSetResponse)
				};
			}
		}

		/// <summary>
		/// The counterpart for responses: a Get response becomes a Set request carrying both
		/// LinkMac and DebugActive, so the state that was read can be written back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					  new MessageConverter
					  <GetHostOamDebugResponse, SetHostOamDebugRequest>
					  ("To Set Host OAM Debug Request",
					  SetHostOamDebugDescriptor.MessageOpCode,
					   ToSetRequest)
				};
			}
		}
		
		private static SetHostOamDebugResponse ToSetResponse(GetHostOamDebugRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetHostOamDebugRequest ToSetRequest(GetHostOamDebugResponse source)
		{
			return source.ToSetRequest();
		}


		/// <summary>
		/// Each call builds new descriptor instances. The descriptors have no fields, so callers
		/// can keep them or discard them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() 
		{
			return new IFieldDescriptor[]{
				new LinkMacIDFieldDescriptor(), 
				new DebugActiveResponseFieldDescriptor()
			};
		}
		
		/// <summary>
		/// LinkMac alone identifies the target link. The SendResult classes compare this same field
		/// between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() 
		{
			return new IFieldDescriptor[]{
				new LinkMacIDFieldDescriptor()
			};
		}

		/// <summary>
		/// The request carries only the link, so DebugActive is left out here even though
		/// GetAllFields lists it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() 
		{
			return new IFieldDescriptor[]{
				new LinkMacIDFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
		{
			return new IFieldDescriptor[]{
				new LinkMacIDFieldDescriptor(), 
				new DebugActiveResponseFieldDescriptor()
			};
		}
	}
}
