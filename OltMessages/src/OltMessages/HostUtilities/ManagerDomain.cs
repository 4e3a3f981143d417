/*
 * Declares ManagerDomain, an empty class with only a parameterless constructor.
 */
namespace OltMessages.HostUtilities
{
    public class ManagerDomain
    {
        public ManagerDomain()
        {
        }
    }
}
