using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.PcHostGui.Plugin;
using OltCommunicationLib;
using PcHostGui.Templates.ONU_Templates;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// What the program hands a plugin: one entry per session and the actions on the list of
    /// connections.
    /// </summary>
    public class PluginConnectionData : IConnectionData
    {
        public IList<IOltConnection> OltConnections { get; private set; }
        public IGlobalGuiPluginActions Actions { get; private set; }

        public PluginConnectionData(IEnumerable<Session> sessions, IGlobalGuiPluginActions actions)
        {
            OltConnections = sessions.Select(s => (IOltConnection)new PluginOltConnection(s)).ToList().AsReadOnly();
            Actions = actions;
        }
    }

    /// <summary>
    /// One session as a plugin sees it, with the actions a plugin may run on its OLT.
    /// </summary>
    public class PluginOltConnection : IOltConnection, IGuiPluginActions, IGuiPluginData
    {
        public Session Session { get; private set; }

        public PluginOltConnection(Session session)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            Session = session;
        }

        public bool Connected { get { return Session.Connected; } }

        public NamedConnectionInfo Info { get { return Session.ConnectionInfo; } }

        public OltCommunication OltComm
        {
            get { return Session.Created ? Session.Connection.Comm : null; }
        }

        public IGuiPluginActions Actions { get { return this; } }

        public IGuiPluginData Data { get { return this; } }

        public bool IsOltStandby
        {
            get
            {
                var olt = Session.Olt;
                return olt != null && olt.EponPorts.Count > 0 &&
                       olt.EponPorts.All(p => olt.IsStandbyEponPort(p.PortNum));
            }
        }

        public void RediscoverOlt()
        {
            if (Session.Connected)
                Session.StateManager.RediscoverOlt();
        }

        public void ResetOlt()
        {
            if (Session.Connected)
                Session.StateManager.ResetOlt();
        }

        public void ResetOnu(MacAddress onuMac)
        {
            if (!Session.Connected)
                return;
            OnuTemplate onu = Session.Olt.GetAllOnus().Find(o => onuMac.Equals(o.Mac));
            if (onu != null)
                Session.StateManager.ResetOnu(onu);
        }

        public void SetOltStandby()
        {
            if (Session.Olt != null)
                Session.Olt.SetStandbyOnAllEponPorts();
        }

        public void SetOltNotStandby()
        {
            if (Session.Olt != null)
                Session.Olt.SetStandbyEponPorts();
        }
    }

    /// <summary>
    /// Adds or removes connections of the program on a plugin's request.
    /// </summary>
    public class PluginGlobalActions : IGlobalGuiPluginActions
    {
        private readonly Action<NamedConnectionInfo> addConnection;
        private readonly Action<IpAddress> removeConnection;

        public PluginGlobalActions(Action<NamedConnectionInfo> addConnection, Action<IpAddress> removeConnection)
        {
            this.addConnection = addConnection;
            this.removeConnection = removeConnection;
        }

        public void AddConnection(NamedConnectionInfo connectionInfo)
        {
            addConnection(connectionInfo);
        }

        public void RemoveConnection(IpAddress oltIP)
        {
            removeConnection(oltIP);
        }
    }
}
