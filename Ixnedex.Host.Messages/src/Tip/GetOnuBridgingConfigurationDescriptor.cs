/*
 * Describes the GetOnuBridgingConfiguration message to the message framework: its request and
 * response types, the number 313, a name, display name, description and category, plus field
 * descriptors that read and write each message field. The converters turn a Get request into a Set
 * response and a Get response into a Set request, each delegating to a conversion method on the
 * source message. The field lists draw on the same five descriptors: the ONU address is the only
 * ID field and the only request field, while the response and full lists hold all five. Each field
 * descriptor is a thin getter and setter pair over one property of the request or response base
 * type.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOnuBridgingConfigurationDescriptor : MessageDescriptor
  {

    #region CODE BEHIND AREA
    #region Constructors
    public GetOnuBridgingConfigurationDescriptor() : base(typeof(Ixnedex.Host.Messages.Tip.GetOnuBridgingConfigurationRequest), typeof(Ixnedex.Host.Messages.Tip.GetOnuBridgingConfigurationResponse), 313, "GetOnuBridgingConfiguration", "Get ONU Bridging Configuration", "ONU bridging configuration", Categories.Classification)
    {
    }
    #endregion

    #region Request Converters
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // A new array and converter are built on every access; the converter's label and the
        // number 314 describe the Set response it produces.
        return new IMessageConverter[] {
          new MessageConverter<GetOnuBridgingConfigurationRequest, SetOnuBridgingConfigurationResponse>("Set ONU Bridging Configuration Response", 314, ToSetResponse)
        };
      }
    }
    #endregion

    #region Response Converters
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] {
          new MessageConverter<GetOnuBridgingConfigurationResponse, SetOnuBridgingConfigurationRequest>("Set ONU Bridging Configuration Request", 314, ToSetRequest)
        };
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Adapts the instance method to the delegate MessageConverter takes; the conversion itself
    /// lives in GetOnuBridgingConfigurationRequest.ToSetResponse.
    /// </summary>
    private static SetOnuBridgingConfigurationResponse ToSetResponse(GetOnuBridgingConfigurationRequest source)
    {
      return source.ToSetResponse();
    }
    /// <summary>
    /// Same adapter for the response side, delegating to
    /// GetOnuBridgingConfigurationResponse.ToSetRequest.
    /// </summary>
    private static SetOnuBridgingConfigurationRequest ToSetRequest(GetOnuBridgingConfigurationResponse source)
    {
      return source.ToSetRequest();
    }
    #endregion

    /// <summary>
    /// Order is ONU, AggLearnLim, FloodUnknownDa, AllowLocalSwitching, DownstreamBurstTolerance,
    /// identical to GetResponseFields, since the request adds no field beyond the ONU.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
      };
    }

    /// <summary>
    /// The ONU descriptor alone is the ID field; it is also the single entry GetRequestFields
    /// returns.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
      };
    }

    /// <summary>
    /// Same five descriptors in the same order as GetAllFields, with the ONU ID leading.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
        new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
      };
    }
    #endregion
  }

  #region IDField_Onu
  /// <summary>
  /// The ONU field exists on both the request base and the response base, so this descriptor takes
  /// both parent types and supplies a getter and setter overload for each.
  /// </summary>
  internal class GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuBridgingConfigurationRequestBase, GetOnuBridgingConfigurationResponseBase>
  {
    public GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
      : base("Onu", "ONU", "ONU to manage")
    {
    }

    public override MacAddress GetValue(GetOnuBridgingConfigurationRequestBase parent)
    {
      return parent.Onu;
    }

    public override void SetValue(GetOnuBridgingConfigurationRequestBase parent, MacAddress value)
    {
      parent.Onu = value;
    }

    public override MacAddress GetValue(GetOnuBridgingConfigurationResponseBase parent)
    {
      return parent.Onu;
    }

    public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, MacAddress value)
    {
      parent.Onu = value;
    }
  }
  #endregion

  #region AggLearnLim
  /// <summary>
  /// Response-only field, so only the response base type is given; the value is a UInt16, ranging 0
  /// to 65535.
  /// </summary>
  internal class GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor : FieldDescriptor<System.UInt16, GetOnuBridgingConfigurationResponseBase>
  {
    public GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor()
      : base("AggLearnLim", "Agg Learn Lim", "Aggregate ONU learn limit")
    {
    }

    public override System.UInt16 GetValue(GetOnuBridgingConfigurationResponseBase parent)
    {
      return parent.AggLearnLim;
    }

    public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, System.UInt16 value)
    {
      parent.AggLearnLim = value;
    }
  }
  #endregion

  #region FloodUnknownDa
  /// <summary>
  /// This and the two Boolean descriptors below follow one pattern, passing a single response
  /// property through with no conversion.
  /// </summary>
  internal class GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor : FieldDescriptor<System.Boolean, GetOnuBridgingConfigurationResponseBase>
  {
    public GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor()
      : base("FloodUnknownDa", "Flood Unknown Da", "Flood unknown DA")
    {
    }

    public override System.Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent)
    {
      return parent.FloodUnknownDa;
    }

    public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, System.Boolean value)
    {
      parent.FloodUnknownDa = value;
    }
  }
  #endregion

  #region AllowLocalSwitching
  internal class GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor : FieldDescriptor<System.Boolean, GetOnuBridgingConfigurationResponseBase>
  {
    public GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor()
      : base("AllowLocalSwitching", "Allow Local Switching", "Allow local switching")
    {
    }

    public override System.Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent)
    {
      return parent.AllowLocalSwitching;
    }

    public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, System.Boolean value)
    {
      parent.AllowLocalSwitching = value;
    }
  }
  #endregion

  #region DownstreamBurstTolerance
  internal class GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor : FieldDescriptor<System.Boolean, GetOnuBridgingConfigurationResponseBase>
  {
    public GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
      : base("DownstreamBurstTolerance", "Downstream Burst Tolerance", "Enable downstream burst tolerance")
    {
    }

    public override System.Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent)
    {
      return parent.DownstreamBurstTolerance;
    }

    public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, System.Boolean value)
    {
      parent.DownstreamBurstTolerance = value;
    }
  }
  #endregion
}
