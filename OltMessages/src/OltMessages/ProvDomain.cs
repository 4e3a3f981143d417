using MeldeRo;

namespace OltMessages
{
    namespace HostUtilities
    { 
        /// <summary>
        /// Class where LNP domains are defined and organized
        /// </summary>
        public class ProvDomain : ProvBase
        {
        }
    }
}
