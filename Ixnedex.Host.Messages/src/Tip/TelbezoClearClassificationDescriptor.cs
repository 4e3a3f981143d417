using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>Clear ONU classification</summary>
  internal class TelbezoClearClassificationDescriptor : MessageDescriptor
  {
    /// <summary>
    /// 0x136 must match the MessageID that both the request and the response return.
    /// </summary>
    public TelbezoClearClassificationDescriptor() : base(
      typeof(TelbezoClearClassificationRequest),
      typeof(TelbezoClearClassificationResponse),
      0x136,
      "TelbezoClearClassification",
      "TELBEZO Clear Classification",
      "Clear ONU classification",
      Categories.Telbezo)
    { }

    /// <summary>Gets a enumeration of converters for a request of this type</summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // No converters are registered, so the request passes on unchanged.
        return new IMessageConverter[] { };
      }
    }

    /// <summary>Gets a enumeration of converters for a response of this type</summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] { };
      }
    }

    /// <summary>Returns all the fields</summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        // TargetPort
        new TelbezoClearClassification_IDField_TargetPortFieldDescriptor()
      };
    }

    /// <summary>Returns all the unique ID fields</summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // TargetPort is the ID field, and SendResult checks it between the request and the response.
      return new IFieldDescriptor[] {
        // TargetPort
        new TelbezoClearClassification_IDField_TargetPortFieldDescriptor()
      };
    }

    /// <summary>Returns all the fields in the request</summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        // TargetPort
        new TelbezoClearClassification_IDField_TargetPortFieldDescriptor()
      };
    }

    /// <summary>Returns all the fields in the response</summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // The response carries the same single field as the request, with no extra data.
      return new IFieldDescriptor[] {
        // TargetPort
        new TelbezoClearClassification_IDField_TargetPortFieldDescriptor()
      };
    }

  }

  /// <summary>Target ONU port</summary>
  /// <remarks>Generated descriptor for TargetPort</remarks>
  internal class TelbezoClearClassification_IDField_TargetPortFieldDescriptor: FieldDescriptor<Structures.TelbezoOnuPortLabelBase, TelbezoClearClassificationRequest, TelbezoClearClassificationResponse>
  {
    /// <summary>Target ONU port</summary>
    public TelbezoClearClassification_IDField_TargetPortFieldDescriptor(): base(
      "TargetPort",
      "Target Port",
      "Target ONU port"
      ){ }

    /// <summary>Gets the value for the field for the request</summary>
    public override Structures.TelbezoOnuPortLabelBase GetValue(TelbezoClearClassificationRequest parent)
    {
      return parent.TargetPort;
    }

    /// <summary>Sets the value for the field for the request</summary>
    public override void SetValue(TelbezoClearClassificationRequest parent, Structures.TelbezoOnuPortLabelBase value)
    {
      // Goes through the property, so a null value throws ArgumentNullException.
      parent.TargetPort = value;
    }

    /// <summary>Gets the value for the field for the response</summary>
    public override Structures.TelbezoOnuPortLabelBase GetValue(TelbezoClearClassificationResponse parent)
    {
      return parent.TargetPort;
    }

    /// <summary>Sets the value for the field for the response</summary>
    public override void SetValue(TelbezoClearClassificationResponse parent, Structures.TelbezoOnuPortLabelBase value)
    {
      // A null value throws here as well.
      parent.TargetPort = value;
    }
  }
}
