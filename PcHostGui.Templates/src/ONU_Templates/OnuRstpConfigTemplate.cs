/*
 * Holds an ONU's RSTP bridge settings and each port's priority and path cost, with the ONU chosen
 * by MAC. Apply copies every bridge field and each Ports entry into one set request. Revert fills
 * the same fields from a get reply and rebuilds Ports. The constructor's bridge values stay in
 * effect until a revert replaces them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;


namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("RSTP Config", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuRstpConfigTemplate : OnuSettingsTemplate
    {
        #region Sub-types

        /// <summary>
        /// Per-port entry of Ports; it carries no port number, so its place in the list is what
        /// ties it to a device port.
        /// </summary>
        public class Port : ExtensibleObject
        {
            #region Exposed Properties

            public byte Priority { get; set; }
            public uint PathCost { get; set; }

            #endregion

            #region Constructors

            public Port()
            {
                Priority = 0;
                PathCost = 0;
            }

            #endregion
        }
        #endregion

        #region Exposed Properties

        public UInt16 BridgePri { get; set; }
        public UInt16 MaxAgeWhenRoot { get; set; }
        public UInt16 HelloTimeWhenRoot { get; set; }
        public UInt16 ForwardDelayWhenRoot { get; set; }
        public OnuRstpBridgeMode BridgeMode { get; set; }
        public List<Port> Ports { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// An apply made before any revert sends these defaults and an empty port list.
        /// </summary>
        public OnuRstpConfigTemplate()
            : base()
        {
            BridgePri = 0;
            MaxAgeWhenRoot = 600;
            HelloTimeWhenRoot = 100;
            ForwardDelayWhenRoot = 400;
            BridgeMode = OnuRstpBridgeMode.Enabled;
            Ports = new List<Port>();
        }

        #endregion

        #region Private Methods

        protected override bool ApplySingleInner()
        {
            var msg = new SetOnuRstpControlRequest();
            msg.Target = Onu.Mac;
            msg.BridgePri = BridgePri;
            msg.BridgeMode = BridgeMode;
            msg.MaxAgeWhenRoot = MaxAgeWhenRoot;
            msg.HelloTimeWhenRoot = HelloTimeWhenRoot;
            msg.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            
            // Entries are added in list order, which is the only thing matching them to ports on
            // the device.
            foreach(Port port in Ports)
            {
                OnuRstpControlPort portStruct = new OnuRstpControlPort();
                portStruct.PortPri = port.Priority;
                portStruct.PortCost = port.PathCost;
                
                msg.Ports.Add(portStruct);
            }

            // Returns false when the send fails; the template's values are kept either way.
            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOnuRstpControlRequest();
            request.Target = Onu.Mac;

            var sendResult = request.TrySend(Comm.Comm);
            // A failed get leaves every field and Ports unchanged.
            if(sendResult.IsSuccess == false)
                return false;

            BridgePri = sendResult.Response.BridgePri;
            BridgeMode = sendResult.Response.BridgeMode;
            MaxAgeWhenRoot = sendResult.Response.MaxAgeWhenRoot;
            HelloTimeWhenRoot = sendResult.Response.HelloTimeWhenRoot;
            ForwardDelayWhenRoot = sendResult.Response.ForwardDelayWhenRoot;
            // Ports is cleared before refilling so it ends with exactly the reply's entries, in
            // the reply's order; an empty reply leaves it empty.
            Ports.Clear();
            
            foreach (var portStruct in sendResult.Response.Ports)
            {
                var port = new Port();

                port.Priority = portStruct.PortPri;
                port.PathCost = portStruct.PortCost;
                
                Ports.Add(port);                
            }

            return true;
        }

        #endregion
    }
}
