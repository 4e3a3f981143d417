/*
 * Holds a destination ID and its MAC list next to an OLT connection, and moves them between this
 * object and the device. TryGet sends a get request for DestID and on success takes both DestID
 * and the returned list. TryAdd and TryDelete send the current DestID and list and on success copy
 * back only DestID. Each of Get, Add and Delete calls its Try form and then ThrowErrorExceptions.
 * Pack and Unpack use the same layout as the get response: a ushort ID, a ushort count, then each
 * address.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  public class DestinationDynamicEntriesUtil
    : PackableNotifyBase,
      ICloneable,
      IEquatable<DestinationDynamicEntriesUtil>
  {
    #region Fields
    /// <summary>
    /// Stored as given; the parameterless constructor leaves it null until
    /// ReInitializeOltConnection supplies one, and each send uses whatever connection is stored
    /// when it runs.
    /// </summary>
    private OltCommunication olt;
    private ushort destID;
    private BoundedList<MacAddress> macs;
    #endregion Fields
    #region Constructors
    public DestinationDynamicEntriesUtil(OltCommunication olt)
    {
      // Goes through the same method that callers use to swap the connection later.
      ReInitializeOltConnection(olt);
      destID = default(ushort);
      macs = new BoundedList<MacAddress>();
    }
    public DestinationDynamicEntriesUtil()
      : this(null)
    {
    }
    #endregion Constructors
    #region Properties

    public ushort DestID
    {
      get { return this.destID; }
      set
      {
        if (value == this.DestID)
          return;
        this.destID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
      }
    }
    public ushort MacsCount
    {
      get { return unchecked((ushort)Macs.Count); }
    }
    public BoundedList<MacAddress> Macs
    {
      get { return this.macs; }
      set
      {
        if (value == this.Macs)
          return;
        if (value == null)
          throw new ArgumentNullException();
        if (value.MinimumEntries != this.macs.MinimumEntries
         || value.MaximumEntries != this.macs.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.macs = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Macs"));
      }
    }
    #endregion Properties
    #region Methods

    /// <summary>
    /// Replaces only the connection; DestID and Macs stay as they are.
    /// </summary>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }
    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }
    public GetDestinationDynamicEntriesRequest.SendResult TryGet()
    {
      GetDestinationDynamicEntriesRequest request = new GetDestinationDynamicEntriesRequest();
      request.DestID = DestID;
      GetDestinationDynamicEntriesRequest.SendResult result = request.TrySend(this.olt);
      // On failure the object keeps its previous DestID and Macs.
      if (result.IsSuccess)
      {
        DestID = result.Response.DestID;
        // Takes the response's list instance itself rather than a copy, so this object and the
        // response then share it; the setter's bounds check passes when both lists keep the bounds
        // of a default BoundedList.
        Macs = result.Response.Macs;
      }
      return result;
    }

    public void Delete()
    {
      TryDelete().ThrowErrorExceptions();
    }
    public DeleteDestinationDynamicEntriesRequest.SendResult TryDelete()
    {
      DeleteDestinationDynamicEntriesRequest request = new DeleteDestinationDynamicEntriesRequest();
      request.DestID = DestID;
      // Hands over the current list instance rather than a clone.
      request.Macs = Macs;
      DeleteDestinationDynamicEntriesRequest.SendResult result = request.TrySend(this.olt);
      if (result.IsSuccess)
      {
        DestID = result.Response.DestID;
      }
      return result;
    }

    public void Add()
    {
      TryAdd().ThrowErrorExceptions();
    }
    public AddDestinationDynamicEntriesRequest.SendResult TryAdd()
    {
      AddDestinationDynamicEntriesRequest request = new AddDestinationDynamicEntriesRequest();
      request.DestID = DestID;
      request.Macs = Macs;
      AddDestinationDynamicEntriesRequest.SendResult result = request.TrySend(this.olt);
      if (result.IsSuccess)
      {
        DestID = result.Response.DestID;
      }
      return result;
    }

    public DestinationDynamicEntriesUtil Clone()
    {
      // The clone shares the connection but gets its own copy of the list.
      DestinationDynamicEntriesUtil clone = new DestinationDynamicEntriesUtil(this.olt);
      clone.DestID = DestID;
      clone.Macs = Macs.Clone();
      return clone;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// The connection is not compared; only DestID and the list entries count.
    /// </summary>
    public bool Equals(DestinationDynamicEntriesUtil other)
    {
      return other != null
          && DestID.Equals(other.DestID)
          && Macs.EntriesEqual(other.Macs);
    }

    public override void Pack(BinaryWriter writer)
    {
      // Same byte order as GetDestinationDynamicEntriesResponseBase.Pack: DestID, then the count,
      // then each address.
      writer.Write(unchecked(this.DestID));
      writer.Write(unchecked(this.MacsCount));
      for (int i = 0; i < this.Macs.Count; i++)
        this.Macs[i].Pack(writer);
    }
    public override void Unpack(BinaryReader reader)
    {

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
        // If reading fails partway, DestID is already set and Macs holds the addresses read so
        // far; a count of 0 leaves the list empty.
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
    #endregion Methods
  }
}
