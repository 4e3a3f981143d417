using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Gives generic tools get and set access to the Op field of TelbezoOnuClassifClauseSourceIp, the
    /// operation to perform when the clause matches.
    /// </summary>
    class TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor()
            : base(/* FieldName     */ "Op",
            /* FriendlyName  */ "Op",
            /* Description   */ "The operation to perform if matched")
        { }
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSourceIp parent) { return parent.Op; }
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, TelbezoOnuClassifOperator value) { parent.Op = value; }
    }
}
