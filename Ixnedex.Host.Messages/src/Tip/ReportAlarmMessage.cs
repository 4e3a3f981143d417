/*
 * Models the alarm report with message ID 0x801A, which carries a tagged entity label and alarm
 * information. Both fields are typed as abstract bases, and their concrete types are chosen while
 * unpacking. The constructor fills them with TaggedLabelUnknown and AlarmInfoNonStat placeholders,
 * and the setters reject null, so neither is ever null. Unpack replaces both objects through each
 * base's StaticUnpack, and Pack writes them in the same order: entity, then alarm. Equality,
 * length and cloning all defer to the two parts.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
  public class ReportAlarmMessage : MessageFramework.PackableNotifyBase, MessageFramework.IMessageResponse, IEquatable<ReportAlarmMessage>
  {
    public ReportAlarmMessage()
    {
      entity = new Structures.TaggedLabelUnknown();
      alarm = new Structures.AlarmInfoNonStat();
    }

    #region PROPERTY: Entity: TaggedLabelBase
    private Tip.Structures.TaggedLabelBase entity;

    public Tip.Structures.TaggedLabelBase Entity
    {
      get { return entity; }
      set
      {
        if (value == Entity) return;
        if (value == null) throw new ArgumentNullException();
        entity = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
      }
    }
    #endregion PROPERTY Entity

    #region PROPERTY: Alarm: AlarmInfoBase
    private Tip.Structures.AlarmInfoBase alarm;

    public Tip.Structures.AlarmInfoBase Alarm
    {
      get { return alarm; }
      set
      {
        if (value == Alarm) return;
        if (value == null) throw new ArgumentNullException();
        alarm = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Alarm"));
      }
    }
    #endregion PROPERTY Alarm

    #region IMessagePart Implementation
    /// <summary>
    /// The ID is reachable only through the IMessagePart interface, not as a public member.
    /// </summary>
    ushort MessageFramework.IMessagePart.MessageID { get { return 0x801A; } }
    #endregion IMessagePart Implementation

    #region IEquatable<ReportAlarmMessage> Members

    public bool Equals(ReportAlarmMessage other)
    {
      if (other == null) return false;
      return Entity.Equals(other.Entity) && Alarm.Equals(other.Alarm);
    }

    #endregion IEquatable<ReportAlarmMessage> Members

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      Entity.Pack(writer);
      Alarm.Pack(writer);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Only MessageUnpackException is caught and rewrapped with the field name and the inner
      // FailurePath. Any other exception type passes through unwrapped.
      try          { Entity = Tip.Structures.TaggedLabelBase.StaticUnpack(reader); }
      catch (MessageFramework.MessageUnpackException ex)
                   { throw new MessageFramework.MessageUnpackException("Entity", ex.FailurePath); }
      // Alarm is unpacked only after Entity succeeds, so a failure in Entity leaves the old Alarm
      // in place.
      try          { Alarm = Tip.Structures.AlarmInfoBase.StaticUnpack(reader); }
      catch (MessageFramework.MessageUnpackException ex)
                   { throw new MessageFramework.MessageUnpackException("Alarm", ex.FailurePath); }
    }

    public virtual int GetByteLength()
    {
      int byteLength = 0;
      // The length is the sum the two runtime parts report. A part that does not implement
      // IHasByteLength makes this cast throw InvalidCastException.
      byteLength += ((Utilities.IHasByteLength)Entity).GetByteLength();
      byteLength += ((Utilities.IHasByteLength)Alarm).GetByteLength();
      return byteLength;
    }

    #endregion IBytePackable Members

    #region ICloneable Members

    public ReportAlarmMessage Clone()
    {
      ReportAlarmMessage clone = new ReportAlarmMessage();
      // Each part clones itself and is cast back to its base type, so the copy keeps the concrete
      // subtypes.
      clone.Entity = (Tip.Structures.TaggedLabelBase)Entity.Clone();
      clone.Alarm = (Tip.Structures.AlarmInfoBase)Alarm.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }



    #endregion
  }
}
