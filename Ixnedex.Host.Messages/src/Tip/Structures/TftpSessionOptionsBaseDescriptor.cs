/*
 * Registers TftpSessionOptionsBase as a classified structure whose SessionType field selects the
 * concrete options type. That field is passed to the base as the classifier and is also the only
 * common field, and each listed session type maps to its own subclass.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TftpSessionOptionsBaseDescriptor : ClassifiedStructureDescriptor<TftpSessionOptionsBase, TftpSessionType>
  {
    public TftpSessionOptionsBaseDescriptor()
      : base("TftpSessionOptionsBase", "Tftp Session Options Base", "TFTP session options base structure", Categories.Tftp, null,
             new TftpSessionOptionsBase_SessionTypeFieldDescriptor())
    { }

    public override IEnumerable<IFieldDescriptor> GetCommonFields()
    {
      return new IFieldDescriptor[] { new TftpSessionOptionsBase_SessionTypeFieldDescriptor() };
    }

    public override IEnumerable<SubStructureDescriptor<TftpSessionType>> GetSubStructures()
    {
      // TftpSessionOptionsUnknown is the only entry registered without a TftpSessionType value.
      // Each of the other four maps exactly one session type to one options class, so adding a
      // type means adding a line here.
      return new SubStructureDescriptor<TftpSessionType>[]
      {
        new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsUnknown)),
        new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsNone), TftpSessionType.None),
        new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsIxnedexOnu), TftpSessionType.IxnedexOnu),
        new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsIxnedexOlt), TftpSessionType.IxnedexOlt),
        new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsTelbezoOnu), TftpSessionType.TelbezoOnu),
      };
    }
  }
}
