using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Tests.Messages
{
    /// <summary>
    /// A small message set declared the way the host message sets declare theirs: PackableBase
    /// finds it by reflection in the messages' assembly and namespace.
    /// </summary>
    public class TestMessageSet : IMessageSet
    {
        public string ShortName { get { return "Test"; } }
        public string LongName { get { return "Test Messages"; } }
        public string Description { get { return "Messages for the framework tests"; } }

        public IEnumerable<IMessageDescriptor> GetMessages()
        {
            return new IMessageDescriptor[] { new SetSampleDescriptor() };
        }

        public IEnumerable<ICustomTypeDescriptor> GetCustomTypes()
        {
            return new ICustomTypeDescriptor[] { new SampleEntryDescriptor() };
        }

        public IEnumerable<ICategory> GetCategories()
        {
            return new ICategory[] { TestCategory.Instance };
        }
    }

    public class TestCategory : ICategory
    {
        public static readonly TestCategory Instance = new TestCategory();

        public string ShortName { get { return "Test"; } }
        public string LongName { get { return "Test"; } }
        public string Description { get { return ""; } }

        public IEnumerable<ushort> GetMessages() { return new ushort[] { SetSampleRequest.ID }; }

        public IEnumerable<Type> GetCustomTypes() { return new Type[] { typeof(SampleEntry) }; }
    }
}
