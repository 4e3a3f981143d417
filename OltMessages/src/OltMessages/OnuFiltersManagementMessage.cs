/*
 * ONU variant of the filter management message. It fixes the three filter message ids and wraps
 * the entity as an ONU port label, so the message can be addressed by port.
 */
using Utilities;

namespace OltMessages
{
	#region Onu Filters
	/// <summary>
	/// Message to manage ONU filters.
	/// </summary>
	public class OnuFiltersManagementMessage : FiltersManagementBaseMessage, IGetMessage, ISetMessage, IDeleteMessage, IPortLabel
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public OnuFiltersManagementMessage() : base()
		{
			// Gives the base a label to pack, defaulting to PortLabel.Default.
			this.entity = new OltCommunicationLib.OnuTaggedPortLabel(Utilities.PortLabel.Default);
			this.SetToGetMessage();
		}

		#region Interface methods
		public override void SetToGetMessage()
		{
			this.msgType = MessageTypes.Get;
			msgId =  (ushort)MessageIds.GetOnuLinkFilters; //55;
		}

		public override void SetToSetMessage()
		{
			this.msgType = MessageTypes.Set;
			msgId =  (ushort)MessageIds.SetOnuLinkFilters; //56;
		}

		public override void SetToDeleteMessage()
		{
			this.msgType = MessageTypes.Delete;
			msgId = (ushort)MessageIds.DeleteOnuLinkFilters; //57;
		}
		#endregion

		#region IPortLabel members
		/// <summary>
		/// The getter assumes entity is an OnuTaggedPortLabel, and any other TaggedLabel makes the
		/// cast throw; the setter always wraps the port in a new one.
		/// </summary>
		public Utilities.PortLabel MyPortLabel {
			get { return ((OltCommunicationLib.OnuTaggedPortLabel)entity).portLbl; }
			set { entity = new OltCommunicationLib.OnuTaggedPortLabel(value); }
		}
		#endregion
	}
	#endregion
}
