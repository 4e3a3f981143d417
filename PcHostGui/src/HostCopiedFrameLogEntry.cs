/*
 * Records a frame copied to the host, with the entity it came from and an optional domain
 * destination id. Constructors without a domain id chain to the fuller ones with null, and those
 * without a time use the base's parameterless constructor.
 */
using System;
using PcHostGui.Templates;

namespace PcHostGui
{
  public class HostCopiedFrameLogEntry : EventLogEntryBase
  {
    public TaggedLabel Entity { get; private set; }
    public byte[]      Frame { get; private set; }

    /// <summary>
    /// Null whenever a shorter constructor was used.
    /// </summary>
    public Nullable<UInt16> DomainDestID { get; private set; }

    public HostCopiedFrameLogEntry(System.DateTime time, TaggedLabel entity, byte[] frame, Nullable<UInt16> domainDestID)
      : base(time)
    {
      Entity = entity;
      Frame = frame;
      this.DomainDestID = domainDestID;
    }

    public HostCopiedFrameLogEntry(TaggedLabel entity, byte[] frame, Nullable<UInt16> domainDestID)
    {
      Entity = entity;
      Frame = frame;
      this.DomainDestID = domainDestID;
    }

    public HostCopiedFrameLogEntry(System.DateTime time, TaggedLabel entity, byte[] frame)
      : this(time, entity, frame, null)
    {
    }

    public HostCopiedFrameLogEntry(TaggedLabel entity, byte[] frame)
      : this(entity, frame, null)
    {
    }
  }
}
