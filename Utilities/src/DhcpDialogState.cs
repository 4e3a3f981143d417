/*
 * Names the stages of a DHCP message exchange and the kinds of change made to a dictionary.
 */
namespace Utilities
{
	public enum DhcpDialogState
	{
		NoActivity,
		DhcpDiscover,
		DhcpOffer,
		DhcpReq,
		DhcpAck
	}
	
	public enum DictionaryModification : int
	{
		Cleared = 0,
		ItemAdded = 1,
		ItemModified = 2,
		ItemRemoved = 3
	}
}
