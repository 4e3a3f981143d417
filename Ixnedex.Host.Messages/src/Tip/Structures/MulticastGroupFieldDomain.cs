/*
 * Represents a multicast group field keyed by domain ID. It is a MulticastGroupFieldBase whose
 * mask classifier is fixed to DomainID, followed by a 16-bit domain ID. Pack writes the base
 * fields and then the ID. GetSpecificByteLength and UnpackClassifiedFields cover the two bytes
 * this kind adds.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class MulticastGroupFieldDomain : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldDomain>
  {
    private UInt16 domainID;

    public MulticastGroupFieldDomain()
    {
      domainID = 0;
      // The mask is set through base because this class's override accepts only DomainID and
      // stores nothing.
      base.Mask = MulticastGroupType.DomainID;
    }
    public MulticastGroupFieldDomain(UInt16 domainID) : this()
    {
      DomainID = domainID;
    }

    public UInt16 DomainID
    {
      get { return domainID; }
      set
      {
        if (value == DomainID)
          return;
        domainID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
      }
    }
    public override MulticastGroupType Mask
    {
      get { return base.Mask; }
      set
      {
        // Re-setting DomainID does nothing. Any other mask throws, so the instance's kind stays
        // fixed.
        if( value != MulticastGroupType.DomainID )
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from DomainID");
      }
    }

    public bool Equals(MulticastGroupFieldDomain other)
    {
      if (other == null)
        return false;
      if (base.Equals(other))
      {
      if (!DomainID.Equals(other.DomainID))
        return false;
      return true;
      }
      return false;
    }
    public override bool Equals(MulticastGroupFieldBase other)
    {
      // A base-typed comparison succeeds only for this class or a subclass. It then compares the
      // base fields and the domain ID.
      return (other != null) && (typeof(MulticastGroupFieldDomain).IsAssignableFrom(other.GetType()) && Equals((MulticastGroupFieldDomain)other));
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write(DomainID);
    }
    public MulticastGroupFieldDomain CloneSpecific()
    {
      // The clone's mask comes from its constructor; only the ID is copied over.
      var result = new MulticastGroupFieldDomain();
      result.DomainID = DomainID;
      return result;
    }

    protected override int GetSpecificByteLength()
    {
      var result = 0;
      result += 2;
      return result;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        DomainID = reader.ReadUInt16();
      }
      catch(Exception)
      {
        throw new MessageUnpackException("DomainID");
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
