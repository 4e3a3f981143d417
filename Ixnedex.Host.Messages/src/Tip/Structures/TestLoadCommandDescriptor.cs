using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TestLoadCommandDescriptor : EnumDescriptor<TestLoadCommand, byte>
    {
        public TestLoadCommandDescriptor() : base("TestLoadCommand", "Test Load Command", "Command of a test load request", Categories.Developer, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte>("Clear", "Clear", "Clear", 0), new EnumEntryDescriptor<byte>("LoadData", "Load Data", "Load Data", 1), new EnumEntryDescriptor<byte>("RunData", "Run Data", "Run Data", 2), };
        }
    }
}
