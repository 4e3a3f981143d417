/*
 * Holds ONU-wide IGMP/MLD snooping parameters and copies them to or from the ONU addressed by its
 * MAC. Apply sends all five fields in one set request, and revert overwrites them only after a
 * successful read. Both enums are converted to message types by numeric value, so their values
 * must stay aligned.
 */
using System;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Multicast Snooping Params", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuMulticastSnoopingParamsTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// Apply sends these numeric values through a byte cast, so each must match the message's
        /// OnuIgmpMldMode numbering.
        /// </summary>
        public enum IgmpMldMode : int
        {
            IgmpV12 = 0,
            IgmpV3 = 1,
            IgmpV123 = 2,
            IgmpV3MldCoexistence = 3,
            MldV1 = 4,
            MldV2 = 5,
            MldV12 = 6,
            Disabled = 7
        };

        /// <summary>
        /// Bits combine, so DiscardOnUnknownDomain | AllowNullLeaves is 0x03. The bits go to the
        /// message options unchanged.
        /// </summary>
        [Flags]
        public enum McastOptions : ushort
        {
            None                    = 0x00,
            DiscardOnUnknownDomain  = 0x01,
            AllowNullLeaves         = 0x02,
            AllowAllLeaves          = 0x04,
        }

        public byte RobustnessCount { get; set; }
        public byte LastMemberQueryCount { get; set; }
        public bool FastLeaveEnabled { get; set; }
        public IgmpMldMode Mode { get; set; }
        public McastOptions Options { get; set; }

        /// <summary>
        /// The defaults mean mode IgmpV12, no options, fast leave off, and zero counts.
        /// </summary>
        public OnuMulticastSnoopingParamsTemplate()
        {
            this.RobustnessCount = 0;
            this.LastMemberQueryCount = 0;
            this.FastLeaveEnabled = false;
            this.Mode = IgmpMldMode.IgmpV12;
            this.Options = McastOptions.None;
        }

        #region TemplateInteraction
        protected override bool ApplySingleInner()
        {
            SetOnuIPMulticastControlGlobalSnoopingParametersRequest request = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();
            request.Onu = Onu.Mac;
            request.RobustnessCount = this.RobustnessCount;
            request.LastMemberQueryCount = this.LastMemberQueryCount;
            request.FastLeaveEnabled = this.FastLeaveEnabled;
            request.IgmpMldMode = (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode)((byte)this.Mode);
            request.Options = (Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions)this.Options;
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuIPMulticastControlGlobalSnoopingParametersRequest request = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest(this.Onu.Mac);
            GetOnuIPMulticastControlGlobalSnoopingParametersRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess) return false;
            // Both the message's Disabled value and a raw 0xFF map to Disabled (7), and any other
            // reported mode is cast as is.
            if (result.Response.IgmpMldMode != Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode.Disabled && result.Response.IgmpMldMode != (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode)0xFF)
                this.Mode = (IgmpMldMode)result.Response.IgmpMldMode;
            else
                this.Mode = IgmpMldMode.Disabled;
            this.RobustnessCount = result.Response.RobustnessCount;
            this.LastMemberQueryCount = result.Response.LastMemberQueryCount;
            this.FastLeaveEnabled = result.Response.FastLeaveEnabled;
            // Option bits are copied unchanged, including any that McastOptions does not name.
            this.Options = (PcHostGui.Templates.ONU_Templates.OnuMulticastSnoopingParamsTemplate.McastOptions)result.Response.Options;
            return true;
        }
        #endregion

    }
}
