using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// How the OLT splits its links among the DBA priority ranges (SLA priority block sizes):
    /// NumLinks holds one count per priority (eight), NumTdmLinks the links kept out of DBA (TDM).
    /// </summary>
    [OltSettings("DBA Priority Range", OltProductIDs.All)]
    public class OltDbaPriorityRangeTemplate : OltSettingsTemplate
    {
        private const int NumPriorities = 8;

        public List<byte> NumLinks { get; set; }
        public byte NumTdmLinks { get; set; }

        public OltDbaPriorityRangeTemplate()
        {
            NumLinks = new List<byte>(new byte[NumPriorities]);
            NumTdmLinks = 0;
        }

        protected override bool ApplySingleInner()
        {
            SetSlaPriorityBlockSizeRequest request = new SetSlaPriorityBlockSizeRequest(NumLinks, NumTdmLinks);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetSlaPriorityBlockSizeRequest.SendResult result = new GetSlaPriorityBlockSizeRequest().TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            NumLinks = new List<byte>(result.Response.NumPriLinks);
            NumTdmLinks = result.Response.NumNonDbaLinks;
            return true;
        }
    }
}
