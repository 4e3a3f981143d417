/*
 * Adapts a ComtrolComm connection to GenericSerialPort.SerialPortBase. Each received chunk goes
 * byte by byte to base.OnRecievedByte and is also assembled into lines in a circular buffer; every
 * '\n'-terminated line, with '\r' dropped, is raised through OnRxLine with timing data. Writes,
 * Open and Close forward to the comm object. The XML methods persist the IP and port, and
 * CreateFromXml and ComtrolSerialAddr.ToSerialPort obtain ports through
 * ComtrolServer.GetComtrolSerialPort. Equality and hashing depend only on IP and port.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

using Utilities;

namespace ComtrolControl {
	/// <summary>
	/// Serial port that interfaces via a comtrol controller.
	/// </summary>
 public partial class ComtrolSerialPort : GenericSerialPort.SerialPortBase, IDisposable {
  #region private fields
  /// <summary>
  /// Dispose only unsubscribes from this object; it does not close or dispose it.
  /// </summary>
  internal ComtrolComm comm;
  #endregion

  #region public fields

  /// <summary>
  /// Gets the IP address of the comtrol to which this serial port is connected.
  /// </summary>
  private IpAddress ip;
  public IpAddress Ip { get { return ip; } private set { ip = value; } }

  /// <summary>
  /// Gets the port of the comtrol to which this serial port is connected.
  /// </summary>
  private ushort port;
  public ushort Port { get { return port; } private set { port = value; } }

  #endregion

  private bool disposed = false;
  private CircBuf buf = new CircBuf(32768);
  internal ComtrolSerialPort(ComtrolComm comm) {
   Ip = new IpAddress(comm.Remote.Address.GetAddressBytes());
   Port = (ushort)comm.Remote.Port;
   this.comm = comm;
   // From here on, received data and PrintToCli text both arrive in comm_RxBytes.
   this.comm.RxBytes += new Action<ComtrolComm, byte[]>(comm_RxBytes);
  }

  void comm_RxBytes(ComtrolComm arg1, byte[] arg2) {
   // Call parent class's method to attempt to parse as line
   arg2.ForEach(base.OnRecievedByte);

   // The lock is needed because the socket callback and PrintToCli can call this handler on
   // different threads.
   lock (buf) {
    // Attempt to take a line
    foreach (var b in arg2) {
     // Carriage returns are dropped, so "ok\r\n" yields the line "ok".
     if (b == '\r') continue;
     // Add to circular buffer
     try {
      // When Add throws, the buffer is treated as full: its whole content is emitted as one line
      // with no newline, and the byte is then added to the now-empty buffer.
      buf.Add(b);
     } catch {
      // full if we fail
      var bytes = new byte[buf.Count];
      for (int i = 0; i < bytes.Length; i++) {
       bytes[i] = buf.Out();
      }
      // just convert to ascii
      OnRxLine(Encoding.ASCII.GetString(bytes));
      buf.Add(b);
     }
    }
    // until we've emptied the circular buffer
    while (true) {
     // Search for a newline
     byte[] line = null;
     // The index of the first '\n' is the line length, e.g. buffered "ab\ncd" gives 2, line "ab",
     // and leaves "cd" for a later chunk.
     for (int i = 0; i < buf.Count; i++) {
      if (buf[i] == '\n') {
       line = new byte[i];
       break;
      }
     }
     if (line != null) {
      for (int i = 0; i < line.Length; i++) {
       line[i] = buf.Out();
      }
      {
       // The newline itself is removed and discarded.
       byte newline = buf.Out();
       Debug.Assert(newline == '\n');
      }
      OnRxLine(Encoding.ASCII.GetString(line));
     } else break;
    }
   }
  }

  private void OnRxLine(string output) {
   var l = new GenericSerialPort.RxSerialLine();
   // TimeStart is the current time minus StopWatchSingleton.Watch.Ticks_us multiplied by ten
   // TimeSpan ticks.
   l.TimeStart = DateTime.Now.Subtract(new TimeSpan(StopWatchSingleton.Watch.Ticks_us * 10));
   l.TimeStamp = StopWatchSingleton.Watch.Timer_us;
   l.Line = output;
   base.OnRecievedLine(l);
  }

  public override void WriteByte(byte b) {
   comm.Send(new byte[] { b });
  }
  public override void WriteBytes(byte[] bytes) {
   comm.Send(bytes);
  }

  protected override void SendLine(string line) {
   // The text is sent as given in ASCII, with no line terminator appended.
   comm.Send(Encoding.ASCII.GetBytes(line));
  }

  public override void PrintToCli(string line) {
   comm.PrintToCli(line);
  }

  public override void Open() {
   comm.Connect();
  }

  public override void Close() {
   comm.Close();
  }

  public override bool IsAvailable {
   // Always reports true.
   get { return true; }
  }

  public override bool IsOpen {
   get { return comm.IsOpen; }
  }

  #region GenericSerialPort.SerialPortBase Members

  /// <summary>
  /// The ComtrolIp and Port attributes written here are the ones read back by CreateAddrFromXml and
  /// CreateFromXml.
  /// </summary>
  public override void ToXml(XmlTextWriter txt) {
			txt.WriteStartElement("SerialPort");
   txt.WriteAttributeString("ComtrolIp", Ip.ToString());
   txt.WriteAttributeString("Port", Port.ToString());
   txt.WriteAttributeString("Assembly", this.GetType().Assembly.FullName);
   txt.WriteAttributeString("Type", this.GetType().FullName);
   txt.WriteEndElement();
  }

  public override string ToString() {
   return "Comtrol: " + Ip + ":" + Port;
  }

  /// <summary>
  /// Holds only an IP and port; ToSerialPort resolves them to a port through ComtrolServer.
  /// </summary>
  class ComtrolSerialAddr : GenericSerialPort.SerialPortAddr {
   private IpAddress ip;
   private ushort port;
   public IpAddress Ip { get { return ip; } private set { ip = value; } }
   public ushort Port { get { return port; } set { port = value; } }
   public ComtrolSerialAddr(IpAddress ip, ushort port) {
    Ip = ip;
    Port = port;
   }

   public override string ToString() {
    return "Comtrol: " + Ip + ":" + Port;
   }

   public override GenericSerialPort.SerialPortBase ToSerialPort() {
    return ComtrolServer.GetComtrolSerialPort(new IPEndPoint(new IPAddress(Ip.ToArray()), Port));
   }
  }

  public static GenericSerialPort.SerialPortAddr CreateAddrFromXml(XmlTextReader txt) {
   // Throws only when the element name is not SerialPort and the Type attribute also differs from
   // the compared string.
   if (txt.Name != "SerialPort" && txt.GetAttribute("Type") != typeof(ComtrolSerialPort).GetType().FullName) {
    throw new InvalidOperationException("Cannot parse comtrol");
   }
   var ip = new IpAddress(txt.GetAttribute("ComtrolIp"));
   // ushort.Parse throws on a missing or out-of-range port such as "70000".
   var port = ushort.Parse(txt.GetAttribute("Port"));
   return new ComtrolSerialAddr(ip, port);
  }

  public override GenericSerialPort.SerialPortAddr ToAddr() {
   return new ComtrolSerialAddr(Ip, Port);
  }

  public static ComtrolSerialPort CreateFromXml(XmlTextReader txt) {
   if (txt.Name != "SerialPort" && txt.GetAttribute("Type") != typeof(ComtrolSerialPort).GetType().FullName) {
    throw new InvalidOperationException("Cannot parse comtrol");
   }
   var ip = new IpAddress(txt.GetAttribute("ComtrolIp"));
   var port = ushort.Parse(txt.GetAttribute("Port"));
   return ComtrolServer.GetComtrolSerialPort(new IPEndPoint(new IPAddress(ip.ToArray()), port));
  }

  public override bool Equals(object obj) {
   var comtrol = obj as ComtrolSerialPort;
   if (comtrol != null) {
    return Ip.Equals(comtrol.Ip) && Port == comtrol.Port;
   }
   return false;
  }

  /// <summary>
  /// Hashes the "Comtrol: ip:port" text, built from the same Ip and Port that Equals compares.
  /// </summary>
  public override int GetHashCode() {
   return ToString().GetHashCode();
  }
  #endregion

  private void Dispose(bool disposing) {
   if (!disposed) {
    if (disposing) {
     if (comm != null) {
      // A newly created delegate still removes the handler, because removal matches on target and
      // method.
      comm.RxBytes -= new Action<ComtrolComm, byte[]>(comm_RxBytes);
     }
    }
    disposed = true;
   }
  }
  public void Dispose() {
   Dispose(true);
   GC.SuppressFinalize(this);
  }

  /// <summary>
  /// On the finalizer path only the flag is set; the handler is not removed.
  /// </summary>
  ~ComtrolSerialPort() { Dispose(false); }
 }
}
