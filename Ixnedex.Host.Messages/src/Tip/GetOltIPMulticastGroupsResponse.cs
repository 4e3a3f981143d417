/*
 * Response to a get of OLT IP multicast groups, carrying its own Groups list on top of the
 * field-less base body. Pack, Unpack and GetByteLength call the base first, which adds nothing,
 * and then handle the entries back to back with no count prefix, reading until the stream ends.
 * Its explicit MessageID returns 342, the same value the request class reports.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  public class GetOltIPMulticastGroupsResponse : AddOltIPMulticastGroupsResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltIPMulticastGroupsResponse>
  {

    #region CODE BEHIND AREA
    #region Constructors
    /// <summary>
    /// Empty constructor with all list collections initialized but empty.
    /// </summary>
    public GetOltIPMulticastGroupsResponse() : base()
    {
      // The base class has no Groups member, so the list is declared and created here; the setter
      // needs it non-null to compare bounds.
      this.groups = new BoundedList<IgmpOneGroupAddGet>();
    }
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
        if ((value.MinimumEntries != this.groups.MinimumEntries) || (value.MaximumEntries != this.groups.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        this.groups = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
      }
    }
    #endregion
    ushort IMessagePart.MessageID { get { return 342; } }
    #region IEquatable
    public bool Equals(GetOltIPMulticastGroupsResponse other)
    {
      if ((object)other == null) return false;
      // The base comparison is true for any non-null argument, so the result rests on EntriesEqual
      // over the two lists.
      return (base.Equals(other)) && Groups.EntriesEqual(other.Groups);
    }
    #endregion
    #region Member Packing
    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      for (int i = 0; i < Groups.Count; i++) Groups[i].Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);
      try
      {
        Groups.Clear();
        // Everything left in the stream after the base part is read as group entries, so nothing
        // may follow them in the buffer.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          IgmpOneGroupAddGet newValue = new IgmpOneGroupAddGet();
          newValue.Unpack(reader);
          Groups.Add(newValue);
        }
      }
      catch (MessageUnpackException err)
      {
        // Only MessageUnpackException is rewrapped under Groups with its inner failure path; other
        // exceptions escape unchanged.
        throw new MessageUnpackException("Groups", err.FailurePath);
      }
    }
    public override int GetByteLength()
    {
      int length = base.GetByteLength();

      for (int i = 0; i < Groups.Count; i++) length += Groups[i].GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable
    public new GetOltIPMulticastGroupsResponse Clone()
    {
      var result = new GetOltIPMulticastGroupsResponse();
      // Assigning through the setter requires the cloned list's MinimumEntries and MaximumEntries
      // to equal those of the freshly constructed list.
      result.Groups = this.Groups.Clone();
      return result;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
    #endregion

    // Make an Add Response out of this Get Response.
    public AddOltIPMulticastGroupsResponse ToAddResponse()
    {
      // None of this response's Groups are copied; the result comes straight from the
      // parameterless constructor.
      var result = new AddOltIPMulticastGroupsResponse();
      return result;
    }
    #endregion
  }
}
