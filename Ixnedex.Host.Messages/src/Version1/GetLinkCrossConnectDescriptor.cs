/*
 * Describes message 63, pairing GetLinkCrossConnectRequest with GetLinkCrossConnectResponse under
 * the Classification category. The request reuses the Add response layout, which holds only
 * TargetLink. The response reuses the Add request layout, which holds TargetLink plus an optional
 * CrossConnected, so the field descriptors are the AddLinkCrossConnect ones. Converters let a
 * query or its reply be turned into Add (28) or Delete (29) messages.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Descriptor instance for the GetLinkCrossConnect message
  /// </summary>
  internal class GetLinkCrossConnectDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Initializing constructor
    /// </summary>
    public GetLinkCrossConnectDescriptor()
      : base(
      typeof(GetLinkCrossConnectRequest),
      typeof(GetLinkCrossConnectResponse),
      (ushort)63, 
      "GetLinkCrossConnect", 
      "Get Link Cross Connect", 
      "Add delete cross connect",
      Categories.Classification)
    {
    }

    /// <summary>
    /// Return all declared converters for this request type
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      // A request holds only TargetLink, so both the Add and the Delete response built from it
      // receive a clone of that link and nothing else.
      get { return(new IMessageConverter[] {
              
      new MessageConverter<GetLinkCrossConnectRequest, AddLinkCrossConnectResponse>(
      "Add Link Cross Connect Response", (ushort)28,
          new MessagePartConverter<GetLinkCrossConnectRequest, AddLinkCrossConnectResponse>(ToAddResponse)),
              
      new MessageConverter<GetLinkCrossConnectRequest, DeleteLinkCrossConnectResponse>(
      "Delete Link Cross Connect Response", (ushort)29,
          new MessagePartConverter<GetLinkCrossConnectRequest, DeleteLinkCrossConnectResponse>(ToDeleteResponse))
              }); 
      }
    }

    /// <summary>
    /// Return all declared converters for this response type
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      // From a response, the new Add or Delete request gets clones of TargetLink and
      // CrossConnected. HasCrossConnected is not copied, so the new request keeps the default its
      // own type gives.
      get { return(new IMessageConverter[] {
              
      new MessageConverter<GetLinkCrossConnectResponse, AddLinkCrossConnectRequest>(
      "Add Link Cross Connect Request", (ushort)28,
          new MessagePartConverter<GetLinkCrossConnectResponse, AddLinkCrossConnectRequest>(ToAddRequest)),
              
      new MessageConverter<GetLinkCrossConnectResponse, DeleteLinkCrossConnectRequest>(
      "Delete Link Cross Connect Request", (ushort)29,
          new MessagePartConverter<GetLinkCrossConnectResponse, DeleteLinkCrossConnectRequest>(ToDeleteRequest))
              }); 
      }
    }

    /// <summary>
    /// These four static adapters wrap the instance conversion methods so they can be passed as
    /// MessagePartConverter delegates.
    /// </summary>
    private static AddLinkCrossConnectResponse ToAddResponse(GetLinkCrossConnectRequest source)
    {
      return(source.ToAddResponse());
    }
    
    private static DeleteLinkCrossConnectResponse ToDeleteResponse(GetLinkCrossConnectRequest source)
    {
      return(source.ToDeleteResponse());
    }
    
    private static AddLinkCrossConnectRequest ToAddRequest(GetLinkCrossConnectResponse source)
    {
      return(source.ToAddRequest());
    }
    
    private static DeleteLinkCrossConnectRequest ToDeleteRequest(GetLinkCrossConnectResponse source)
    {
      return(source.ToDeleteRequest());
    }


    /// <summary>
    /// Return all field descriptors
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return(new IFieldDescriptor[]  {
    
    new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
    new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(),  });
    }

    /// <summary>
    /// Return all fields that serve as IDs
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // TargetLink is the only ID field. GetLinkCrossConnectRequest.SendResult throws
      // IDFieldMismatchException when a successful reply carries a different TargetLink than the
      // one sent.
      return(new IFieldDescriptor[]  {
    
    new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), });
    }

    /// <summary>
    /// Return all fields in the request message
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      // Only TargetLink is sent downstream.
      return(new IFieldDescriptor[]  {
    
    new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),  });
    }

    /// <summary>
    /// Return all fields in the response message
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // CrossConnected is optional here: Unpack reads it only when at least 10 bytes remain after
      // the 10-byte TargetLink. A reply is therefore 10 or 20 bytes long, and HasCrossConnected
      // records which.
      return(new IFieldDescriptor[]  {
    
    new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(), 
    new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(),  });
    }
  }
}
