/*
 * Describes the delete-destination-static-entry message to the message framework: its request and
 * response types, message ID 468, its names and description, and its category. It also supplies
 * converters that turn a delete request or response into the matching add message, ID 467, by
 * delegating to ToAddRequest and ToAddResponse on the message classes. The field lists reuse the
 * add message's field descriptors, since the delete classes derive from the add base classes and
 * share their layout. DestID is the only ID field and the only response field, while Mac appears
 * only among the request fields.
 */
namespace Ixnedex.Host.Messages.Tip
{
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

class DeleteDestinationStaticEntryDescriptor : MessageDescriptor
{
  public DeleteDestinationStaticEntryDescriptor() : base (
	typeof(DeleteDestinationStaticEntryRequest),
	typeof(DeleteDestinationStaticEntryResponse), 
	(UInt16)468,
	"DeleteDestinationStaticEntry",
	"Delete Destination Static Entry",
	"Add/delete static entries per destination",
	Categories.Classification)
  {}

  /// <summary>
  /// Each read builds a new array and a new converter, so callers never share converter instances.
  /// </summary>
  public override IEnumerable<IMessageConverter> RequestConverters
  {
	get
	  {
		return new IMessageConverter[] 
		{
		  new MessageConverter<DeleteDestinationStaticEntryRequest, AddDestinationStaticEntryRequest>
			("Add Destination Static Entry Request",(UInt16)467,
			  new MessagePartConverter<DeleteDestinationStaticEntryRequest, AddDestinationStaticEntryRequest>(ToAddRequest)		),
		  
		};
	  } 
  }

  public override IEnumerable<IMessageConverter> ResponseConverters
  {
	get
	  {
		return new IMessageConverter[] 
		{
		  new MessageConverter<DeleteDestinationStaticEntryResponse, AddDestinationStaticEntryResponse>
			("Add Destination Static Entry Response",(UInt16)467,
			  new MessagePartConverter<DeleteDestinationStaticEntryResponse, AddDestinationStaticEntryResponse>(ToAddResponse)		),
		  
		};
	  } 
  }

  /// <summary>
  /// Adapts the instance method on the request into the static conversion passed to
  /// MessagePartConverter above; the copying itself happens in the request class.
  /// </summary>
  private static AddDestinationStaticEntryRequest ToAddRequest(DeleteDestinationStaticEntryRequest source)
  {
	return source.ToAddRequest();
  }
  private static AddDestinationStaticEntryResponse ToAddResponse(DeleteDestinationStaticEntryResponse source)
  {
	return source.ToAddResponse();
  }
  public override IEnumerable<IFieldDescriptor> GetAllFields()
  {
	   return new IFieldDescriptor[]
	   {
			new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
			new AddDestinationStaticEntry_Request_MacFieldDescriptor()
	   };
  }
  /// <summary>
  /// DestID is the identifying field, and the request's SendResult checks that the response echoes
  /// it.
  /// </summary>
  public override IEnumerable<IFieldDescriptor> GetIDFields()
  {
	   return new IFieldDescriptor[]
	   {
			new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor()
	   };
  }
  public override IEnumerable<IFieldDescriptor> GetRequestFields()
  {
	   return new IFieldDescriptor[]
	   {
			new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
			new AddDestinationStaticEntry_Request_MacFieldDescriptor()
	   };
  }
  public override IEnumerable<IFieldDescriptor> GetResponseFields()
  {
	   return new IFieldDescriptor[]
	   {
			new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor()
	   };
  }
}
}
