/*
 * Holds one ONU's MAC address and IGMP group list and syncs them with an OLT through the get, add
 * and delete group messages. TryGet sends Onu and, on success, replaces both Onu and Groups with
 * what came back; TryAdd and TryDelete send Onu and Groups and take back only Onu. Get, Add and
 * Delete call the matching Try method and throw through ThrowErrorExceptions. The property setters
 * reject null and raise PropertyChanged. Pack and Unpack write and read Onu, a one-byte group
 * count and then each group in order.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  public class OnuIgmpGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIgmpGroupsUtil>
  {
    /// <summary>
    /// Connection every Try method sends over; null after the parameterless constructor until
    /// ReInitializeOltConnection sets one.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;
    private Utilities.MacAddress onu;
    private BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup> groups;

    public OnuIgmpGroupsUtil(OltCommunicationLib.OltCommunication olt)
    {
      this.ReInitializeOltConnection(olt);
      this.onu = new Utilities.MacAddress();
      this.groups = new BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup>();
    }

    public OnuIgmpGroupsUtil() : this(null) { }

    /// <summary>
    ///   Target ONU
    /// </summary>
    /// 
    public Utilities.MacAddress Onu
    {
      get { return this.onu; }
      set
      {
        // A value that compares equal under == returns early with no PropertyChanged event; null
        // is rejected only after that check.
        if (value == this.Onu) { return; } // Do nothing
        if (value == null) { throw new ArgumentNullException(); }
        this.onu = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
      }
    }

    /// <summary>
    ///   Number of elements in Groups
    /// </summary>
    /// 
    public Byte GroupsCount { get { return (Byte)this.Groups.Count; } }

    /// <summary>
    ///   IGMP group information
    /// </summary>
    /// 
    public BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup> Groups
    {
      get { return this.groups; }
      set
      {
        if (value == this.Groups) { return; } // Do nothing
        if (value == null) { throw new ArgumentNullException(); }
        // A new list must have the same MinimumEntries and MaximumEntries as the current one, so
        // the bounds set in the constructor carry over across every assignment, including in
        // TryGet and Clone.
        if (value.MinimumEntries != this.groups.MinimumEntries || value.MaximumEntries != this.groups.MaximumEntries)
        { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
        this.groups = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
      }
    }

    /// <summary>
    ///   Sets a new OLT for this object.
    /// </summary>
    /// <param name="olt">
    ///   OLT to associate with this object
    /// </param>
    /// 
    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
    {
      this.olt = olt;
    }

    public void Get()
    {
      TryGet().ThrowErrorExceptions();
    }

    public GetOnuIgmpGroupsRequest.SendResult TryGet()
    {
      GetOnuIgmpGroupsRequest req = new GetOnuIgmpGroupsRequest();
      req.Onu = this.Onu;
      
      GetOnuIgmpGroupsRequest.SendResult result = req.TrySend(this.olt);
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;

        // Keeps the response's list instance itself; Onu has already been replaced when this line
        // runs, so an ArgumentException from the bounds check leaves Onu updated and Groups
        // unchanged.
        this.Groups = result.Response.Groups;
      }
      return result;
    }

    public void Add()
    {
      TryAdd().ThrowErrorExceptions();
    }

    public AddOnuIgmpGroupRequest.SendResult TryAdd()
    {
      AddOnuIgmpGroupRequest req = new AddOnuIgmpGroupRequest();
      req.Onu = this.Onu;
      // The request gets this object's own list instance.
      req.Groups = this.Groups;
      
      AddOnuIgmpGroupRequest.SendResult result = req.TrySend(this.olt);
      if (result.IsSuccess)
      {
        // Only Onu is taken back from the response; Groups stays as it was sent.
        this.Onu = result.Response.Onu;
      }
      return result;
    }

    public void Delete()
    {
      TryDelete().ThrowErrorExceptions();
    }

    public DeleteOnuIgmpGroupRequest.SendResult TryDelete()
    {
      DeleteOnuIgmpGroupRequest req = new DeleteOnuIgmpGroupRequest();
      req.Onu = this.Onu;
      req.Groups = this.Groups;
      
      DeleteOnuIgmpGroupRequest.SendResult result = req.TrySend(this.olt);
      if (result.IsSuccess)
      {
        this.Onu = result.Response.Onu;
      }
      return result;
    }

    public OnuIgmpGroupsUtil Clone()
    {
      // The copy shares the OLT connection but gets its own Onu and Groups clones, so changes to
      // one object's fields leave the other's alone.
      OnuIgmpGroupsUtil rv = new OnuIgmpGroupsUtil(this.olt);
      rv.Onu = this.Onu.Clone();
      rv.Groups = (BoundedList<Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup>)this.Groups.Clone();
      return rv;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }

    public bool Equals(OnuIgmpGroupsUtil other)
    {
      // The OLT connection is not part of equality; Groups is compared entry by entry through
      // EntriesEqual.
      if (other == null) { return false; }
      return 
        this.Onu.Equals(other.Onu) &&
        this.Groups.EntriesEqual(other.Groups);
    }

    public override void Pack(System.IO.BinaryWriter writer)
    {
      this.Onu.Pack(writer);
      // Wire layout is Onu, then one count byte, then the groups; for example two groups pack as
      // Onu, byte 2 and then each group's bytes.
      writer.Write(this.GroupsCount);
      for (int i = 0; i < this.Groups.Count; i++)
      {
        this.Groups[i].Pack(writer);
      }
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      // A read failure here becomes a MessageUnpackException named after the field, giving the
      // caller a failure path.
      try { this.Onu.Unpack(reader); }
      catch (Exception) { throw new MessageUnpackException("Onu"); }

      Byte GroupsCount = 0;
      try { GroupsCount = reader.ReadByte(); }
      catch (Exception) { throw new MessageUnpackException("GroupsCount"); }

      // Clearing first makes Unpack replace the list rather than append to it; a count of 0 leaves
      // it empty, and a count of 3 reads three groups in order. Only a MessageUnpackException from
      // an element is wrapped with "Groups" and its inner failure path.
      try
      {
        this.Groups.Clear();
        while (this.Groups.Count < GroupsCount)
        {
          Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup element = new Ixnedex.Host.Messages.Version1.Structures.OnuIgmpGroup();
          element.Unpack(reader);
          this.Groups.Add(element);
        }
      }
      catch (MessageUnpackException ex) { throw new MessageUnpackException("Groups", ex.FailurePath); }
    }
  }
}
