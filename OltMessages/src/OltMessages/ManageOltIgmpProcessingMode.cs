/*
 * Reads or writes the IGMP frame copy mode of the link named by the MAC address in target: one
 * per-OLT forwarding setting followed by count per-VLAN copy-mode entries. SetupReporting stores a
 * forwarding choice into one slot of a VLAN entry, picked by frame type and direction, and its
 * three-argument form fills both directions. vlanConfig must already hold an entry at vlanIndex,
 * for example after SetLength, before SetupReporting is called. MessageData prints the target, the
 * per-OLT setting and the first count VLAN entries.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;

namespace OltMessages
{
	//---------------------------------------------------
	/// <summary>
	/// Can read or write the IGMP frame copy mode.   
	/// </summary>
	public class ManageOltIgmpProcessingMode: 
		AutoPackMessage, ILinkLabel, IGetMessage, 
		ISetMessage, ICanSetCountAndArrayLength
	{
		/// <summary>
		/// specify which system to get igmp processing forwards from
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public MacAddress target = MacAddress.Default;

		[MessageField(PackAttributes.Dflt)]
		public ForwardingInfoPerOlt perOlt;

		[MessageField(PackAttributes.CountByFollowing)]
		public byte count;

		[MessageField(PackAttributes.Dflt)]
		public HxIgmpOneVlanCopyMode[] vlanConfig = new HxIgmpOneVlanCopyMode[0];

		#region ILinkLabel Members

		public MacAddress LinkLabel {
			get { return this.target; }
			set { target = value; }
		}

		#endregion

		public void SetToGetMessage() {
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpFrameCopyMode);
		}

		public void SetToSetMessage() { SetType(MessageTypes.SetReq,
			MessageIds.SetIgmpFrameCopyMode); }

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

		/// <summary>
		/// Applies the same choice downstream and then upstream, so both direction slots of the
		/// chosen frame type end up equal.
		/// </summary>
		public void SetupReporting(IgmpFrameType type,
			ForwardingInfoPerFrameType WhenToForward, int vlanIndex)
		{
			SetupReporting(type, WhenToForward, vlanIndex,
				Directions.Downstream);
			SetupReporting(type, WhenToForward, vlanIndex,
				Directions.Upstream);
		}

		public void SetupReporting(IgmpFrameType	type,
			ForwardingInfoPerFrameType WhenToForward, int vlanIndex, 
			Directions UpOrDn)
		{
			// Each case writes one member of the entry; frame types with no case fall to default
			// and leave vlanConfig unchanged. Any direction other than Downstream writes the up
			// slot.
			switch (type)
			{
				default:
					break;
				case IgmpFrameType.ReceivedReport:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].recvReport.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].recvReport.up = WhenToForward;
					break;

				case IgmpFrameType.ReceivedQuery:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].recvQuery.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].recvQuery.up = WhenToForward;
					break;

				case IgmpFrameType.ReceivedLeave:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].recvLeave.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].recvLeave.up = WhenToForward;
					break;

				case IgmpFrameType.GeneratedReport:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].genReport.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].genReport.up = WhenToForward;
					break;

				case IgmpFrameType.GeneratedQuery:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].genQuery.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].genQuery.up = WhenToForward;
					break;

				case IgmpFrameType.GeneratedLeave:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].genLeave.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].genLeave.up = WhenToForward;
					break;

				// AllOtherTypes writes recvOther, the only slot this switch uses for frames
				// outside the six named types.
				case IgmpFrameType.AllOtherTypes:
					if (UpOrDn == Directions.Downstream)
						this.vlanConfig[vlanIndex].recvOther.down = WhenToForward;
					else
						this.vlanConfig[vlanIndex].recvOther.up = WhenToForward;
					break;

			}
		}

		public override string MessageData()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("\nTarget: " + target);
			sb.Append("\nPer OLT Forwarding Info: " + perOlt);
			// Walks count entries, not vlanConfig.Length: a count below the array length leaves
			// trailing entries out, and one above it throws IndexOutOfRangeException.
			for (int vlanIndex = 0; vlanIndex < count; vlanIndex++)
			{
				sb.Append("\nVLAN TABLE INDEX: " + vlanIndex);
				sb.Append("\n" + vlanConfig[vlanIndex].MessageData());
				sb.Append("\n\n");
			}
			return sb.ToString();
		}

	}
}
