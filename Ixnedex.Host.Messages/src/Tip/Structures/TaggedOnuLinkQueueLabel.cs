/*
 * Carries an ONU link queue label under the OnuLinkQueue tag. The label object is created up front
 * and is never null. Packing appends its bytes after the base fields, and unpacking fills that
 * same object in place.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class TaggedOnuLinkQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkQueueLabel>
  {
    private OnuLinkQueueLabel label;

    public TaggedOnuLinkQueueLabel()
    {
      label = new OnuLinkQueueLabel();
      base.Tag = TaggedLabel.OnuLinkQueue;
    }
    public TaggedOnuLinkQueueLabel(OnuLinkQueueLabel label)
      : this()
    {
      Label = label;
    }
    public OnuLinkQueueLabel Label
    {
      get { return label; }
      set
      {
        // The identity check comes first, so null is rejected only by the throw that follows.
        if (ReferenceEquals(value, Label))
          return;
        if (value == null)
          throw new ArgumentNullException();
        label = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Label"));
      }
    }
    public override TaggedLabel Tag
    {
      get { return base.Tag; }
      set
      {
        if (value != TaggedLabel.OnuLinkQueue)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLinkQueue");
      }
    }
    public bool Equals(TaggedOnuLinkQueueLabel other)
    {
      if (other == null)
        return false;
      return base.Equals(other) && Label.Equals(other.Label);
    }

    public override bool Equals(TaggedLabelBase other)
    {
      return other != null && typeof(TaggedOnuLinkQueueLabel).IsAssignableFrom(other.GetType()) &&
          Equals((TaggedOnuLinkQueueLabel)other);
    }

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      Label.Pack(writer);
    }

    public TaggedOnuLinkQueueLabel CloneSpecific()
    {
      var retVal = new TaggedOnuLinkQueueLabel();
      // Takes the label's own Clone result, already typed as OnuLinkQueueLabel, rather than
      // assigning Label directly.
      retVal.Label = Label.Clone();
      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      int retVal = 0;
      // This is a fixed 8 bytes rather than the label's reported length, so Label.Pack must write
      // exactly that many bytes for the length and the stream to agree.
      retVal += 8;
      return retVal;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      try
      {
        // Fills the existing label in place, so this class's Label setter and its PropertyChanged
        // do not run while unpacking. Failures get Label prepended to their failure path.
        Label.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Label", ex.FailurePath);
      }
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
