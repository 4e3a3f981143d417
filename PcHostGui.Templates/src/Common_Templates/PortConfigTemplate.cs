/*
 * Holds the editable settings of one device port and moves them to and from the device over
 * Comm.Comm. Applying first sends an enable or disable request chosen by Enabled. Only if that
 * succeeds does it send one SetPortRequest with the remaining fields. Reverting sends a
 * GetPortRequest and copies the response back into every property, including LinkUp, which is read
 * but never sent. Both directions address the port by converting Port.Label with the OLT context,
 * and each returns false as soon as a request fails.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Common_Templates
{
	public abstract class PortConfigTemplate : PortSettingsTemplate
	{
		public enum PortDuplex : byte
		{
			Half = 0,
			Full = 1
		}
		/// <summary>
		/// Cast directly to the message MdiMode, so the member order sets the value sent: None is 0
		/// and Crossover is 3.
		/// </summary>
		public enum PortMdiMode : byte
		{
			None,
			Auto,
			Manual,
			Crossover
		}
        /// <summary>
        /// These values (Off 0, On 1, PerLink 2, PerOnu 3) are cast through byte to and from the
        /// message FecMode, so reordering the members changes what is sent and how responses are
        /// read.
        /// </summary>
        public enum PortFecMode
        {
            Off,
            On,
            PerLink,
            PerOnu
        }
        /// <summary>
        /// Also cast through byte to the message RamanMitigationMode, so Off must stay 0,
        /// IdlePacketInsert 1 and Scramble 2.
        /// </summary>
        public enum PortRamanMitigationMode
        {
            Off,
            IdlePacketInsert,
            Scramble
        }

		#region properties

		public bool Enabled { get; set; }
		public bool LinkUp { get; set; }
        public PortSpeed Speed { get; set; }
		public PortDuplex Duplex { get; set; }
		public bool FlowControlEnabled { get; set; }
		public bool DiscardFramesWithLengthErrors { get; set; }
		public bool AutoNegotiationEnabled { get; set; }
		public PortMdiMode MdiMode { get; set; }

        public PortFecMode UpstreamFecMode { get; set; }
        public PortFecMode DownstreamFecMode { get; set; }
        public PortRamanMitigationMode RamanMitigationMode { get; set; }
        public bool ExtraPacketFiltering { get; set; }
		#endregion

		/// <summary>
		/// Sets Enabled flag
		/// </summary>
		public PortConfigTemplate() : base() {
            // The defaults describe a disabled, half-duplex 10 Mbps port with every optional
            // feature off.
            Enabled = false;
			LinkUp = false;
			Speed = PortSpeed.TenMbps;
			Duplex = PortDuplex.Half;
			FlowControlEnabled = false;
			DiscardFramesWithLengthErrors = false;
			AutoNegotiationEnabled = false;
			MdiMode = PortMdiMode.None;

            UpstreamFecMode = PortFecMode.Off;
            DownstreamFecMode = PortFecMode.Off;
            RamanMitigationMode = PortRamanMitigationMode.Off;
            ExtraPacketFiltering = false;
        }

		/// <summary>
		/// Sends only the enable state, using EnablePortRequest when Enabled is true and
		/// DisablePortRequest otherwise. Returns false when that request fails and true otherwise.
		/// </summary>
		public bool ApplyEnabledOnly()
		{
			if (Enabled)
			{
				EnablePortRequest oRequest = new EnablePortRequest();
				oRequest.PortToEnable = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);				
				if (!oRequest.TrySend(Comm.Comm).IsSuccess)
				{
					return false;
				}
			}
			else
			{
				DisablePortRequest oRequest = new DisablePortRequest();
				oRequest.PortToDisable = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
                if (!oRequest.TrySend(Comm.Comm).IsSuccess)
				{
					return false;
				}
			}
			return true;
		}

		protected override bool ApplySingleInner()
		{
			// Returning here means a failed enable or disable leaves every other port setting
			// unsent.
			if(!ApplyEnabledOnly())
			{
				return false;
			}
			SetPortRequest oRequest = new SetPortRequest();
			oRequest.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
			oRequest.Speed = Speed;
			// The message carries duplex as a bool: true for Full and false for Half.
			oRequest.Duplex = (Duplex == PortConfigTemplate.PortDuplex.Full);
			oRequest.FlowControl = FlowControlEnabled;
			oRequest.Autonegotiate = AutoNegotiationEnabled;
			oRequest.LengthErrorDiscard = DiscardFramesWithLengthErrors;
			oRequest.MdiMode = (Ixnedex.Host.Messages.Tip.Structures.MdiMode)MdiMode;
			oRequest.FecUp = (FecMode)(byte)UpstreamFecMode;
			oRequest.FecDown = (FecMode)(byte)DownstreamFecMode;
			oRequest.RamanMitigation = (RamanMitigationMode)(byte)RamanMitigationMode;
			oRequest.ExtraPacketFiltering = ExtraPacketFiltering;
			return oRequest.TrySend(Comm.Comm).IsSuccess;
		}

        protected override bool RevertSingleInner()
        {
            GetPortRequest oRequest = new GetPortRequest();
            oRequest.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
			GetPortRequest.SendResult oSend = oRequest.TrySend(Comm.Comm);
			if (!oSend.IsSuccess)
			{
				return false;
			}
			Speed = oSend.Response.Speed;
			// A true duplex flag in the response maps back to Full and false to Half, mirroring
			// the apply side.
			Duplex = oSend.Response.Duplex ? PortConfigTemplate.PortDuplex.Full : PortConfigTemplate.PortDuplex.Half;
			FlowControlEnabled = oSend.Response.FlowControl;
			AutoNegotiationEnabled = oSend.Response.Autonegotiate;
			DiscardFramesWithLengthErrors = oSend.Response.LengthErrorDiscard;
			Enabled = oSend.Response.Enabled;
			LinkUp = oSend.Response.Linked;
			MdiMode = (PcHostGui.Templates.Common_Templates.PortConfigTemplate.PortMdiMode)oSend.Response.MdiMode;
			UpstreamFecMode = (PcHostGui.Templates.Common_Templates.PortConfigTemplate.PortFecMode)oSend.Response.FecUp;
			DownstreamFecMode = (PcHostGui.Templates.Common_Templates.PortConfigTemplate.PortFecMode)oSend.Response.FecDown;
			RamanMitigationMode = (PcHostGui.Templates.Common_Templates.PortConfigTemplate.PortRamanMitigationMode)oSend.Response.RamanMitigation;
			// When the response lacks the extra-filtering field, the flag becomes false rather
			// than keeping the local value.
			ExtraPacketFiltering = oSend.Response.HasExtraPacketFiltering ? oSend.Response.ExtraPacketFiltering : false;
            return true;
		}

        private bool IsOltPort { get { return Parent is PcHostGui.Templates.OLT_Templates.OltPortTemplate; } }
	}
}
