/*
 * Owns one connection to an OLT, together with the OLT template and the StateManager built on it,
 * for the connection info given at construction. Connect creates the connection object on first
 * use. On the first successful connect it builds the template and state manager; on later connects
 * it stops the manager and rediscovers the OLT. Disconnect stops the manager and closes the link
 * but keeps every object for reuse. Batch-change events from the template are raised again with
 * the session as sender.
 */
using System;
using System.Net.Sockets;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui
{
    public class Session
    {
        private NamedConnectionInfo connInfo;
        private OltConnection conn;
        private OltTemplate olt;
        private StateManager stateMan;

        public NamedConnectionInfo ConnectionInfo
        {
            get { return connInfo; }
        }
        public bool Connected
        {
            // Connected needs both a live link and a StateManager, so on the first Connect there
            // is a moment when Created is true but Connected is still false.
            get { return ( conn != null && conn.IsConnected && stateMan != null); }
        }
        public bool Created
        {
            get { return conn != null; }
        }
		public OltConnection Connection {
			get { return conn; }
		}
		public OltTemplate Olt
		{
            get { return olt; }
		}
        public StateManager StateManager
        {
            get { return stateMan; }
        }

        public bool BatchChangesRequested
        {
            get
            {
                return olt != null && olt.BatchChangesRequested;
            }
        }

        public event EventHandler BatchChangesStarted;
        public event EventHandler BatchChangesEnded;

        public Session(NamedConnectionInfo connInfo)
		{
            if (connInfo == null)
                throw new ArgumentNullException("connInfo");

		    this.connInfo = connInfo;
		}

        public void Connect()
        {
            bool successfulConnect = false;

            try
            {
                if (conn == null)
                    conn = new OltConnection();

                conn.ConnectionInfo = connInfo;

                conn.Connect();

                // The template and the manager are always created together. If exactly one of them
                // is null, the state is inconsistent and Connect throws, which the finally block
                // turns into a disconnect.
                if (olt != null && stateMan != null)
                {
                    stateMan.Stop();
                    stateMan.RediscoverOlt();
                }
                else if (olt == null && stateMan == null)
                {
                    olt = new OltTemplate();
                    olt.SetComm(conn);
                    olt.BatchChangesStarted += (sender, e) => OnBatchChangesStarted(e);
                    olt.BatchChangesEnded += (sender, e) => OnBatchChangesEnded(e);
                    stateMan = new StateManager(olt);
                }
                else 
                {
                    throw new ApplicationException("Invalid Session state on Connect()");
                }

                successfulConnect = true;
            }
            finally
            {
                if (!successfulConnect)
                {
                    this.Disconnect();
                }

                // Runs whether the connect succeeded or failed. Because it runs after
                // conn.Connect(), the new retry and timeout settings only affect traffic after the
                // connection is made.
                this.ApplyOltConnectionSettings();
            }
        }

        public void Disconnect()
        {
            if (stateMan != null)
                stateMan.Stop();

            if (conn != null && conn.IsConnected)
                conn.Disconnect();

            if (olt != null)
                olt.State = OltTemplate.States.Disconnected;
        }

        public void ApplyOltConnectionSettings()
        {
            if (this.Created)
            {
                // The retry count comes from the application settings, and OltResponseTimeout is
                // read as milliseconds.
                this.conn.Comm.Settings.TimeoutRetries = Settings.Current.NumRetries;
                this.conn.Comm.Settings.DefaultResponseTimeout = TimeSpan.FromMilliseconds(
                    Settings.Current.OltResponseTimeout);
            }
        }


        protected virtual void OnBatchChangesStarted(EventArgs e)
        {
            if (BatchChangesStarted != null)
                BatchChangesStarted(this, e);
        }

        protected virtual void OnBatchChangesEnded(EventArgs e)
        {
            if (BatchChangesEnded != null)
                BatchChangesEnded(this, e);
        }
    }
}
