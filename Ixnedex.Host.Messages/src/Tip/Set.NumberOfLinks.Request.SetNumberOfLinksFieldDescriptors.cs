using Utilities;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
}
