/*
 * Four selector values with explicit numbers 0 to 3, so each member's integer value stays fixed.
 */
namespace Ixnedex.Host.HostLibs.HostExtensions
{
	public enum DomainSelectorVidType
	{
		Cvid1 = 0,
		Cvid0 = 1,
		Svid1 = 2,
		Svid0 = 3,
	}
}
