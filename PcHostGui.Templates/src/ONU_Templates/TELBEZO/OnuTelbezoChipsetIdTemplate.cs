/*
 * Reads TELBEZO chip information from an ONU, addressed by its MAC, and only overrides the revert
 * path. On success it copies the vendor ID, chip model, revision and three design-date bytes into
 * plain properties. A failed read leaves every property at its previous value.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO Chipset ID", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoChipsetIdTemplate : OnuSettingsTemplate
    {
        public ushort VendorId { get; set; }
        public ushort ChipsetId { get; set; }
        public byte Revision { get; set; }
        public byte DateYear { get; set; }
        public byte DateMonth { get; set; }
        public byte DateDay { get; set; }

        public OnuTelbezoChipsetIdTemplate()
        {
            VendorId = 0;
            ChipsetId = 0;
            Revision = 0;
            DateYear = 0;
            DateMonth = 0;
            DateDay = 0;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoOnuChipInfoRequest request = new GetTelbezoOnuChipInfoRequest(Onu.Mac);
            GetTelbezoOnuChipInfoRequest.SendResult result = request.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            VendorId = result.Response.Param.VendorId;
            // ChipsetId takes the reply's ChipModel field.
            ChipsetId = result.Response.Param.ChipModel;
            Revision = result.Response.Param.Revision;
            // DesignDate is read by position: index 0 is the year byte, 1 the month and 2 the day.
            // It must hold at least three bytes.
            DateYear = result.Response.Param.DesignDate[0];
            DateMonth = result.Response.Param.DesignDate[1];
            DateDay = result.Response.Param.DesignDate[2];

            return true;
        }
    }
}
