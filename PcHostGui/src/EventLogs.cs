/*
 * Groups one log per kind of unsolicited event into a single object, creating each log empty in
 * the constructor. The setters are private, so the log instances stay fixed for the object's life
 * while their contents change.
 */
namespace PcHostGui
{
  public class EventLogs
  {
    public EventLog<UnallowedLinkRegistrationLogEntry> UnallowedLinkRegistrationLog { get; private set; }
    public EventLog<HostCopiedFrameLogEntry> HostCopiedFrameLog { get; private set; }
    public EventLog<IgmpFrameCopyLogEntry> IgmpFrameCopyLog { get; private set; }
    public EventLog<GpioChangeLogEntry> GpioChangeLog { get; private set; }
    public EventLog<IPv6DynamicBindLogEntry> IPv6BindLog { get; private set; }
    /// <summary>
    /// Binds and unbinds share an entry type but are kept in separate logs, for IPv6 here and IPv4
    /// below.
    /// </summary>
    public EventLog<IPv6DynamicBindLogEntry> IPv6UnbindLog { get; private set; }
    public EventLog<IPv4DynamicBindLogEntry> IPv4BindLog { get; private set; }
    public EventLog<IPv4DynamicBindLogEntry> IPv4UnbindLog { get; private set; }
    public AlarmLog AlarmLog { get; private set; }

    public EventLogs()
    {
      UnallowedLinkRegistrationLog = new EventLog<UnallowedLinkRegistrationLogEntry>();
      HostCopiedFrameLog = new EventLog<HostCopiedFrameLogEntry>();
      IgmpFrameCopyLog = new EventLog<IgmpFrameCopyLogEntry>();
      GpioChangeLog = new EventLog<GpioChangeLogEntry>();
      IPv6BindLog = new EventLog<IPv6DynamicBindLogEntry>();
      IPv6UnbindLog = new EventLog<IPv6DynamicBindLogEntry>();
      IPv4BindLog = new EventLog<IPv4DynamicBindLogEntry>();
      IPv4UnbindLog = new EventLog<IPv4DynamicBindLogEntry>();
      // Created as the AlarmLog subclass so adding entries also updates active-alarm tracking.
      AlarmLog = new AlarmLog();
    }
  }
}
