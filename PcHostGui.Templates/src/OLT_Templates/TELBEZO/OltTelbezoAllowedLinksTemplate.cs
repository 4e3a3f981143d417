/*
 * Keeps an EPON port's allowed-link MAC list in step with the device by sending only the
 * differences. The read replaces Links with the port's current list. The write needs a snapshot
 * from an earlier read and forces one if none has happened. It then compares Links against that
 * snapshot and sends a delete request for removed MACs, followed by an add request for new ones.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.OLT_Templates.TELBEZO
{
    [OltPortSettings("TELBEZO Allowed Links", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltTelbezoAllowedLinksTemplate : PortSettingsTemplate
    {
        #region Properties
        
        public List<MacAddress> Links { get; set; }

        #endregion

        #region Constructors

        public OltTelbezoAllowedLinksTemplate()
        {
            Links = new List<MacAddress>();
        }

        #endregion

        /// <summary>
        /// Sends a clear request for the port and discards the result, so the caller cannot tell
        /// whether it succeeded; Links is not changed.
        /// </summary>
        public void SendClearMessage()
        {
            ClearAllowedLinksRequest raw = new ClearAllowedLinksRequest(Port.Label.ToPortLabel(FirstClassDevice.Olt.Context));
            raw.TrySend(Comm.Comm);
        }

        protected override bool ApplySingleInner()
        {
            if (HasRevertedAtLeastOnce == false)
            {
                if (RevertSingleLastCopy() == false)
                {
                    return false;
                }
            }

            // The snapshot taken at the last read is the baseline, while Links on this instance
            // holds the wanted list.
            OltTelbezoAllowedLinksTemplate revertedTemplate = (OltTelbezoAllowedLinksTemplate)OnLastRevert;

            if (revertedTemplate == null)
            {
                return false;
            }

            List<MacAddress> AddList = new List<MacAddress>();
            List<MacAddress> DeleteList = new List<MacAddress>();

            // Example: Links {A, B} against a snapshot {B, C} gives AddList {A} and DeleteList
            // {C}; B appears in both and is not sent.
            foreach (MacAddress cLinkAddress in Links)
            {
                if (revertedTemplate.Links.Contains(cLinkAddress) == false)
                {
                    AddList.Add(cLinkAddress);
                }
            }

            foreach (MacAddress cLinkAddress in revertedTemplate.Links)
            {
                if (Links.Contains(cLinkAddress) == false)
                {
                    DeleteList.Add(cLinkAddress);
                }
            }

            // Deletes go first, and a failed delete returns false without sending any adds; an
            // empty list sends no request at all.
            if (DeleteList.Count > 0)
            {
                DeleteAllowedLinkRequest raw = new DeleteAllowedLinkRequest();
                raw.LinkMacs.AddRange(DeleteList);
                raw.EponPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

                if (raw.TrySend(Comm.Comm).IsSuccess == false)
                {
                    return false;
                }
            }

            if (AddList.Count > 0)
            {
                AddAllowedLinkRequest raw = new AddAllowedLinkRequest();
                raw.LinkMacs.AddRange(AddList);
                raw.EponPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

                if (raw.TrySend(Comm.Comm).IsSuccess == false)
                {
                    return false;
                }
            }

            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetAllowedLinksRequest raw = new GetAllowedLinksRequest();
            raw.EponPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetAllowedLinksRequest.SendResult result = raw.TrySend(Comm.Comm);

            if (result.IsSuccess == false)
            {
                return false;
            }

            // Refilling in place keeps the same list instance that other code may hold.
            Links.Clear();
            Links.AddRange(result.Response.LinkMacs);

            return true;
        }
    }
}
