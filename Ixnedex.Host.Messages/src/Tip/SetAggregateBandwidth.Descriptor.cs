/*
 * Registers the metadata for message 371 (category SlaControl) along with converters to message
 * 370. The request converter turns a set request into a get response carrying the same port and
 * parameters. The response converter turns a set response into a get request for the same port.
 * Both converters go through static helpers that call the message's own conversion method. The
 * field lists reuse the GetAggregateBandwidth descriptors: Port is the ID field and Param is sent
 * with the request.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  internal class SetAggregateBandwidthDescriptor : MessageDescriptor
  {
    public SetAggregateBandwidthDescriptor()
      : base(typeof(SetAggregateBandwidthRequest), typeof(SetAggregateBandwidthResponse), (ushort)371, "SetAggregateBandwidth", "Set Aggregate Bandwidth", "Manage egress aggregate bandwidth limit on an OLT port", Categories.SlaControl)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Each call builds a new converter array with a single entry targeting message 370.
        return new IMessageConverter[]
          {
            new MessageConverter<SetAggregateBandwidthRequest, GetAggregateBandwidthResponse>("Get Aggregate Bandwidth Response", (ushort)370,
              new MessagePartConverter<SetAggregateBandwidthRequest, GetAggregateBandwidthResponse>(ToGetResponse))
          };
      }
    }
    
    /// <summary>
    /// Only forwards to the request's own method, so a null source throws NullReferenceException.
    /// </summary>
    private static GetAggregateBandwidthResponse ToGetResponse(SetAggregateBandwidthRequest source)
    {
      return source.ToGetResponse();
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
          {
            new MessageConverter<SetAggregateBandwidthResponse, GetAggregateBandwidthRequest>("Get Aggregate Bandwidth Request", (ushort)370,
              new MessagePartConverter<SetAggregateBandwidthResponse, GetAggregateBandwidthRequest>(ToGetRequest))
          };
      }
    }
    
    private static GetAggregateBandwidthRequest ToGetRequest(SetAggregateBandwidthResponse source)
    {
      return source.ToGetRequest();
    }


    /// <summary>
    /// The GetAggregateBandwidth descriptors fit here because the set request derives from
    /// GetAggregateBandwidthResponseBase and the set response derives from
    /// GetAggregateBandwidthRequestBase.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
        {
          new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
          new GetAggregateBandwidth_Response_ParamFieldDescriptor()
        };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
        {
          new GetAggregateBandwidth_IDField_PortFieldDescriptor()
        };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
        {
          new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
          new GetAggregateBandwidth_Response_ParamFieldDescriptor()
        };
    }

    /// <summary>
    /// The response lists only Port because SetAggregateBandwidthResponse adds no fields to its
    /// base.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
        {
          new GetAggregateBandwidth_IDField_PortFieldDescriptor()
        };
    }

    
  }
}
