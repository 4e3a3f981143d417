/*
 * Exposes a get response's unsigned 16-bit EntryCount to the framework under the name
 * "EntryCount".
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetDestinationLearningControl_Response_EntryCountFieldDescriptor : FieldDescriptor<ushort, GetDestinationLearningControlResponse>
    {
        public GetDestinationLearningControl_Response_EntryCountFieldDescriptor() : base("EntryCount", "Entry Count", "Current number of entries learned") { }

        public override ushort GetValue(GetDestinationLearningControlResponse parent)
        {
            return parent.EntryCount;
        }

        /// <summary>
        /// Writes through the property setter, so whatever that setter does applies here as well.
        /// </summary>
        public override void SetValue(GetDestinationLearningControlResponse parent, ushort value)
        {
            parent.EntryCount = value;
        }
    }
}
