/*
 * Turns a shared low-level port into a text stream. Each received chunk is passed byte by byte to
 * ByteReady, appended to an in-memory buffer, and reported through LineReady. ReadLine takes lines
 * out of that buffer under the same lock. Instances are cached per "ip:port" key, so callers
 * asking for the same endpoint share one stream. Connect must run before reading, because it
 * creates the buffer.
 */
using System;
using System.Collections;
using System.Text;
using Utilities;
using System.Net.Sockets;
using System.IO;
namespace ComtrolControl
{
	public class ComtrolTextStream
	{
		public event EventHandler DisconnectOccured;
		MemoryStream ms;
		StreamReader sr;
		LowLevelComtrolPort cli;
		/// <summary>
		/// Keyed by the endpoint text "ip:port"; asking twice for the same address and port 4001
		/// yields one key and one shared instance.
		/// </summary>
		private static Hashtable streams = Hashtable.Synchronized(new Hashtable());

        public bool Connected
        {
            get
            {
                return cli.Connected;
            }
        }
        public IpAddress ComtrolIp
        {
            get
            {
                return cli.ComtrolIp;
            }
        }
        public UInt16 ComtrolPort
        {
            get
            {
                return cli.ComtrolPort;
            }
        }
		public void Connect()
		{
			ms = new MemoryStream();
			sr = new StreamReader(ms, Encoding.UTF8, false, 1);
			cli.Connect();
            cli.RxBytes += new ByteSender(cli_RxBytes);
  		}
		public void Disconnect()
		{
			sr.Close();
			ms.Close();
			cli.Disconnect();
		}
		public static ComtrolTextStream GetStream(IpAddress ip, UInt16 port)
		{
            if (!streams.Contains(ip + ":" + port))
			{
                streams.Add(ip + ":" + port, new ComtrolTextStream(ip, port));
			}
            return (ComtrolTextStream)streams[ip + ":" + port];
		}
        private ComtrolTextStream(IpAddress ip, UInt16 port)
		{
			cli=LowLevelComtrolPort.GetPort(ip, port);
            cli.DisconnectOccured += new EventHandler(cli_DisconnectOccured);
		}

		public string ReadLine()
		{
			// Locks the same object as cli_RxBytes, so extracting a line never interleaves with an
			// append to the buffer.
			lock(this)
			{
				return Utilities.util.ReadLineFrom(ms);
			}
		}
		public event EventHandler LineReady;
        public event SingleByteSender ByteReady;
		public void SendBytes(params byte[] bytes)
		{
			cli.SendBytes(bytes);
		}
		public void SendString(string s)
		{
			cli.SendBytes(System.Text.Encoding.ASCII.GetBytes(s));
		}
		private void cli_RxBytes(byte[] s)
		{
			lock(this)
			{
				foreach (byte b in s)
				{
					OnByteReady(b);
				}
				// Position is moved to the end before each write, so new bytes land after
				// everything already buffered, wherever reading left the position.
				ms.Position= ms.Length;
				ms.Write(s, 0, s.Length);
				if (LineReady!=null)
				{
					util.SignalEventForNewLines(s, LineReady, this);
				}
			}
		}
        void OnByteReady(byte b)
        {
            if (ByteReady != null)
            {
                ByteReady(b);
            }
        }
        void cli_DisconnectOccured(object sender, EventArgs e)
        {
            if (DisconnectOccured != null)
            {
                DisconnectOccured(this, EventArgs.Empty);
            }
            // Unsubscribes so that a later Connect, which subscribes again, does not deliver each
            // chunk twice.
            cli.RxBytes -= new ByteSender(cli_RxBytes);
        }
    }
}
