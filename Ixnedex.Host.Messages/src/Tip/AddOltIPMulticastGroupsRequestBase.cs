/*
 * Holds a list of IgmpOneGroupAddGet entries as a message body, written back to back with no count
 * or length prefix. Pack writes each entry in list order, Unpack clears the list and reads entries
 * until the stream ends, and GetByteLength sums the entries' own lengths, so the three must agree
 * for a round trip. Derived request classes reuse this body by calling these members from their
 * overrides.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  public class AddOltIPMulticastGroupsRequestBase : PackableNotifyBase, IEquatable<AddOltIPMulticastGroupsRequestBase>
  {

    #region CODE BEHIND AREA
    #region Constructors
    /// <summary>
    /// Empty constructor with all list collections initialized but empty.
    /// </summary>
    public AddOltIPMulticastGroupsRequestBase()
    {
      // Groups starts non-null because the setter reads the current list's bounds, and Pack and
      // Unpack index into it.
      this.groups = new BoundedList<IgmpOneGroupAddGet>();
    }
    /// <summary>
    /// Shifted blame constructor.  List collections will be populated from the provided IEnumerable collection.
    /// </summary>
    public AddOltIPMulticastGroupsRequestBase(IEnumerable<IgmpOneGroupAddGet> groups) : this() { this.Groups.AddRange(groups); }
    /// <summary>
    /// Shifted blame constructor.
    /// </summary>
    public AddOltIPMulticastGroupsRequestBase(params IgmpOneGroupAddGet[] groups) : this() { this.Groups.AddRange(groups); }
    #endregion

    #region Assignment Members
    // Groups
    private BoundedList<IgmpOneGroupAddGet> groups;
    /// <summary>
    /// List of MZs and their Groups
    /// </summary>
    public BoundedList<IgmpOneGroupAddGet> Groups
    {
      get { return this.groups; }
      set
      {
        if (value == this.Groups) return; // No change
        if (value == null) throw new ArgumentNullException();
        // A replacement list must keep the same entry bounds as the current one.
        if ((value.MinimumEntries != this.groups.MinimumEntries) || (value.MaximumEntries != this.groups.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.groups = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
      }
    }
    #endregion
    #region IEquatable
    public bool Equals(AddOltIPMulticastGroupsRequestBase other)
    {
      if ((object)other == null) return false;
      return Groups.EntriesEqual(other.Groups);
    }
    #endregion
    #region Member Packing
    public override void Pack(BinaryWriter writer)
    {

      for (int i = 0; i < Groups.Count; i++) Groups[i].Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        Groups.Clear();
        // Reading stops only at end of stream, so this body must be the last data in the buffer,
        // and any bytes left over are read as more entries.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          IgmpOneGroupAddGet newValue = new IgmpOneGroupAddGet();
          newValue.Unpack(reader);
          Groups.Add(newValue);
        }
      }
      catch (MessageUnpackException err)
      {
        // Only MessageUnpackException is rewrapped, keeping the inner failure path under Groups;
        // other exceptions pass through unchanged.
        throw new MessageUnpackException("Groups", err.FailurePath);
      }
    }
    public virtual int GetByteLength()
    {
      int length = 0;

      // For example, three entries whose GetByteLength returns 10 each give 30, and an empty list
      // gives 0.
      for (int i = 0; i < Groups.Count; i++) length += Groups[i].GetByteLength();
      return length;
    }
    #endregion
    #endregion
  }
}
