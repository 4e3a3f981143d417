/*
 * Gives the framework typed get and set access to the DeleteVlanTag message fields by forwarding
 * to the message properties. The Link descriptor is declared over both DeleteVlanTagRequest and
 * DeleteVlanTagResponse, so it overrides a getter and setter pair for each. NetworkVlan exists
 * only on the request.
 */
using System.Diagnostics.Contracts;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Deletes a previously set VLAN tag, if none exists OLT returns error.
  /// 
  /// </summary>
  internal class DeleteVlanTag_IDField_LinkFieldDescriptor
      : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.LogLink, DeleteVlanTagRequest, DeleteVlanTagResponse>
  {
    /// <summary>
    /// Base arguments are the field name, a display name and a description.
    /// </summary>
    public DeleteVlanTag_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to set VLAN tag for")
    {
    }

    public override Ixnedex.Host.Messages.Version1.Structures.LogLink GetValue(DeleteVlanTagRequest parent)
    {
      return parent.Link;
    }

    /// <summary>
    /// Goes through the Link property setter. That setter returns early for the same reference,
    /// throws ArgumentNullException for null, and otherwise raises PropertyChanged.
    /// </summary>
    public override void SetValue(DeleteVlanTagRequest parent, Ixnedex.Host.Messages.Version1.Structures.LogLink value)
    {
      parent.Link = value;
    }

    public override Ixnedex.Host.Messages.Version1.Structures.LogLink GetValue(DeleteVlanTagResponse parent)
    {
      return parent.Link;
    }

    public override void SetValue(DeleteVlanTagResponse parent, Ixnedex.Host.Messages.Version1.Structures.LogLink value)
    {
      parent.Link = value;
    }
  }

  /// <summary>
  /// Deletes a previously set VLAN tag, if none exists OLT returns error.
  /// 
  /// </summary>
  internal class DeleteVlanTag_Request_NetworkVlanFieldDescriptor
      : FieldDescriptor<Utilities.VlanTag, DeleteVlanTagRequest>
  {
    /// <summary>
    /// Typed over the request only, matching its listing in GetRequestFields and its absence from
    /// GetResponseFields.
    /// </summary>
    public DeleteVlanTag_Request_NetworkVlanFieldDescriptor()
            : base("NetworkVlan", "Network Vlan", "Tag to delete")
    {
    }

    public override Utilities.VlanTag GetValue(DeleteVlanTagRequest parent)
    {
      return parent.NetworkVlan;
    }

    /// <summary>
    /// Goes through the NetworkVlan setter, which returns when the value compares equal and
    /// otherwise throws ArgumentNullException for null.
    /// </summary>
    public override void SetValue(DeleteVlanTagRequest parent, Utilities.VlanTag value)
    {
      parent.NetworkVlan = value;
    }
  }
}
