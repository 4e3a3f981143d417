/*
 * Empty class with a parameterless constructor and no state.
 */
using System.Security.Cryptography;

namespace OltMessages.HostUtilities
{
    public class ManagementEncrypt
    {
        public ManagementEncrypt()
        {
        }
    }
}
