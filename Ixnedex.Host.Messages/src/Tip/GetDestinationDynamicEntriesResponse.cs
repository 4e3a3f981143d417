/*
 * Models the reply that lists the MAC addresses learned for one destination ID, and describes that
 * reply to the message framework. The base class holds DestID and a bounded MAC list and raises
 * PropertyChanged only on real changes. It also defines the wire layout: a ushort ID, a ushort
 * count, then each address packed in turn. The response class adds message ID 470, deep cloning,
 * and conversion into delete or add requests that carry the same entries. The descriptor registers
 * the request and response types under 470, offers converters between the get, delete and add
 * messages, and lists field descriptors that read and write DestID, the derived count and the
 * list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Shared state and wire format for the response; the concrete response and the field descriptors
  /// both work against this base type.
  /// </summary>
  public class GetDestinationDynamicEntriesResponseBase
    : PackableNotifyBase,
      IEquatable<GetDestinationDynamicEntriesResponseBase>
  {

    #region Fields
    private ushort destID;
    /// <summary>
    /// Created once in the parameterless constructor; the Macs setter only accepts replacements
    /// with the same entry bounds, so the limits set here carry over to every later list.
    /// </summary>
    private BoundedList<MacAddress> macs;
    #endregion Fields
    #region Constructors
    public GetDestinationDynamicEntriesResponseBase()
    {
      destID = default(ushort);
      macs = new BoundedList<MacAddress>();
    }

    /// <summary>
    /// Chains to the parameterless constructor first so the list exists before AddRange fills it;
    /// the given addresses are added to that list rather than stored as the list itself.
    /// </summary>
    public GetDestinationDynamicEntriesResponseBase(ushort destID, IEnumerable<MacAddress> macs)
      : this()
    {
      DestID = destID;
      Macs.AddRange(macs);
    }

    /// <summary>
    /// Same as the enumerable overload; a call with no addresses leaves the list empty.
    /// </summary>
    public GetDestinationDynamicEntriesResponseBase(ushort destID, params MacAddress[] macs)
      : this()
    {
      DestID = destID;
      Macs.AddRange(macs);
    }

    #endregion Constructors
    #region Properties

    public ushort DestID
    {
      get { return this.destID; }
      set
      {
        // Returning early on an unchanged value means PropertyChanged is raised only when DestID
        // really changes.
        if (value == this.DestID)
          return;
        this.destID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
      }
    }
    public ushort MacsCount
    {
      // Derived from the list rather than stored; the unchecked cast keeps the low 16 bits, so
      // 65,536 entries would read as 0 and 65,537 as 1.
      get { return unchecked((ushort)Macs.Count); }
    }
    public BoundedList<MacAddress> Macs
    {
      get { return this.macs; }
      set
      {
        // The null check follows the equality check; since the current list is never null, a null
        // value fails the first test and reaches the throw.
        if (value == this.Macs)
          return;
        if (value == null)
          throw new ArgumentNullException();
        // Bounds must equal those of the current list, so assigning a new list never changes how
        // many entries Macs may hold.
        if (value.MinimumEntries != this.macs.MinimumEntries
         || value.MaximumEntries != this.macs.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.macs = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Macs"));
      }
    }
    #endregion Properties
    #region Methods

    public bool Equals(GetDestinationDynamicEntriesResponseBase other)
    {
      // Compares the lists through EntriesEqual instead of by reference, so two responses holding
      // distinct lists with matching entries are equal.
      return (other != null)
          && (this.DestID.Equals(other.DestID))
          && (this.Macs.EntriesEqual(other.Macs));
    }
    public override void Pack(BinaryWriter writer)
    {
      // Write order must mirror Unpack: DestID, then the count, then each address in list order.
      writer.Write(unchecked(this.DestID));
      writer.Write(unchecked(this.MacsCount));
      for (int i = 0; i < this.Macs.Count; i++)
        this.Macs[i].Pack(writer);
    }
    public override void Unpack(BinaryReader reader)
    {

      // Each field is read in its own try block, so a failure raises a MessageUnpackException
      // naming the field that could not be read.
      try
      {
        this.DestID = reader.ReadUInt16();
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("DestID");
      }
      ushort macsCount = default(ushort);
      try
      {
        macsCount = reader.ReadUInt16();
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("MacsCount");
      }
      try
      {
        // Clearing first drops any previous entries; with a count of 0 the loop never runs and
        // Macs ends empty. If reading stops partway, DestID is already updated and Macs keeps the
        // addresses read so far.
        this.Macs.Clear();
        while (this.Macs.Count < macsCount)
        {
          MacAddress item = new MacAddress();
          item.Unpack(reader);
          this.Macs.Add(item);
        }
      }
      catch (Exception e)
      {
        throw new MessageUnpackException("Macs");
      }
    }
    public virtual int GetByteLength()
    {
      // Counts 2 bytes for DestID, 2 for the count and 6 per address; for example, three addresses
      // give 2 + 2 + 18 = 22 bytes.
      int byteLength = default(int);
      byteLength += 2; //DestID
      byteLength += 2; //MacsCount
      byteLength += 6 * Macs.Count;
      return byteLength;
    }
    #endregion Methods
  }

  public class GetDestinationDynamicEntriesResponse
    : GetDestinationDynamicEntriesResponseBase, 
      IMessageResponse,
      ICloneable, 
      IEquatable<GetDestinationDynamicEntriesResponse>
  {
    #region Constructors
    public GetDestinationDynamicEntriesResponse()
      : base()
    {
    }

    #endregion Constructors
    #region Properties
    #endregion Properties
    #region Methods
    /// <summary>
    /// Explicit implementation, so the ID 470 is visible only through an IMessagePart reference; it
    /// equals the ID the descriptor registers.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 470; } }

    /// <summary>
    /// Checks for null itself before handing off, since the base comparison covers only DestID and
    /// the list.
    /// </summary>
    public bool Equals(GetDestinationDynamicEntriesResponse other)
    {
      return other != null
          && base.Equals(other);
    }
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
    }
    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
    }
    public override int GetByteLength()
    {
      int byteLength = 0;
      byteLength += base.GetByteLength();
      return byteLength;
    }
    /// <summary>
    /// Builds a new instance and gives it a cloned list, so later changes to the clone's Macs do
    /// not reach this response.
    /// </summary>
    public GetDestinationDynamicEntriesResponse Clone()
    {
      GetDestinationDynamicEntriesResponse clone = new GetDestinationDynamicEntriesResponse();
      clone.DestID = this.DestID;
      clone.Macs = Macs.Clone();
      return clone;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// Copies DestID and a clone of the list into a new delete request, so the request's entries
    /// can be edited without touching this response.
    /// </summary>
    public DeleteDestinationDynamicEntriesRequest ToDeleteRequest()
    {
      DeleteDestinationDynamicEntriesRequest target = new DeleteDestinationDynamicEntriesRequest();
      target.DestID = DestID;
      target.Macs = Macs.Clone();
      return target;
    }

    /// <summary>
    /// Same copy as ToDeleteRequest, but into an add request.
    /// </summary>
    public AddDestinationDynamicEntriesRequest ToAddRequest()
    {
      AddDestinationDynamicEntriesRequest target = new AddDestinationDynamicEntriesRequest();
      target.DestID = DestID;
      target.Macs = Macs.Clone();
      return target;
    }
    #endregion Methods
  }
  /// <summary>
  /// Registers the request and response types under message ID 470 with their display names and
  /// category, and tells the framework which conversions and fields the message has.
  /// </summary>
  class GetDestinationDynamicEntriesDescriptor
    : MessageDescriptor
  {
    public GetDestinationDynamicEntriesDescriptor()
      : base(typeof(GetDestinationDynamicEntriesRequest),
             typeof(GetDestinationDynamicEntriesResponse),
             470,
             "GetDestinationDynamicEntries",
             "Get Destination Dynamic Entries",
             "Get dynamic entries per destination",
             Categories.Classification)
    {
    }


    /// <summary>
    /// Each call builds new converters that turn a get request into a delete response (ID 529) or
    /// an add response (ID 564) through the static helpers below.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetDestinationDynamicEntriesRequest, DeleteDestinationDynamicEntriesResponse>(
            "Delete Destination Dynamic Entries Response",
            529,
            ToDeleteResponse
          ),
          new MessageConverter<GetDestinationDynamicEntriesRequest, AddDestinationDynamicEntriesResponse>(
            "Add Destination Dynamic Entries Response",
            564,
            ToAddResponse
          )
        };
      }
    }
    /// <summary>
    /// Turn a get response into a delete request (529) or an add request (564), reusing the same
    /// DestID and a cloned MAC list.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetDestinationDynamicEntriesResponse, DeleteDestinationDynamicEntriesRequest>(
            "Delete Destination Dynamic Entries Request",
            529,
            ToDeleteRequest
          ),
          new MessageConverter<GetDestinationDynamicEntriesResponse, AddDestinationDynamicEntriesRequest>(
            "Add Destination Dynamic Entries Request",
            564,
            ToAddRequest
          )
        };
      }
    }

    /// <summary>
    /// These helpers adapt the instance conversion methods to the delegate form that the converters
    /// take.
    /// </summary>
    private static DeleteDestinationDynamicEntriesResponse ToDeleteResponse(GetDestinationDynamicEntriesRequest source)
    {
        return source.ToDeleteResponse();
    }

    private static AddDestinationDynamicEntriesResponse ToAddResponse(GetDestinationDynamicEntriesRequest source)
    {
        return source.ToAddResponse();
    }

    private static DeleteDestinationDynamicEntriesRequest ToDeleteRequest(GetDestinationDynamicEntriesResponse source)
    {
        return source.ToDeleteRequest();
    }

    private static AddDestinationDynamicEntriesRequest ToAddRequest(GetDestinationDynamicEntriesResponse source)
    {
        return source.ToAddRequest();
    }
    /// <summary>
    /// DestID is shared by request and response, while the count and the list belong only to the
    /// response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
        new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor(),
        new GetDestinationDynamicEntries_Response_MacsFieldDescriptor(),
      };
    }
    /// <summary>
    /// Only DestID is treated as an identifying field; the count and the list are data.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
      };
    }
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor(),
        new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor(),
        new GetDestinationDynamicEntries_Response_MacsFieldDescriptor(),
      };
    }
  }


  /// <summary>
  /// Serves both sides of the message, with one GetValue and SetValue pair for the request base and
  /// another for the response base.
  /// </summary>
  class GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor
    : FieldDescriptor<ushort, GetDestinationDynamicEntriesRequestBase, GetDestinationDynamicEntriesResponseBase>
  {
    public GetDestinationDynamicEntries_IDField_DestIDFieldDescriptor()
      : base("DestID", "Dest I D", "Target destination ID") { }

    public override ushort GetValue(GetDestinationDynamicEntriesRequestBase parent)
    {
      return parent.DestID;
    }
    public override void SetValue(GetDestinationDynamicEntriesRequestBase parent, ushort value)
    {
      parent.DestID = value;
    }
    public override ushort GetValue(GetDestinationDynamicEntriesResponseBase parent)
    {
      return parent.DestID;
    }
    public override void SetValue(GetDestinationDynamicEntriesResponseBase parent, ushort value)
    {
      parent.DestID = value;
    }
  }
  class GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor
    : FieldDescriptor<ushort, GetDestinationDynamicEntriesResponseBase>
  {
    public GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor()
      : base("MacsCount", "Macs Count", "Number of elements in Macs") { }

    /// <summary>
    /// Read-only because the count is derived from the list and the property has no setter to write
    /// to.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }
    
    public override ushort GetValue(GetDestinationDynamicEntriesResponseBase parent)
    {
      return parent.MacsCount;
    }
  }
  class GetDestinationDynamicEntries_Response_MacsFieldDescriptor
    : FieldDescriptor<BoundedList<MacAddress>, GetDestinationDynamicEntriesResponseBase>
  {
    public GetDestinationDynamicEntries_Response_MacsFieldDescriptor()
      : base("Macs", "Macs", "Learned MAC addresses") { }

    /// <summary>
    /// Names the count descriptor as the list's length field, pairing the list with the count that
    /// precedes it in Pack.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<MacAddress>(
        lenField: new GetDestinationDynamicEntries_Response_MacsCountFieldDescriptor());
    }
    public override BoundedList<MacAddress> GetValue(GetDestinationDynamicEntriesResponseBase parent)
    {
      return parent.Macs;
    }
    /// <summary>
    /// Goes through the Macs setter, so null or a list with different bounds throws.
    /// </summary>
    public override void SetValue(GetDestinationDynamicEntriesResponseBase parent, BoundedList<MacAddress> value)
    {
      parent.Macs = value;
    }
  }
}
