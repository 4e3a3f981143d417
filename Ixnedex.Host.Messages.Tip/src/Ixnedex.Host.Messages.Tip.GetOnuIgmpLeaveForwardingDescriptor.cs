/*
 * Describes message pair 536 to the message framework: its request and response types, display
 * names, category, and conversions to the Set message 537. It also supplies field descriptors that
 * read and write Onu and Forwarding on any message class that carries them. The ID, request and
 * response field lists pick from those descriptors, and Onu serves as the ID field. Every property
 * and list method builds new arrays and descriptor instances on each call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor
	{
	  public override Type RequestType
	  {
	    get
	    {
	      return typeof(GetOnuIgmpLeaveForwardingRequest);
	    }
	  }

	  public override Type ResponseType
	  {
	    get
	    {
	      return typeof(GetOnuIgmpLeaveForwardingResponse);
	    } 
	  }

	  public override ushort MessageID
	  {
	    get
	    {
	      // Must match the MessageID that GetOnuIgmpLeaveForwardingRequest and
	      // GetOnuIgmpLeaveForwardingResponse report through IMessagePart.
	      return 536;
	    }
	  }

	  public override string ShortName
	  {
	    get
	    {
	      return "GetOnuIgmpLeaveForwarding";
	    }
	  }
	  
	  public override string LongName
	  {
	    get
	    {
	      return "Get ONU IGMP Leave Forwarding";
	    }
	  }
	  
	  public override string Description
	  {
	    get
	    {
	      return "ONU IGMP Leave Forwarding";
	    }
	  } 
	  
	  public override ICategory Category
	  {
	    get
	    {
	      return Categories.Igmp;
	    }
	  }

	  /// <summary>
	  /// Holds one converter that maps this message's request to the Set message's response. The
	  /// value 537 is the MessageID that both Set classes report.
	  /// </summary>
	  public override IEnumerable<IMessageConverter> RequestConverters
	  {
		get
		{
		  return new IMessageConverter[]
		  {
		    new MessageConverter<GetOnuIgmpLeaveForwardingRequest, SetOnuIgmpLeaveForwardingResponse>("To Set ONU IGMP Leave Forwarding Response", 537, new MessagePartConverter<GetOnuIgmpLeaveForwardingRequest, SetOnuIgmpLeaveForwardingResponse> (ToSetResponse))
		  };
		}
	  }
	  
	  /// <summary>
	  /// Holds one converter that turns a Get response into a Set request carrying the same Onu and
	  /// Forwarding.
	  /// </summary>
	  public override IEnumerable<IMessageConverter> ResponseConverters
	  {
		get
		{
		  return new IMessageConverter[]
		  {
		    new MessageConverter<GetOnuIgmpLeaveForwardingResponse, SetOnuIgmpLeaveForwardingRequest>("To Set ONU IGMP Leave Forwarding Request", 537, new MessagePartConverter<GetOnuIgmpLeaveForwardingResponse, SetOnuIgmpLeaveForwardingRequest> (ToSetRequest))
		  };
		}
	  }
	
	  /// <summary>
	  /// These static wrappers adapt the instance conversion methods to the MessagePartConverter
	  /// delegates built in the converter lists above.
	  /// </summary>
	  private static SetOnuIgmpLeaveForwardingResponse ToSetResponse(GetOnuIgmpLeaveForwardingRequest source)
	  {
	    return source.ToSetResponse();
	  }
	
	  private static SetOnuIgmpLeaveForwardingRequest ToSetRequest(GetOnuIgmpLeaveForwardingResponse source)
	  {
	    return source.ToSetRequest();
	  }
	
	  /// <summary>
	  /// Lists every field of the message family, with Onu first and Forwarding second.
	  /// </summary>
	  public override IEnumerable<IFieldDescriptor> GetAllFields()
	  {
		return new IFieldDescriptor[]
		{
		  new OnuIDFieldDescriptor(),
		  new ForwardingResponseFieldDescriptor()
		};
	  }
	  
	  /// <summary>
	  /// Reads and writes Onu on all four Get/Set request and response classes, since each of them
	  /// carries it.
	  /// </summary>
	  private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
	  {
	    public override string ShortName
	    {
	      get { return "Onu"; }    
	    }
	    
	    public override string LongName
	    {
	      get { return "ONU"; }    
	    }
	    
	    public override string Description
	    {
	      get { return "Target ONU"; }    
	    }
	    
	    public override MacAddress GetValue(object parent)
	    {
	      if (parent == null)
		  {
		    throw new ArgumentNullException("parent");  
		  }
	      
          // The message classes are sealed, so each IsAssignableFrom test matches only that exact
          // type. Any other object falls through to the ArgumentException.
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            return ((GetOnuIgmpLeaveForwardingRequest)parent).Onu;
          }
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            return ((GetOnuIgmpLeaveForwardingResponse)parent).Onu;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            return ((SetOnuIgmpLeaveForwardingRequest)parent).Onu;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            return ((SetOnuIgmpLeaveForwardingResponse)parent).Onu;
          }
	      throw new ArgumentException("parent was not of correct type for this field");
		}
	
		public override void SetValue(object parent, MacAddress value)
	    {
	      if (parent == null)
		  {
		    throw new ArgumentNullException("parent");  
		  }
          // Assignment goes through each class's Onu setter, which throws ArgumentNullException
          // when value is null.
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            ((GetOnuIgmpLeaveForwardingRequest)parent).Onu = value;
			return;
          }
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            ((GetOnuIgmpLeaveForwardingResponse)parent).Onu = value;
			return;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            ((SetOnuIgmpLeaveForwardingRequest)parent).Onu = value;
			return;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            ((SetOnuIgmpLeaveForwardingResponse)parent).Onu = value;
			return;
          }
	      throw new ArgumentException("parent was not of correct type for this field");
	    }
	  }
	  
	  /// <summary>
	  /// Only GetOnuIgmpLeaveForwardingResponse and SetOnuIgmpLeaveForwardingRequest carry
	  /// Forwarding. The Get request and Set response therefore reach the ArgumentException.
	  /// </summary>
	  private class ForwardingResponseFieldDescriptor : FieldDescriptor<OnuIgmpUnknownLeaveForwarding>
	  {
	    public override string ShortName
	    {
	      get { return "Forwarding"; }    
	    }
	    
	    public override string LongName
	    {
	      get { return "Forwarding"; }    
	    }
	    
	    public override string Description
	    {
	      get { return "IGMP unknown leave forwarding behavior"; }    
	    }
	    
	    public override OnuIgmpUnknownLeaveForwarding GetValue(object parent)
	    {
	      if (parent == null)
		  {
		    throw new ArgumentNullException("parent");  
		  }
	      
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            return ((GetOnuIgmpLeaveForwardingResponse)parent).Forwarding;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            return ((SetOnuIgmpLeaveForwardingRequest)parent).Forwarding;
          }
	      throw new ArgumentException("parent was not of correct type for this field");
		}
	
		public override void SetValue(object parent, OnuIgmpUnknownLeaveForwarding value)
	    {
	      if (parent == null)
		  {
		    throw new ArgumentNullException("parent");  
		  }
          // The Forwarding setters accept any enum value, including ones outside its named
          // members.
          if (parent != null && typeof(GetOnuIgmpLeaveForwardingResponse).IsAssignableFrom(parent.GetType()))
          {
            ((GetOnuIgmpLeaveForwardingResponse)parent).Forwarding = value;
			return;
          }
          if (parent != null && typeof(SetOnuIgmpLeaveForwardingRequest).IsAssignableFrom(parent.GetType()))
          {
            ((SetOnuIgmpLeaveForwardingRequest)parent).Forwarding = value;
			return;
          }
	      throw new ArgumentException("parent was not of correct type for this field");
	    }
	  }
	
	  /// <summary>
	  /// Onu alone identifies the target. The SendResult classes compare this same field between
	  /// request and reply.
	  /// </summary>
	  public override IEnumerable<IFieldDescriptor> GetIDFields()
	  {
		return new IFieldDescriptor[]
		{
		  new OnuIDFieldDescriptor ()
		};
	  }
	  
	  /// <summary>
	  /// The Get request carries only Onu, while the response adds Forwarding, as GetResponseFields
	  /// shows.
	  /// </summary>
	  public override IEnumerable<IFieldDescriptor> GetRequestFields()
	  {
		return new IFieldDescriptor[]
		{
		  new OnuIDFieldDescriptor()
		};
	  }
	  
	  public override IEnumerable<IFieldDescriptor> GetResponseFields()
	  {
		return new IFieldDescriptor[]
		{
		  new OnuIDFieldDescriptor(),
		  new ForwardingResponseFieldDescriptor()
		};
	  }
	}
}
