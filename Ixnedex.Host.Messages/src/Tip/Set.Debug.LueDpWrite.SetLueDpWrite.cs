using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
}
