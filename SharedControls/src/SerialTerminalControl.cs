/*
 * Bridges a serial port and the terminal grid: each byte raised by the port's RxByte event is
 * appended as a char to a shared buffer under a lock, and a thread-pool timer firing every 100 ms
 * drains that buffer on the UI thread into ProcessMultiCharacterInput. Characters the user types
 * are sent to the open port as single bytes.
 */
using System.Linq;
using System.Text;
using GenericSerialPort;
using System.Threading;
using System.Windows.Forms;

namespace SharedControls {
	public class SerialTerminalControl : TerminalGridControl {
		SerialPortBase curSerial;
		public SerialPortBase SerialPort {
			get {
				lock (sync) {
					return curSerial;
				}
			}
			set {
				lock (sync) {
					// Detaches the old port's handler before attaching the new one, so only the
					// current port feeds the buffer.
					if (curSerial == value) return;
					if (curSerial != null) {
						curSerial.RxByte -= SerialRxByte;
					}
					curSerial = value;
					if (curSerial != null) {
						curSerial.RxByte += SerialRxByte;
					}
				}
			}
		}
		readonly object sync = new object();
		System.Threading.Timer timer;
		StringBuilder serialBuf;

		public SerialTerminalControl() {
			serialBuf = new StringBuilder();
			timer = new System.Threading.Timer(TimerInterval, null, 0, 100);
		}

		protected override void Dispose(bool disposing) {
			timer.Dispose();
			base.Dispose(disposing);
		}
		
		protected override void OnUserCharacterProduced(UserCharEventArgs e) {
			base.OnUserCharacterProduced(e);
			if (curSerial != null && curSerial.IsOpen) {
				lock (sync) {
					curSerial.WriteByte((byte)e.Character);
				}
			}
		}

		void SerialRxByte(byte b) {
			lock (sync) {
				serialBuf.Append((char)b);
			}
		}
		
		void TimerInterval(object ignored) {
			if (IsDisposed || Disposing) return;
			if (InvokeRequired) {
				try {
					// Re-enters on the UI thread; the exceptions are swallowed because the control
					// can be disposed between the check above and this Invoke.
					Invoke((MethodInvoker)(() => TimerInterval(null)));
				} catch (System.ObjectDisposedException) {
				} catch (System.InvalidOperationException) {
				}
				return;
			}
			if (!IsHandleCreated) return;
			string thisBuf;
			lock (sync) {
				thisBuf = serialBuf.ToString();
				// Swapping in a new builder lets the drained text be processed outside the lock,
				// so RxByte callbacks are not held up by grid drawing.
				serialBuf = new StringBuilder();
			}
			ProcessMultiCharacterInput(thisBuf);
		}
	}
}
