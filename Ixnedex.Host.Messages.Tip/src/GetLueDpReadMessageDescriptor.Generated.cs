/*
 * Describes the LUE data port read message, ID 332, to the message framework and exposes each of
 * its fields through a nested descriptor object. GetAllFields, GetIDFields, GetRequestFields and
 * GetResponseFields each build fresh descriptor instances. The four ID fields Table, Ram,
 * IndexStart and IndexEnd belong to both request and response, while Results belongs to the
 * response only. Each nested descriptor reads or writes its field on an object passed as parent,
 * picking GetLueDpReadRequest or GetLueDpReadResponse by a runtime type check. The ID fields are
 * the same four that GetLueDpReadRequest.SendResult compares after a successful send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// GetLueDpReadMessageDescriptor
  /// </summary>
  internal sealed class GetLueDpReadDescriptor : MessageDescriptor
  {
    public GetLueDpReadDescriptor()
    {

    }

    public override Type RequestType
    {
      get { return typeof(GetLueDpReadRequest); }
    }

    public override Type ResponseType
    {
      get { return typeof(GetLueDpReadResponse); }
    }

    public override ushort MessageID
    {
      // Must stay equal to IMessagePart.MessageID on GetLueDpReadRequest and GetLueDpReadResponse,
      // which both return 332.
      get { return 332; }
    }

    public override string ShortName
    {
      get { return "GetLueDpRead"; }
    }

    public override string LongName
    {
      get { return "Get Lue Dp Read"; }
    }

    public override string Description
    {
      get { return "Read from an LUE data port"; }
    }

    public override ICategory Category
    {
      get { return Categories.Developer; }
    }

    public override MessageOptions Options
    {
      // Goes with GetIDFields below: GetLueDpReadRequest.SendResult throws
      // IDFieldMismatchException when a successful response carries a Table, Ram, IndexStart or
      // IndexEnd different from the request's.
      get { return MessageOptions.IDFieldsMatch; }
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]
        {
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
        };
      }
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Lists the fields in wire order: Table, Ram, IndexStart and IndexEnd as both Pack methods
      // write them, then Results, which follows them only in the response.
      return new IFieldDescriptor[]
      {
        new TableIDFieldDescriptor(),
        new RamIDFieldDescriptor(),
        new IndexStartIDFieldDescriptor(),
        new IndexEndIDFieldDescriptor(),
        new ResultsResponseFieldDescriptor(),
      };
    }
    /// <summary>
    /// These fields uniquely identify a message
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      // Results is left out because only the four echoed fields tie a response to the request it
      // answers.
      return new IFieldDescriptor[]
      {
        new TableIDFieldDescriptor(),
        new RamIDFieldDescriptor(),
        new IndexStartIDFieldDescriptor(),
        new IndexEndIDFieldDescriptor(),
      };
    }
    /// <summary>
    /// These fields are sent in the request
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      // Matches what GetLueDpReadRequest.Pack writes, 1 + 1 + 2 + 2 = 6 bytes in all.
      return new IFieldDescriptor[]
      {
        new TableIDFieldDescriptor(),
        new RamIDFieldDescriptor(),
        new IndexStartIDFieldDescriptor(),
        new IndexEndIDFieldDescriptor(),
      };
    }
    /// <summary>
    /// These fields are received in the response
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      // Same list as GetAllFields, since the response repeats the request's four fields and then
      // carries Results.
      return new IFieldDescriptor[]
      {
        new TableIDFieldDescriptor(),
        new RamIDFieldDescriptor(),
        new IndexStartIDFieldDescriptor(),
        new IndexEndIDFieldDescriptor(),
        new ResultsResponseFieldDescriptor(),
      };
    }
    /// <summary>
    /// Table Field Descriptor
    /// </summary>
    private class TableIDFieldDescriptor : FieldDescriptor<LueDataPortTableSel>
    {
      public override string ShortName
      {
        get { return "Table"; }
      }
      public override string LongName
      {
        get { return "Table"; }
      }
      public override string Description
      {
        get { return "LUE table to read from"; }
      }
      /// <summary>
      /// Returns Table from a request or a response. A null parent throws ArgumentNullException,
      /// and any other type throws ArgumentException. Both message classes are sealed, so
      /// IsAssignableFrom here works as an exact type match.
      /// </summary>
      public override LueDataPortTableSel GetValue(object parent)
      {
        // Rejecting null here first means the parent != null tests in the branches below always
        // hold by the time they run.
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadRequest)parent).Table;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadResponse)parent).Table;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// Mirrors GetValue: writes Table on whichever message type parent is, with the same
      /// exceptions for a null or foreign parent.
      /// </summary>
      public override void SetValue(object parent,LueDataPortTableSel value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadRequest)parent).Table = value;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadResponse)parent).Table = value;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Ram Field Descriptor
    /// </summary>
    private class RamIDFieldDescriptor : FieldDescriptor<LueRamNum>
    {
      public override string ShortName
      {
        get { return "Ram"; }
      }
      public override string LongName
      {
        get { return "Ram"; }
      }
      public override string Description
      {
        get { return "LUE RAM to read from"; }
      }
      /// <summary>
      /// Same dispatch as the Table descriptor, reading the Ram field instead.
      /// </summary>
      public override LueRamNum GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadRequest)parent).Ram;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadResponse)parent).Ram;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent,LueRamNum value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        // A request takes the value first; a response is tried only when parent is not a request.
        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadRequest)parent).Ram = value;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadResponse)parent).Ram = value;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// IndexStart Field Descriptor
    /// </summary>
    private class IndexStartIDFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get { return "IndexStart"; }
      }
      public override string LongName
      {
        get { return "Index Start"; }
      }
      public override string Description
      {
        get { return "Starting index for read"; }
      }
      /// <summary>
      /// IndexStart is a ushort, so it ranges from 0 to 65535 and is packed as two bytes on both
      /// message types.
      /// </summary>
      public override ushort GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadRequest)parent).IndexStart;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadResponse)parent).IndexStart;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent,ushort value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadRequest)parent).IndexStart = value;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadResponse)parent).IndexStart = value;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// IndexEnd Field Descriptor
    /// </summary>
    private class IndexEndIDFieldDescriptor : FieldDescriptor<ushort>
    {
      public override string ShortName
      {
        get { return "IndexEnd"; }
      }
      public override string LongName
      {
        get { return "Index End"; }
      }
      public override string Description
      {
        get { return "Endind index for read"; }
      }
      /// <summary>
      /// Neither this descriptor nor the two message classes compare IndexEnd with IndexStart, so
      /// any pair of ushort values is stored as given.
      /// </summary>
      public override ushort GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadRequest)parent).IndexEnd;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadResponse)parent).IndexEnd;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// Stores IndexEnd on either message type; on the wire it comes right after IndexStart as two
      /// bytes.
      /// </summary>
      public override void SetValue(object parent,ushort value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadRequest).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadRequest)parent).IndexEnd = value;
        }
        else if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadResponse)parent).IndexEnd = value;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Results Field Descriptor
    /// </summary>
    private class ResultsResponseFieldDescriptor : FieldDescriptor<BoundedList<DpReadResult>>
    {
      public override string ShortName
      {
        get { return "Results"; }
      }
      public override string LongName
      {
        get { return "Results"; }
      }
      public override string Description
      {
        get { return "Results data from the LUE"; }
      }
      /// <summary>
      /// Supplies list metadata for Results, passing null for all four arguments of
      /// ListFieldInfo&lt;DpReadResult&gt;.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<DpReadResult>(null, null, null, null);
      }
      /// <summary>
      /// Only GetLueDpReadResponse has Results, so a request passed as parent falls through to the
      /// ArgumentException rather than being read.
      /// </summary>
      public override BoundedList<DpReadResult> GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          return ((GetLueDpReadResponse)parent).Results;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// Assigns through the GetLueDpReadResponse.Results setter, which also throws
      /// ArgumentNullException for a null list and ArgumentException when MinimumEntries or
      /// MaximumEntries differ from the current list's.
      /// </summary>
      public override void SetValue(object parent,BoundedList<DpReadResult> value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetLueDpReadResponse).IsAssignableFrom(parent.GetType()))
        {
          ((GetLueDpReadResponse)parent).Results = value;
        }
        else 
          throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
