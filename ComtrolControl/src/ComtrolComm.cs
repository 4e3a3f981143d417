/*
 * Wraps a TCP connection to a remote endpoint and raises the bytes it receives through the RxBytes
 * event. Connect opens the socket and starts an asynchronous receive loop: SocketRx copies each
 * chunk out of the shared receive buffer, raises the event, then posts the next receive. Send,
 * Close, Connect and SocketRx are synchronized on the instance, and a null socket marks the
 * connection as closed. PrintToCli injects local text through the same event as if it had been
 * received.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace ComtrolControl {
	/// <summary>
	/// Class that wraps a connection to a com port
	/// </summary>
	public class ComtrolComm : IDisposable {
  #region public events
  private Action<ComtrolComm, byte[]> rxBytes;
  public event Action<ComtrolComm, byte[]> RxBytes {
   [MethodImpl(MethodImplOptions.Synchronized)]
   add { rxBytes += value; }
   [MethodImpl(MethodImplOptions.Synchronized)]
   remove { rxBytes -= value; }
  }

  #endregion
  #region public fields
  private IPEndPoint remote;
  public IPEndPoint Remote { get { return remote; } private set { remote = value; } }
  #endregion

  public bool IsOpen { get { return socket != null; } }

  #region private fields

  private Socket socket = null;

  private byte[] recieveBuffer = new byte[2048];
  #endregion

  internal ComtrolComm(IPEndPoint remote) {
   Remote = remote;
  }

  private bool disposed = false;

  internal void PrintToCli(string output) {
   // A newline is appended when missing so a line-splitting subscriber sees a complete line, e.g.
   // "ok" becomes "ok\n".
   if (!output.EndsWith("\n")) {
    output += "\n";
   }
   OnRxBytes(System.Text.Encoding.ASCII.GetBytes(output));
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void Send(byte[] bytes) {
   if (socket != null) socket.Send(bytes);
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void Close() {
   if (socket != null) {
    socket.Close();
    socket = null;
   }
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void Connect() {
   if (disposed) throw new InvalidOperationException("Cannot connect with a disposed serial port");

   // Connecting while already open does nothing.
   if (socket != null) return;

   try {
    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
    socket.Connect(Remote);
    socket.BeginReceive(recieveBuffer, 0, recieveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRx), socket);
   } catch {
    // The partly built socket is closed and cleared so IsOpen stays false and a later Connect can
    // retry; the original exception is then rethrown.
    try {
     socket.Close();
    } catch { }
    socket = null;
    throw;
   }
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void SocketRx(IAsyncResult result) {
   try {
    if (socket == null) return;
    try {
     int bytes = socket.EndReceive(result);
     // Zero bytes means the remote side closed; returning without another BeginReceive ends the
     // loop, though socket stays non-null until Close.
     if (bytes == 0) return;
     // The data is copied out because recieveBuffer is reused by the next BeginReceive.
     byte[] rxData = new byte[bytes];
     Array.Copy(recieveBuffer, 0, rxData, 0, bytes);
     OnRxBytes(rxData);
    } catch (SocketException) {
     return;
    }
    socket.BeginReceive(recieveBuffer, 0, recieveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRx), socket);
   } catch (ObjectDisposedException) {
   } catch (ArgumentException) {

   }
  }

  private void OnRxBytes(byte[] rxData) {
   if (rxBytes != null) rxBytes(this, rxData);
  }

  private void Dispose(bool disposing) {
   if (!disposed) {
    if (disposing) {
     Close();
    }
    // Set on the finalizer path too, so any later Connect throws.
    disposed = true;
   }
  }
  public void Dispose() {
   Dispose(true);
   GC.SuppressFinalize(this);
  }

  ~ComtrolComm() { Dispose(false); }
 }
}
