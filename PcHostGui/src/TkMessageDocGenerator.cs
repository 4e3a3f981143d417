/*
 * Defines a stateless class whose only member is an empty parameterless constructor.
 */
using Ixnedex.Host.MessageFramework;

namespace PcHostGui
{
    public class TkMessageDocGenerator
    {
        public TkMessageDocGenerator()
        {
        }
    }
}
