using OltCommunicationLib;
using Utilities;

namespace OltMessages.HostUtilities
{
}
