/*
 * Sends request messages to an OLT and matches its replies by correlation tag. The link is UDP, a
 * Comtrol or built-in serial port, or a wrapped OltMessaging object. Send packs a request with a
 * new tag. SendRawInternal repeats the send on no-OAM-bandwidth replies, SendRawWithTimeoutRetries
 * repeats it on timeouts, and SendRawSingle registers a TransactionInfo, transmits, and blocks on
 * its AutoResetEvent. Every received byte array passes through ReactToAnyMessageReceived, which
 * sends autonomous messages to per-tag correlators and responses to the waiting transaction. All
 * public events are queued on an EventQueue started in the constructor rather than raised inline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ComtrolControl;
using GenericSerialPort;
using SerialPort;
using SocketServer;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace OltCommunicationLib
{
public class OltCommunication : IDisposable
{
public OltCommunicationSettings Settings { get; private set; }

/// <summary>
/// Holds the link settings only when no OltMessaging is wrapped; otherwise the ConnectionInfo
/// property reads and writes the wrapped object instead.
/// </summary>
private ConnectionInfo connInfo;

public ConnectionInfo ConnectionInfo
{
  get => legacyComm != null ? legacyComm.GetConnectionInfo() : connInfo;
  set
  {
    if ( legacyComm != null )
      legacyComm.SetConnectionInfo(value);
    else
      connInfo = value;
  }
}
public OltMessaging LegacyComm => legacyComm;

public MessageManagement MessageManagement { get; private set; }
public IMessageSet MessageSet => MessageManagement?.MessageSet;

/// <summary>
/// Without a wrapped object, "connected" only means a UDP or serial link object is currently
/// assigned; the link itself is not checked.
/// </summary>
public bool IsConnected => legacyComm != null ? legacyComm.Connected : (udp != null) | (hostSerial != null);

public event SimpleEventHandler<string> WarningMessageRequested;
public event EventHandler<RawBytesEventArgs> RawBytesReceived;
public event EventHandler<RawBytesEventArgs> RawBytesTransmitted;
public event EventHandler<AutonomousMessageEventArgs> AutonomousMessageReceived;
public event EventHandler<AutonomousFailedParseEventArgs> AutonomousMessageFailedParse;
public event EventHandler<UncorrelatedResponseEventArgs> UncorrelatedResponseReceived;

/// <summary>
/// Microsecond stopwatch; the reading taken in the constructor is the zero point for GetTimeStamp.
/// </summary>
private StopWatch stopWatch;
private long stopWatchTicksAtStart;

/// <summary>
/// Requests waiting for a reply, keyed by correlation tag and guarded by transactionsSync.
/// SendRawSingle adds entries and removes them on timeout; the receive path removes them when
/// complete.
/// </summary>
private Dictionary<ushort, TransactionInfo> transactions;
/// <summary>
/// Collects multi-part autonomous messages per tag until they are complete; used only from the
/// receive path.
/// </summary>
private Dictionary<ushort, MessageCorrelator> autonomousCorrelators;

private OltMessaging legacyComm;

private UdpComm udp;
private SerialPortBase hostSerial;
private HostSerialProcessor hostSerialProcessor;

private EventQueue eventQueue;

/// <summary>
/// Next tag handed out when the link is not UDP; wraps from 65535 back to 0.
/// </summary>
private ushort currentCorrTag;

/// <summary>
/// corrTagSync guards the tag counter, sendConnectSync keeps transmits from overlapping connect or
/// disconnect, and transactionsSync guards the transactions dictionary.
/// </summary>
private object corrTagSync;
private object sendConnectSync;
private object transactionsSync;

/// <summary>
/// Pairs the correlator that gathers a reply's parts with the event the sending thread waits on.
/// </summary>
private class TransactionInfo
{
  public MessageCorrelator Correlator { get; private set; }
  public AutoResetEvent ResetEvent { get; private set; }
  public TransactionInfo(ushort corrTag, AutoResetEvent resetEvent)
  {
    Correlator = new MessageCorrelator(corrTag);
    ResetEvent = resetEvent;
  }
}
public OltCommunication()
{
  Settings = new OltCommunicationSettings();

  connInfo = null;
  corrTagSync = new object();
  sendConnectSync = new object();
  transactionsSync = new object();
  transactions = new Dictionary<ushort, TransactionInfo>();
  autonomousCorrelators = new Dictionary<ushort, MessageCorrelator>();
  currentCorrTag = 0;
  legacyComm = null;
  udp = null;
  hostSerial = null;
  hostSerialProcessor = null;
  eventQueue = new EventQueue();
  eventQueue.Start();
  stopWatch = new StopWatch();
  // Timestamps measure time since this point, so the first events stamp near zero.
  stopWatchTicksAtStart = stopWatch.Ticks_us;
}
public OltCommunication(ConnectionInfo connInfo)
  : this()
{
  // Goes through the property setter; legacyComm is still null here, so the value lands in
  // connInfo.
  ConnectionInfo = connInfo;
}
public OltCommunication(OltMessaging legacy)
  : this()
{
  if ( legacy == null )
    throw new ArgumentNullException(nameof(legacy));

  legacyComm = legacy;
  // Bytes received by the wrapped object take the same path as UDP and serial traffic.
  legacyComm.RxMessageRaw += (sender, e) => ReactToAnyMessageReceived(e.Bytes);
}
public void RegisterMessageSet(IMessageSet messageSet)
{
  MessageManagement = new MessageManagement(messageSet);
}
public void RegisterMessageManagement(MessageManagement messageManagement)
{
  MessageManagement = messageManagement;
}
/// <summary>
/// Handles the bytes as if the OLT had sent them: they raise the same events as received
/// traffic and complete a waiting transaction with the same correlation tag.
/// </summary>
public void SpoofMessageReceive(byte[] bytes)
{
  ReactToAnyMessageReceived(bytes);
}

public void Connect()
{
  if ( legacyComm != null )
    legacyComm.Connect();
  else
  {
    // A second call while a link exists returns without touching it.
    if ( IsConnected ) return;

    if ( ConnectionInfo == null )
      throw new OltCommunicationException("To call Connect, ConnectionInfo must be non-null");

    // Holding sendConnectSync keeps TransmitBytes from running while a link is half assigned.
    lock ( sendConnectSync )
      try
      {
        switch ( ConnectionInfo.Type )
        {
          case ConnectionType.Ethernet:
            ConnectToEthernet(ConnectionInfo.Ethernet);
            break;
          case ConnectionType.Comtrol:
            ConnectToComtrol(ConnectionInfo.Comtrol);
            break;
          case ConnectionType.Serial:
            ConnectToSerial(ConnectionInfo.Serial);
            break;
          default:
            throw new NotSupportedException();
        }
      }
      catch
      {
        // Tears down any link assigned before the failure so IsConnected is false again, then
        // rethrows the original exception.
        Disconnect();
        throw;
      }
  }
}
public void Disconnect()
{
  if ( legacyComm != null )
    legacyComm.Disconnect();
  else
  {
    if ( !IsConnected ) return;

    // Clearing the fields is what makes IsConnected false; for serial, the processor is stopped
    // and the fields are cleared even if Stop throws.
    lock ( sendConnectSync )
    {
      if ( udp != null )
      {
        udp.Dispose();
        udp = null;
      }
      if ( hostSerial != null )
      {
        try
        {
          if ( hostSerialProcessor != null )
          {
            hostSerialProcessor.Stop();
          }
        }
        finally
        {
          hostSerial = null;
          hostSerialProcessor = null;
        }
      }
    }
  }
}
public SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill)
{
  // With no response object the timeout is zero, which makes SendRawSingle transmit and return at
  // once without waiting for a reply.
  return Send(request, responseToFill, responseToFill == null ? TimeSpan.Zero : Settings.DefaultResponseTimeout);
}
public SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill, int timeoutMs)
{
  // Splits milliseconds into seconds and remainder, e.g. 2500 becomes 2 s plus 500 ms.
  return Send(request, responseToFill, new TimeSpan(0, 0, 0, timeoutMs / 1000, timeoutMs % 1000));
}
public SendMessageResponse Send(IMessageRequest request, IMessageResponse responseToFill, TimeSpan timeout)
{
  if ( !IsConnected )
    throw new OltCommunicationException("You cannot send messages when not connected");

  // The tag comes from RequestCorrTag, so it follows the UDP link's sequence or the local counter.
  var requestBytes = MessagePacker.PackRequest(request, RequestCorrTag(), out var requestHeader);
  var sendRawResponse = SendRawInternal(requestBytes, requestHeader, timeout);

  // Unlike SendRaw, this overload never throws on a failed return code; the response is filled
  // only on success.
  if ( sendRawResponse.IsSuccess &&
       responseToFill != null )
  {
    using ( var ms = new MemoryStream(sendRawResponse.ReceivedBytes) )
    {
      // The reader starts after the header so Unpack sees only the message body.
      ms.Seek(sendRawResponse.ReceivedHeader.GetHeaderSize(), SeekOrigin.Begin);

      using ( var br = new BigEndianBinaryReader(ms) )
        responseToFill.Unpack(br);
    }
  }

  return new SendMessageResponse(request, responseToFill, sendRawResponse.SentBytes, sendRawResponse.ReceivedBytes, sendRawResponse.SentHeader, sendRawResponse.ReceivedHeader) { MessageManagement = MessageManagement };
}
public SendRawMessageResponse SendRaw(byte[] request)
{
  return SendRaw(request, Settings.DefaultResponseTimeout);
}
public SendRawMessageResponse SendRaw(byte[] request, int timeoutMs)
{
  return SendRaw(request, new TimeSpan(0, 0, 0, timeoutMs / 1000, timeoutMs % 1000));
}
public SendRawMessageResponse SendRaw(byte[] request, TimeSpan timeout)
{
  if ( !IsConnected )
    throw new OltCommunicationException("You cannot send messages when not connected");

  // The tag is whatever the caller put in the bytes; a tag already waiting for a reply is rejected
  // in SendRawWithTimeoutRetries.
  var requestHeader = MessageHeader.UnpackTx(request);
  var result = SendRawInternal(request, requestHeader, timeout);
  result.MessageManagement = MessageManagement;

  // Throws only when a reply arrived; when no reply arrives, the error comes as a
  // ResponseTimeoutException instead.
  if ( Settings.ThrowExceptionOnFailedReturnCodes &&
       result.ReceivedHeader != null &&
       !result.IsSuccess )
    throw new FailedReturnCodeException(result.ReceivedHeader, result.ReceivedBytes);

  return result;
}
protected virtual void OnWarningMessageRequested(SimpleEventArgs<string> e)
{
  // Handlers run later on the event queue, not on the thread that sent or received the bytes.
  eventQueue.Enqueue(() => WarningMessageRequested?.Invoke(this, e));
}
protected virtual void OnRawBytesReceived(RawBytesEventArgs e)
{
  eventQueue.Enqueue(() => RawBytesReceived?.Invoke(this, e));
}
protected virtual void OnRawBytesTransmitted(RawBytesEventArgs e)
{
  eventQueue.Enqueue(() => RawBytesTransmitted?.Invoke(this, e));
}
protected virtual void OnAutonomousMessageReceived(AutonomousMessageEventArgs e)
{
  eventQueue.Enqueue(() => AutonomousMessageReceived?.Invoke(this, e));
}
protected virtual void OnAutonomousMessageFailedParse(AutonomousFailedParseEventArgs e)
{
  eventQueue.Enqueue(() => AutonomousMessageFailedParse?.Invoke(this, e));
}
protected virtual void OnUncorrelatedResponseReceived(UncorrelatedResponseEventArgs e)
{
  eventQueue.Enqueue(() => UncorrelatedResponseReceived?.Invoke(this, e));
}
private void ConnectToEthernet(ConnectionInfo.EthernetInfo ethernetInfo)
{
  udp = new UdpComm(new IPEndPoint(new IPAddress(ethernetInfo.HostIP.ToArray()), ethernetInfo.HostPort), new IPEndPoint(new IPAddress(ethernetInfo.OltIP.ToArray()), ethernetInfo.OltPort));
  udp.DataReceived += UdpReceivedBytes;
}
private void ConnectToComtrol(ConnectionInfo.ComtrolInfo comtrolInfo)
{
  var comtrol = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(new IPAddress(comtrolInfo.IP.ToArray()), comtrolInfo.Port));

  // The port is adopted only if available; otherwise Connect's catch disconnects and the exception
  // propagates.
  if ( comtrol.IsAvailable )
    AssignSerialConnection(comtrol);
  else
    throw new OltCommunicationException("Could not open host comtrol: {0}: {1}", comtrolInfo.IP, comtrolInfo.Port);
}
private void ConnectToSerial(ConnectionInfo.SerialInfo serialInfo)
{
  var serial = new BuiltInSerialPort(serialInfo.Port);
  serial.BaudRate = serialInfo.BaudRate;

  if ( serial.IsAvailable )
    AssignSerialConnection(serial);
  else
    throw new OltCommunicationException("Could not open host serial port: COM{0}", serialInfo.Port);
}
private void AssignSerialConnection(SerialPortBase port)
{
  // Fields are set before Start so that messages from the processor find a complete link.
  hostSerial = port;
  hostSerialProcessor = new HostSerialProcessor(port);
  hostSerialProcessor.WarningMessageRequested += (sender, e) => OnWarningMessageRequested(e);
  hostSerialProcessor.MessageReceived += (sender, e) => SerialReceivedBytes(e.Item);

  hostSerialProcessor.Start();
}
private SendRawMessageResponse SendRawInternal(byte[] requestBytes, MessageHeader requestHeader, TimeSpan timeout)
{
  // A reply saying the OLT had no OAM bandwidth sends the request again, up to
  // OamBandwidthErrorRetries more times.
  var response = SendRawWithTimeoutRetries(requestBytes, requestHeader, timeout);
  // Each retry resends the same bytes with the same tag; with OamBandwidthErrorRetries = 2 there
  // are at most three sends in total.
  for ( int r = 0; r < Settings.OamBandwidthErrorRetries &&
                   response.ReceivedHeader != null &&
                   response.ReceivedHeader.HasReturnCode &&
                   response.ReceivedHeader.ReturnCode == ReturnCodes.NoOAMBandwidth; ++r )
    response = SendRawWithTimeoutRetries(requestBytes, requestHeader, timeout);
  return response;
}
private SendRawMessageResponse SendRawWithTimeoutRetries(byte[] requestBytes, MessageHeader requestHeader, TimeSpan timeout)
{
  // A zero timeout skips both the duplicate-tag check and the retry loop and makes one send.
  if ( timeout.Ticks > 0 )
  {
    var corrTag = requestHeader.CorrelationTag;

    lock ( transactionsSync )
      if ( transactions.ContainsKey(corrTag) )
        throw new OltCommunicationException("The requested correlation tag {0} is already in use", corrTag);

    // With TimeoutRetries = 2, two attempts swallow timeouts and the final call below makes a
    // third attempt whose exception propagates; with 0, only that final attempt runs.
    for ( int r = 0; r < Settings.TimeoutRetries; ++r )
      try
      {
        return SendRawSingle(requestBytes, requestHeader, timeout);
      }
      catch ( ResponseTimeoutException )
      {
      }
  }

  return SendRawSingle(requestBytes, requestHeader, timeout);
}
private SendRawMessageResponse SendRawSingle(byte[] requestBytes, MessageHeader requestHeader, TimeSpan timeout)
{
  // The delay is applied before every attempt, retries included.
  if ( Settings.DelayBetweenMessages.Ticks > 0 )
    System.Threading.Thread.Sleep(Settings.DelayBetweenMessages);

  if ( timeout.Ticks == 0 )
  {
    TransmitBytes(requestBytes);
    return new SendRawMessageResponse(requestBytes, null, requestHeader, null);
  }

  var corrTag = requestHeader.CorrelationTag;
  var resetEvent = new AutoResetEvent(false);
  var transaction = new TransactionInfo(corrTag, resetEvent);

  // Registered before transmitting, so a reply that comes back quickly still finds its
  // transaction.
  lock ( transactionsSync )
    transactions[corrTag] = transaction;

  TransmitBytes(requestBytes);
  // The return value is ignored; the correlator's state alone decides the outcome.
  resetEvent.WaitOne(timeout, false);

  // On a timeout the entry is dropped so late replies count as uncorrelated; a completed entry was
  // already removed by the receive path.
  if ( transaction.Correlator.State != MessageCorellatorState.Complete )
    lock ( transactionsSync )
      transactions.Remove(corrTag);

  switch ( transaction.Correlator.State )
  {
    case MessageCorellatorState.NoResponse:
      throw new ResponseTimeoutException(requestBytes, "No OLT response for {0} milliseconds", timeout.TotalMilliseconds);
    // Some parts of a multi-part reply arrived, but not the last one.
    case MessageCorellatorState.CollectingMultiPart:
      throw new ResponseTimeoutException(requestBytes, "OLT failed to complete sending multi-part responses");

    case MessageCorellatorState.Complete:
      return new SendRawMessageResponse(requestBytes, transaction.Correlator.GetFullBytes(), requestHeader, transaction.Correlator.FinalHeader);

    default:
      throw new NotSupportedException();
  }
}
private void TransmitBytes(byte[] bytes)
{
  // The transmitted event is queued before the bytes go out, even if the send then throws.
  OnRawBytesTransmitted(new RawBytesEventArgs(GetTimeStamp(), bytes));

  lock ( sendConnectSync )
  {
    if ( legacyComm != null )
      legacyComm.TxBytesToSocket(bytes, OltMessaging.MsgCorruptionType.MsgCorruptNone);
    else if ( udp != null )
      udp.Send(bytes);
    else if ( hostSerial != null )
      hostSerialProcessor.Send(bytes);
    else
      throw new InvalidOperationException();
  }
}
public ushort RequestCorrTag()
{
  lock ( corrTagSync )
  {
    // A UDP link supplies its own tags; the local counter serves only serial and wrapped links.
    if ( udp != null )
      return udp.GetNextCorrTag();

    var tag = currentCorrTag;
    // Example: 65535 returns 65535 and sets the counter to 0.
    currentCorrTag = unchecked(currentCorrTag == ushort.MaxValue ? (ushort)0 : (ushort)(currentCorrTag + 1));

    return tag;
  }
}
private void UdpReceivedBytes(object sender, UdpDataReceivedEventArgs e)
{
  ReactToAnyMessageReceived(e.Data);
}
private void SerialReceivedBytes(byte[] bytes)
{
  ReactToAnyMessageReceived(bytes);
}
private void ReactToAnyMessageReceived(byte[] bytes)
{
  OnRawBytesReceived(new RawBytesEventArgs(GetTimeStamp(), bytes));
  var header = MessageHeader.UnpackRx(bytes);

  // The header alone decides whether bytes are an autonomous message or a reply to a request.
  if ( header.IsMessageIDAutonomous )
    ReactToAutonomousMessageReceived(header, bytes);
  else
    ReactToResponseMessageReceived(header, bytes);
}
private void ReactToAutonomousMessageReceived(MessageHeader header, byte[] bytes)
{
  // Without message management, autonomous messages are dropped, parts included.
  if ( MessageManagement == null )
    return;

  var corrTag = header.CorrelationTag;

  if ( !autonomousCorrelators.ContainsKey(corrTag) )
    autonomousCorrelators.Add(corrTag, new MessageCorrelator(corrTag));

  var correlator = autonomousCorrelators[corrTag];
  correlator.RegisterReceived(header, bytes);

  if ( correlator.State == MessageCorellatorState.Complete )
  {
    // Removed on completion so the same tag can start a new message later.
    autonomousCorrelators.Remove(corrTag);
    var descriptor = MessageManagement.GetMessageDescriptor(header.MessageID);

    // An unknown message ID completes silently with no event.
    if ( descriptor != null )
    {
      // The response type is created through its parameterless constructor, outside the try below.
      var response = (IMessageResponse)Activator.CreateInstance(descriptor.ResponseType);
      var fullBytes = correlator.GetFullBytes();

      using ( var ms = new MemoryStream(fullBytes) )
      {
        ms.Seek(correlator.FinalHeader.GetHeaderSize(), SeekOrigin.Begin);
        BigEndianBinaryReader br = new BigEndianBinaryReader(ms);

        // Any exception while unpacking becomes a failed-parse event carrying the raw bytes.
        try
        {
          response.Unpack(br);
          OnAutonomousMessageReceived(new AutonomousMessageEventArgs(GetTimeStamp(), response, fullBytes));
        }
        catch
        {
          OnAutonomousMessageFailedParse(new AutonomousFailedParseEventArgs(GetTimeStamp(), fullBytes));
        }
      }
    }
  }
}
private void ReactToResponseMessageReceived(MessageHeader header, byte[] bytes)
{
  var corrTag = header.CorrelationTag;
  TransactionInfo transaction;

  lock ( transactionsSync )
    transaction = transactions.ContainsKey(corrTag) ? transactions[corrTag] : null;

  if ( transaction != null )
  {
    // Parts are registered outside the lock; only the dictionary lookup and removal are locked.
    transaction.Correlator.RegisterReceived(header, bytes);

    if ( transaction.Correlator.State == MessageCorellatorState.Complete )
    {
      // Removing the entry before Set means the woken sender finds the transaction gone and keeps
      // it.
      lock ( transactionsSync )
        transactions.Remove(corrTag);

      transaction.ResetEvent.Set();
    }
  }
  else
    OnUncorrelatedResponseReceived(new UncorrelatedResponseEventArgs(GetTimeStamp(), bytes, header));
}
public TimeSpan GetTimeStamp()
{
  var ticksInMicro = stopWatch.Ticks_us - stopWatchTicksAtStart;
  // TimeSpan ticks are 100 ns, so 1500 µs becomes 15000 ticks, i.e. 1.5 ms.
  return new TimeSpan(ticksInMicro * 10);
}
void IDisposable.Dispose()
{
  // Reachable only through an IDisposable reference or a using block; it disconnects the link.
  Disconnect();
}
}
}
