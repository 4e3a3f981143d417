using OltCommunicationLib;
using OltMessages.ProvPon;
using Utilities;

namespace OltMessages.HostUtilities
{
}
