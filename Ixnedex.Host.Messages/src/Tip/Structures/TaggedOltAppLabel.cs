/*
 * Wraps an OLT application identifier and a nested tagged label under the OltApp tag, so labels
 * can nest inside one another. On the wire it writes the base fields, then one AppID byte, then
 * the inner label's own packing. Length, unpacking, equality and cloning all follow that same
 * two-part layout and recurse into the inner label.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class TaggedOltAppLabel : TaggedLabelBase, IEquatable<TaggedOltAppLabel>
  {
    private OltAppID appID;
    private TaggedLabelBase innerLabel;

    public TaggedOltAppLabel()
    {
      appID = default(OltAppID);
      // Starts with a TaggedLabelUnknown so InnerLabel is never null; the setter keeps that
      // invariant.
      innerLabel = new TaggedLabelUnknown();
      base.Tag = TaggedLabel.OltApp;
    }
    public TaggedOltAppLabel(OltAppID appID, TaggedLabelBase innerLabel)
      : this()
    {
      AppID = appID;
      InnerLabel = innerLabel;
    }
    public OltAppID AppID
    {
      get { return appID; }
      set
      {
        if (value == AppID)
          return;
        appID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("AppID"));
      }
    }
    public TaggedLabelBase InnerLabel
    {
      get { return innerLabel; }
      set
      {
        // Reassigning the same instance is a no-op. Because the field is never null, passing null
        // always reaches the throw.
        if (ReferenceEquals(value, InnerLabel))
          return;
        if (value == null)
          throw new ArgumentNullException();
        innerLabel = value;
        OnPropertyChanged(new PropertyChangedEventArgs("InnerLabel"));
      }
    }
    public override TaggedLabel Tag
    {
      get { return base.Tag; }
      set
      {
        // Only OltApp is accepted, and it changes nothing; any other tag throws.
        if (value != TaggedLabel.OltApp)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltApp");
      }
    }
    public bool Equals(TaggedOltAppLabel other)
    {
      if (other == null)
        return false;
      // The inner labels are compared with Equals, so two distinct but equal nested objects still
      // count as equal.
      return base.Equals(other) && AppID.Equals(other.AppID) && InnerLabel.Equals(other.InnerLabel);
    }

    public override bool Equals(TaggedLabelBase other)
    {
      return other != null && typeof(TaggedOltAppLabel).IsAssignableFrom(other.GetType()) &&
          Equals((TaggedOltAppLabel)other);
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write((Byte)AppID);
      InnerLabel.Pack(writer);
    }

    public TaggedOltAppLabel CloneSpecific()
    {
      var retVal = new TaggedOltAppLabel();
      retVal.AppID = AppID;
      // The inner label is cloned as well, so the copy does not hold the source's nested object.
      retVal.InnerLabel = (TaggedLabelBase)InnerLabel.Clone();
      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      int retVal = 0;
      retVal += 1;
      // For example, an inner label whose GetByteLength returns 9 makes this part 10.
      retVal += InnerLabel.GetByteLength();
      return retVal;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        AppID = (OltAppID)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("AppID");
      }
      try
      {
        // Replaces the inner label with the object that TaggedLabelBase.StaticUnpack returns
        // instead of filling the existing one. Only a MessageUnpackException is rewrapped, with
        // InnerLabel prefixed to its failure path; any other exception passes through unchanged.
        InnerLabel = TaggedLabelBase.StaticUnpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("InnerLabel", ex.FailurePath);
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
