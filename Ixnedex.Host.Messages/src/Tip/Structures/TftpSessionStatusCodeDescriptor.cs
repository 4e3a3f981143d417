using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

///<summary>
///Messages.Tip.Structures
///</summary>
namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TftpSessionStatusCodeDescriptor : EnumDescriptor<TftpSessionStatusCode,byte>
    {
        public TftpSessionStatusCodeDescriptor() : base("TftpSessionStatusCode", "Tftp Session Status Code", "Possible types of TFTP upgrade sessions", Categories.Tftp, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The codes are stored as one byte, 0 to 5. Values 2 and up mark finished transfers,
            // and values 3 to 5 are all error outcomes.
            return new EnumEntryDescriptor<byte>[]{new EnumEntryDescriptor<byte>("Allocated","Allocated","Transfer is allocated but not yet started",0),new EnumEntryDescriptor<byte>("Transferring","Transferring","Transfer is currently transferring",1),new EnumEntryDescriptor<byte>("CompletedSuccess","Completed Success","Transfer has completed successfully",2),new EnumEntryDescriptor<byte>("ErrorInTransfer","Error In Transfer","An error occurred during the transfer",3),new EnumEntryDescriptor<byte>("ErrorUnknownEntity","Error Unknown Entity","Transfer is allocated but not yet started",4),new EnumEntryDescriptor<byte>("ErrorInTransferAborted","Error In Transfer Aborted","Transfer is allocated but not yet started",5),};
        }
    }
}
