/*
 * Describes an ONU's rapid spanning tree status as a request message: bridge-wide fields followed
 * by a fixed block of per-port records. Both constructors stamp the request type through
 * SetToGetMessage and fill all five PortInformation slots with new records, so MessageData can
 * read every slot without null checks. Only OnuMac carries the Read and Label flags, while the
 * status fields carry only Write. Each port record packs and unpacks through the shared
 * SendingUtil public-field helpers.
 */
using System;
using System.IO;
using AutoPacker;
using Utilities;
namespace OltMessages
{
	/// <summary>
	/// Per-port status record. Pack and Unpack both go to SendingUtil.Default, so any public field
	/// added here also takes part in packing.
	/// </summary>
	public class PortRapidSpanningTreeInformation : IPackable
	{
		public byte PortCurrentState;
		public ulong DesignatedRootId;
		public ushort DesignatedCost;
		public ulong DesignatedBridgeId;
		public ushort DesignatedPort;
		public ushort ForwardTransitions;

        #region IPackable Members

        public void Pack(BinaryWriter b)
        {
            SendingUtil.Default.WritePublicFields(this, b);
        }

        public void Unpack(BinaryReader b)
        {
            SendingUtil.Default.ReadPublicFields(this, b);
        }

        #endregion
    }

	public class GetOnuRapidSpanningTreeStatus : AutoPackMessage, IGetMessage
	{
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label)]
		public MacAddress OnuMac = MacAddress.Default;

		[MessageField(PackAttributes.Write)]
		public UInt32 TimeSinceTopologyChange;

		[MessageField(PackAttributes.Write)]
		public UInt32 TopologyChangesSinceLastReset;

		[MessageField(PackAttributes.Write)]
		public ulong DesignatedRootId;

		[MessageField(PackAttributes.Write)]
		public ushort RootCost;

		[MessageField(PackAttributes.Write)]
		public ushort RootPortNumber;

		[MessageField(PackAttributes.Write)]
		public ushort MaximumAge;

		[MessageField(PackAttributes.Write)]
		public ushort HelloTime;

		[MessageField(PackAttributes.Write)]
		public ushort ForwardDelay;

		[MessageField(PackAttributes.Write)]
		public ushort HoldTime;

		/// <summary>
		/// Defaults to 5 to match the five entries allocated for PortInformation. MessageData loops
		/// to this count, so it must not exceed the array length.
		/// </summary>
		[MessageField(PackAttributes.Write | PackAttributes.CountField)]
		public byte NumberOfPorts = 5;

		[MessageField(PackAttributes.Write)]
		public PortRapidSpanningTreeInformation[] PortInformation = new PortRapidSpanningTreeInformation[5];



		/// <summary>
		/// The array initializer only creates null references, which is why the loop allocates a
		/// record for each slot.
		/// </summary>
		public GetOnuRapidSpanningTreeStatus()
		{
			SetToGetMessage();
            OnuMac = MacAddress.Default;
			for (int i = 0; i < PortInformation.Length; i++)
				PortInformation[i] = new PortRapidSpanningTreeInformation();
		}
		/// <summary>
		/// Same setup as the parameterless constructor, but labels the message with the given ONU
		/// address.
		/// </summary>
		public GetOnuRapidSpanningTreeStatus(MacAddress mac)
		{
			SetToGetMessage();
            OnuMac = mac;
			for (int i = 0; i < PortInformation.Length; i++)
				PortInformation[i] = new PortRapidSpanningTreeInformation();
		}

        /// <summary>
        /// Builds a multi-line text dump. TimeSinceTopologyChange is labelled in 10 ms units, so a
        /// raw value of 250 reads as 2.5 seconds.
        /// </summary>
        public override string MessageData()
        {
            string ret = "";
            ret += OnuMac.ToString();
            ret += "\nTime since topology change (10ms) " + this.TimeSinceTopologyChange.ToString();
            ret += "\nTopology changes since last reset " + this.TopologyChangesSinceLastReset.ToString();
            ret += "\nDesignated root id " + this.DesignatedRootId;
            ret += "\nRoot Cost " + this.RootCost.ToString();
            ret += "\nRoot port number " + this.RootPortNumber.ToString();
            ret += "\nMaximum age " + this.MaximumAge.ToString();
            ret += "\nHello Time " + this.HelloTime.ToString();
            ret += "\nForward delay " + this.ForwardDelay.ToString();
            ret += "\nHold Time " + this.HoldTime.ToString();
            ret += "\nPort count " + this.NumberOfPorts.ToString();
            // Ports print 1-based, so index 0 appears as "Port 1".
            for (int i = 0; i < this.NumberOfPorts; i++)
            {
                ret += "\nPort " + (i + 1).ToString();
                ret += "\n\tPort State " + this.PortInformation[i].PortCurrentState.ToString();
                ret += "\n\tDesignated root ID " + this.PortInformation[i].DesignatedRootId.ToString();
                ret += "\n\tDesignated cost " + this.PortInformation[i].DesignatedCost.ToString();
                ret += "\n\tDesignated bridge ID " + this.PortInformation[i].DesignatedBridgeId.ToString();
                ret += "\n\tDesignated port " + this.PortInformation[i].DesignatedPort.ToString();
                ret += "\n\tForward transitions " + this.PortInformation[i].ForwardTransitions.ToString();
            }
            return ret;
        }

 		#region IGetMessage Members
        /// <summary>
        /// Both constructors call this, so a new instance is already a get request carrying the
        /// GetOnuRstpStatus id.
        /// </summary>
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Request, MessageIds.GetOnuRstpStatus);
        }
		#endregion
	}
}
