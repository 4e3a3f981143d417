/*
 * Holds the rapid spanning tree control settings for one ONU: bridge priority, mode, the timers
 * used when the bridge is root, and a fixed block of per-port options. Both constructors stamp the
 * get-request type and fill all five PortOptions slots, so MessageData can index them directly.
 * The class also implements IPackable, sending Pack and Unpack to SendingUtil.Default, and each
 * PortRapidSpanningTreeOptions record does the same. SetToSetMessage switches the same object to a
 * configuration request.
 */
using System;
using System.IO;
using AutoPacker;
using Utilities;

namespace OltMessages
{
	/// <summary>
	/// Per-port options record: two bytes and a 32-bit path cost, packed and unpacked through the
	/// shared public-field helpers.
	/// </summary>
	public class PortRapidSpanningTreeOptions : IPackable
	{
		public byte PortEnableState;
		public byte PortPriority;
		public UInt32 PathCost;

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

	public class ManageOnuRapidSpanningTreeControl : AutoPackMessage, IGetMessage, ISetMessage, IPackable
	{
		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public ushort BridgePriority;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public byte RapidSpanningTreeMode;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public byte RapidSpanningTreeProtocalOptionsBitmap;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Write | PackAttributes.Read | PackAttributes.Label)]
		public MacAddress OnuLabel = MacAddress.Default;

		/// <summary>
		/// The three root timers start at 600, 100 and 400 and keep those values unless they are
		/// overwritten before packing.
		/// </summary>
		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public ushort MaximumAgeWhenRoot = 600;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public ushort HelloTimeWhenRoot = 100;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public ushort ForwardDelayWhenRoot = 400;

		/// <summary>
		/// Defaults to 5 to match the five PortOptions entries. MessageData iterates to this count,
		/// so it must not exceed the array length.
		/// </summary>
		[MessageField(PackAttributes.Write | PackAttributes.Read | PackAttributes.CountField)]
		public byte NumberOfPorts = 5;

		[MessageField(PackAttributes.Write | PackAttributes.Read)]
		public PortRapidSpanningTreeOptions[] PortOptions = new PortRapidSpanningTreeOptions[5];



		/// <summary>
		/// Leaves OnuLabel at MacAddress.Default. The array initializer only creates null slots,
		/// hence the loop.
		/// </summary>
		public ManageOnuRapidSpanningTreeControl()
		{
			SetToGetMessage();
			for (int i = 0; i < PortOptions.Length; i++)
				PortOptions[i] = new PortRapidSpanningTreeOptions();
		}
		public ManageOnuRapidSpanningTreeControl(MacAddress mac)
		{
			SetToGetMessage();
			OnuLabel = mac;
			for (int i = 0; i < PortOptions.Length; i++)
				PortOptions[i] = new PortRapidSpanningTreeOptions();
		}

		#region IGetMessage implementation
		public void SetToGetMessage()
		{
			this.SetType(MessageTypes.Request, MessageIds.GetOnuRstpControl);
		}
		#endregion

		#region ISetMessage implementation
		public void SetToSetMessage()
		{
			this.SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuRstpControl);
		}
		#endregion

		#region IPackable implementation
		/// <summary>
		/// Both IPackable methods go through SendingUtil.Default's public-field helpers.
		/// </summary>
		public void Pack(BinaryWriter b)
		{
			SendingUtil.Default.WritePublicFields(this, b);
		}

		public void Unpack(BinaryReader b)
		{
			SendingUtil.Default.ReadPublicFields(this, b);
		}
		#endregion

		/// <summary>
		/// Prints the options bitmap as reserved. Ports print 1-based, each followed by
		/// tab-indented mode, priority and path cost lines.
		/// </summary>
		public override string MessageData()
		{
			string ret = "";
			ret += "\n"+OnuLabel;
			ret += "\nSTP Mode: " + this.RapidSpanningTreeMode;
			ret += "\nBridge priority " + this.BridgePriority.ToString();
			ret += "\nRSTP Options (reserved) " + this.RapidSpanningTreeProtocalOptionsBitmap.ToString();
			ret += "\nMaximum age when root " + this.MaximumAgeWhenRoot.ToString();
			ret += "\nHello Time when root " + this.HelloTimeWhenRoot.ToString();
			ret += "\nForward delay when root " + this.ForwardDelayWhenRoot.ToString();
			ret += "\nNumber of ports " + this.NumberOfPorts.ToString();
			for (int i = 0; i < this.NumberOfPorts; i++)
			{
				ret += "\nPort " + (i + 1).ToString();
				ret += "\n\tPort Mode " + this.PortOptions[i].PortEnableState.ToString();
				ret += "\n\tPort Priority " + this.PortOptions[i].PortPriority.ToString();
				ret += "\n\tPath Cost " + this.PortOptions[i].PathCost.ToString();
			}
			return ret;
		}
	}
}
