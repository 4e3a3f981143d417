/*
 * Describes the DeleteVlanTag exchange to the message framework. It binds DeleteVlanTagRequest and
 * DeleteVlanTagResponse to message ID 0x2C, which is the same ID both classes report, and lists
 * the field descriptors that belong to each side. Link is the only ID field and appears in both
 * request and response. NetworkVlan travels only in the request.
 */
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Deletes a previously set VLAN tag, if none exists OLT returns error.
  /// 
  /// </summary>
  internal class DeleteVlanTagDescriptor : MessageDescriptor
  {
    /// <summary>
    /// Base arguments are the request type, the response type, the message ID, a name, a display
    /// name, a description and the category.
    /// </summary>
    public DeleteVlanTagDescriptor()
      : base(typeof(DeleteVlanTagRequest), typeof(DeleteVlanTagResponse), 0x2C, "DeleteVlanTag", "Delete VLAN Tag", "Delete VLAN tag for link", Categories.Classification)
    {
    }
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Neither direction uses converters, and each read returns a new empty array.
        return new IMessageConverter[] { };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] { };
      }
    }
    /// <summary>
    /// Each call builds new descriptor instances, so callers cannot rely on getting the same
    /// objects between calls.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] 
      {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
                new DeleteVlanTag_Request_NetworkVlanFieldDescriptor(),
      };
    }
    /// <summary>
    /// DeleteVlanTagRequest.SendResult throws IDFieldMismatchException when a successful reply
    /// carries a different Link.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] 
      {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
      };
    }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] 
      {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
                new DeleteVlanTag_Request_NetworkVlanFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] 
      {
                new DeleteVlanTag_IDField_LinkFieldDescriptor(),
      };
    }
  }
}
