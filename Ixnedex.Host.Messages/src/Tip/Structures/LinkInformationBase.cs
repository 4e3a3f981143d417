/*
 * Holds a link's information as one OltLinkInfo block followed by a variable number of ONU info
 * TLVs, and moves it to and from binary form. Pack writes the block and then each TLV in list
 * order. Unpack reads the block, then reads TLVs until the stream ends, so this structure must be
 * the last thing in the stream it is read from. Both property setters reject null and raise a
 * change notice only when the value actually changes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class LinkInformationBase : PackableNotifyBase, ICustomType, IEquatable<LinkInformationBase>
  {
    private OltLinkInfo infoFromOlt;
    private BoundedList<OnuInfoTlv> tlvs;

    public LinkInformationBase()
    {
      infoFromOlt = new OltLinkInfo();
      tlvs = new BoundedList<OnuInfoTlv>();
    }
    public LinkInformationBase(OltLinkInfo infoFromOlt, IEnumerable<OnuInfoTlv> tlvs) : this()
    {
      InfoFromOlt = infoFromOlt;
      Tlvs.AddRange(tlvs);
    }
    public LinkInformationBase(OltLinkInfo infoFromOlt, params OnuInfoTlv[] tlvs) : this()
    {
      InfoFromOlt = infoFromOlt;
      Tlvs.AddRange(tlvs);
    }

    public OltLinkInfo InfoFromOlt
    {
      get { return infoFromOlt; }
      set
      {
        if (value == InfoFromOlt)
          return;
        if (value == null)
          throw new ArgumentNullException();
        infoFromOlt = value;
        OnPropertyChanged(new PropertyChangedEventArgs("InfoFromOlt"));
      }
    }
    public BoundedList<OnuInfoTlv> Tlvs
    {
      get { return tlvs; }
      set
      {
        if (value == Tlvs)
          return;
        if (value == null)
          throw new ArgumentNullException();
        // A replacement list with different entry bounds is refused, so the bounds set at
        // construction hold for the object's life.
        if (value.MinimumEntries != tlvs.MinimumEntries || value.MaximumEntries != tlvs.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        tlvs = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Tlvs"));
      }
    }

    public bool Equals(LinkInformationBase other)
    {
      if (other == null)
        return false;
      if (!InfoFromOlt.Equals(other.InfoFromOlt))
        return false;
      if (!Tlvs.EntriesEqual(other.Tlvs))
        return false;
      return true;
    }

    public override void Pack(BinaryWriter writer)
    {
      InfoFromOlt.Pack(writer);
      for(var i=0; i<Tlvs.Count; i++)
      {
        Tlvs[i].Pack(writer);
      }
    }
    public LinkInformationBase Clone()
    {
      var result = new LinkInformationBase();
      result.InfoFromOlt = InfoFromOlt.Clone();
      result.Tlvs = Tlvs.Clone();
      return result;
    }

    /// <summary>
    /// The constant 20 is counted for InfoFromOlt, whose own length is not asked for. Each TLV adds
    /// its own length, so TLVs of 5 and 7 bytes give 20 + 5 + 7 = 32.
    /// </summary>
    public int GetByteLength()
    {
      var result = 0;
      result += 20;
      for(var i=0; i<Tlvs.Count; i++)
      {
          result += Tlvs[i].GetByteLength();
      }
      return result;
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        InfoFromOlt.Unpack(reader);
      }
      catch(MessageUnpackException e)
      {
        // Rethrowing with the field name builds a failure path showing where inside this structure
        // the read broke.
        throw new MessageUnpackException("InfoFromOlt", e.FailurePath);
      }
      try
      {
        // Clearing first keeps TLVs left over from an earlier Unpack out of the result.
        Tlvs.Clear();
        while( reader.BaseStream.Position < reader.BaseStream.Length )
        {
          var temp = OnuInfoTlv.StaticUnpack(reader);
          Tlvs.Add(temp);
        }
      }
      catch(MessageUnpackException e)
      {
        throw new MessageUnpackException("Tlvs", e.FailurePath);
      }
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
  }
}
