using AutoPacker;
using Utilities;

namespace OltMessages
{
	/// <summary>
	/// Class as described in Ref-0725 Rev-50
	/// </summary>
	public class OnuLueFieldSelect : AutoPackable
	{
		/// <summary>
		/// Field order is the packed order: reference count, layer, dword offset, least significant
		/// bit, bit width.
		/// </summary>
		[MessageField(PackAttributes.AlwaysInclude)]
		public byte referenceCount;
		[MessageField(PackAttributes.AlwaysInclude)]
		public byte layer;
		[MessageField(PackAttributes.AlwaysInclude)]
		public byte dwordOffset;
		[MessageField(PackAttributes.AlwaysInclude)]
		public byte leastSignificantbit;
		[MessageField(PackAttributes.AlwaysInclude)]
		public byte bitWidth;

		/// <summary>
		/// Constructor that takes all params
		/// </summary>
		public OnuLueFieldSelect(byte referenceCount,
		                         byte layer,
		                         byte dwordOffset,
		                         byte leastSignificantbit,
		                         byte bitWidth)
		{
			// Values are stored as given, with no range check on offset or width.
			this.referenceCount = referenceCount;
			this.layer = layer;
			this.dwordOffset = dwordOffset;
			this.leastSignificantbit = leastSignificantbit;
			this.bitWidth = bitWidth;
		}

		/// <summary>
		/// Empty constructor
		/// </summary>
		public OnuLueFieldSelect()
		{
		}
	}

	/// <summary>
	/// Get/Set LUE field selectors, see Ref-0725 Rev-50
	/// </summary>
	public class HostIfOnuLueFieldSelectors : AutoPackMessage, IGetMessage,
		ISetMessage
	{
		#region Fields
		
		/// <summary>
		/// The target ONU port
		/// </summary>
		[MessageField(PackAttributes.LocationLabel)]
		public PortLabel onuPort = PortLabel.Default;
		
		/// <summary>
		/// The number of selector structs the array contains
		/// </summary>
		[MessageField(PackAttributes.AlwaysInclude | PackAttributes.ArrayCount)]
		public byte selectorCount;

		/// <summary>
		/// The field selector array
		/// </summary>
		[MessageField(PackAttributes.AlwaysInclude)]
		public OnuLueFieldSelect[] selectors = new OnuLueFieldSelect[0];

		#endregion
		
		#region IGetMessage/ISetMessage Members

		/// <summary>
		/// Sets this message to be a get message
		/// </summary>
		public void SetToGetMessage()
		{
			// One class serves both directions; the type and message ID must be chosen before
			// sending.
			SetType( AutoPacker.MessageTypes.GetMessageBits,
			         MessageIds.GetOnuLueFieldSelectors );
		}

		/// <summary>
		/// Sets this message to be a set message
		/// </summary>
		public void SetToSetMessage()
		{
			SetType( AutoPacker.MessageTypes.SetMessageBits,
			         MessageIds.SetOnuLueFieldSelectors );
		}

		#endregion
	}

	/// <summary>
	/// Class for Enable Link
	/// </summary>
	public class HostIfEnableLink : AutoPackMessage
	{
		/// <summary>
		/// Identifies the targeted logical link by ONU MAC address.
		/// </summary>
		[MessageField(PackAttributes.LocationLabel)] 
		public MacAddress link = new MacAddress(0L);

		/// <summary>
		/// Constructor
		/// </summary>
		public HostIfEnableLink()
		{
			// The type is fixed at construction, so the caller only needs to set the link.
			this.SetType(AutoPacker.MessageTypes.EnableMessageBits, MessageIds.EnableLink);
		}

	}

	/// <summary>
	/// Class for Disable Link
	/// </summary>
	public class HostIfDisableLink : AutoPackMessage
	{
		/// <summary>
		/// Identifies the targeted logical link by ONU MAC address.
		/// </summary>
		[MessageField(PackAttributes.LocationLabel)]
		public MacAddress link = new MacAddress(0L);

		/// <summary>
		/// Constructor
		/// </summary>
		public HostIfDisableLink()
		{
			this.SetType(AutoPacker.MessageTypes.DisableMessageBits, MessageIds.DisableLink);
		}
	}
}
