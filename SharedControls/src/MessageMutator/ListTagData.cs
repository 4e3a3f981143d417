/*
 * Bundles a message element with its list field info and the IntegerBox that shows its count, for
 * use as tag data in the mutator.
 */
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using Utilities.Editors;

namespace SharedControls.MessageMutator
{
    class ListTagData
    {
        public MessageElement MessageElement { get; private set; }
        public IListFieldInfo ListInfo { get; private set; }
        public IntegerBox CountControl { get; private set; }

        public ListTagData(MessageElement mp, IListFieldInfo listInfo, IntegerBox countControl)
        {
            MessageElement = mp;
            ListInfo = listInfo;
            CountControl = countControl;
        }
    }
}
