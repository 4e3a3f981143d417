/*
 * Describes message 450, the OLT I2C read/write exchange, to the message framework, pairing the
 * ReadWriteOltI2cRequest and ReadWriteOltI2cResponse types with that ID, the names and the
 * OltLowLevel category. The field lists built here let generic code find the Bus, Speed and
 * action-set list of each message by name and read or write them through typed descriptors. The
 * descriptors hold no state of their own. GetValue and SetValue go straight to the matching
 * property of the parent message passed in, so that property's rules, such as change notification,
 * still apply. No converters to other message types are offered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class ReadWriteOltI2cDescriptor : MessageDescriptor
  {

    /// <summary>
    /// The base constructor receives the request type, the response type, message ID 450 (the same
    /// value both message classes return as their MessageID), an internal name, a display name, a
    /// description and a category.
    /// </summary>
    public ReadWriteOltI2cDescriptor()
      : base(typeof(ReadWriteOltI2cRequest), typeof(ReadWriteOltI2cResponse), 450, "ReadWriteOltI2c", "Read/Write OLT I2C", "Manages read/write requests to the OLT I2C bus", Categories.OltLowLevel)
    {
    }

    #region Response Converters
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // An empty array, so enumerating request converters yields zero items rather than null.
        return new IMessageConverter[]{

      }

           ;
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        // Also empty, so the response cannot be converted into any other message type either.
        return new IMessageConverter[]{

      };
      }
    }

    #endregion

    #region Field Descriptors

    /// <summary>
    /// Request descriptors come first, then response descriptors. Bus and Speed each appear twice,
    /// and the two copies differ only in the parent type they bind to. Each call builds new
    /// descriptor instances.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]{
          new ReadWriteOltI2c_Request_BusFieldDescriptor(),
          new ReadWriteOltI2c_Request_SpeedFieldDescriptor(),
          new ReadWriteOltI2c_Request_RequestActionSetsFieldDescriptor(),
          new ReadWriteOltI2c_Response_BusFieldDescriptor(),
          new ReadWriteOltI2c_Response_SpeedFieldDescriptor(),
          new ReadWriteOltI2c_Response_ResponseActionSetsFieldDescriptor()
      };
    }

    /// <summary>
    /// The same three request descriptors as the first half of GetAllFields, in the same order.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]{
          new ReadWriteOltI2c_Request_BusFieldDescriptor(),
          new ReadWriteOltI2c_Request_SpeedFieldDescriptor(),
          new ReadWriteOltI2c_Request_RequestActionSetsFieldDescriptor()
      };
    }

    /// <summary>
    /// The same three response descriptors as the second half of GetAllFields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]{
          new ReadWriteOltI2c_Response_BusFieldDescriptor(),
          new ReadWriteOltI2c_Response_SpeedFieldDescriptor(),
          new ReadWriteOltI2c_Response_ResponseActionSetsFieldDescriptor()
      };
    }
    #endregion

  }
  #region Field Descriptors

  internal class ReadWriteOltI2c_Request_BusFieldDescriptor : FieldDescriptor<byte, ReadWriteOltI2cRequest>
  {
    public ReadWriteOltI2c_Request_BusFieldDescriptor()
      : base("Bus", "Bus", "Which I2C bus to use")
    {
    }

    public override byte GetValue(ReadWriteOltI2cRequest parent)
    {
      return parent.Bus;
    }

    /// <summary>
    /// Assigning through the Bus property raises a property change only when the value actually
    /// differs.
    /// </summary>
    public override void SetValue(ReadWriteOltI2cRequest parent, byte value)
    {
      parent.Bus = value;
    }
  }

  internal class ReadWriteOltI2c_Request_SpeedFieldDescriptor : FieldDescriptor<byte, ReadWriteOltI2cRequest>
  {
    public ReadWriteOltI2c_Request_SpeedFieldDescriptor()
      : base("Speed", "Speed", "I2C operating speed in kHz")
    {
    }

    public override byte GetValue(ReadWriteOltI2cRequest parent)
    {
      return parent.Speed;
    }

    public override void SetValue(ReadWriteOltI2cRequest parent, byte value)
    {
      parent.Speed = value;
    }
  }

  /// <summary>
  /// Binds the request's action-set list, whose BoundedList type carries its own minimum and
  /// maximum entry counts.
  /// </summary>
  internal class ReadWriteOltI2c_Request_RequestActionSetsFieldDescriptor : FieldDescriptor<BoundedList<OltI2CActionSetBaseRequest>, ReadWriteOltI2cRequest>
  {
    public ReadWriteOltI2c_Request_RequestActionSetsFieldDescriptor()
      : base("RequestActionSets", "Action Sets", "I2C actions to perform")
    {
    }

    /// <summary>
    /// Reports list metadata typed on OltI2CActionSetBaseRequest, the element type of the bound
    /// list.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<OltI2CActionSetBaseRequest>();
    }

    public override BoundedList<OltI2CActionSetBaseRequest> GetValue(ReadWriteOltI2cRequest parent)
    {
      return parent.RequestActionSets;
    }

    /// <summary>
    /// Replaces the whole list through the property. Passing the same instance does nothing. A null
    /// value throws ArgumentNullException, and a list whose MinimumEntries or MaximumEntries differ
    /// from the current list's throws ArgumentException.
    /// </summary>
    public override void SetValue(ReadWriteOltI2cRequest parent, BoundedList<OltI2CActionSetBaseRequest> value)
    {
      parent.RequestActionSets = value;
    }
  }


  internal class ReadWriteOltI2c_Response_BusFieldDescriptor : FieldDescriptor<byte, ReadWriteOltI2cResponse>
  {
    public ReadWriteOltI2c_Response_BusFieldDescriptor()
      : base("Bus", "Bus", "Which I2C bus to use")
    {
    }

    public override byte GetValue(ReadWriteOltI2cResponse parent)
    {
      return parent.Bus;
    }

    public override void SetValue(ReadWriteOltI2cResponse parent, byte value)
    {
      parent.Bus = value;
    }
  }

  internal class ReadWriteOltI2c_Response_SpeedFieldDescriptor : FieldDescriptor<byte, ReadWriteOltI2cResponse>
  {
    public ReadWriteOltI2c_Response_SpeedFieldDescriptor()
      : base("Speed", "Speed", "I2C operating speed in kHz")
    {
    }

    public override byte GetValue(ReadWriteOltI2cResponse parent)
    {
      return parent.Speed;
    }

    public override void SetValue(ReadWriteOltI2cResponse parent, byte value)
    {
      parent.Speed = value;
    }
  }

  internal class ReadWriteOltI2c_Response_ResponseActionSetsFieldDescriptor : FieldDescriptor<BoundedList<OltI2CActionSetBaseResponse>, ReadWriteOltI2cResponse>
  {
    public ReadWriteOltI2c_Response_ResponseActionSetsFieldDescriptor()
      : base("ResponseActionSets", "Action Sets", "I2C actions to perform")
    {
    }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<OltI2CActionSetBaseResponse>();
    }

    public override BoundedList<OltI2CActionSetBaseResponse> GetValue(ReadWriteOltI2cResponse parent)
    {
      return parent.ResponseActionSets;
    }

    /// <summary>
    /// Follows the same replacement rules as the request list: same instance ignored, null
    /// rejected, bounds must match.
    /// </summary>
    public override void SetValue(ReadWriteOltI2cResponse parent, BoundedList<OltI2CActionSetBaseResponse> value)
    {
      parent.ResponseActionSets = value;
    }
  }
  #endregion
}
