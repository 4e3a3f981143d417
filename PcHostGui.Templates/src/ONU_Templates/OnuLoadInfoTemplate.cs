/*
 * Reads the version and CRC of each firmware image on one ONU (boot, pers, app0, app1 and diag)
 * into five version/CRC pairs. Only the revert direction is overridden here: RevertSingleInner
 * sends GetOnuLoadInformationRequest for Onu.Mac and copies the response fields across.
 */
using System;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Load Info", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuLoadInfoTemplate : OnuSettingsTemplate
    {
        public UInt16 BootVersion{get;set;}
        public UInt32 BootCrc{get;set;}
        public UInt16 PersVersion{get;set;}
        public UInt32 PersCrc{get;set;}
        public UInt16 App0Version{get;set;}
        public UInt32 App0Crc{get;set;}
        public UInt16 App1Version{get;set;}
        public UInt32 App1Crc{get;set;}
        public UInt16 DiagVersion{get;set;}
        public UInt32 DiagCrc{get;set;}

        /// <summary>
        /// All values stay zero until a revert succeeds.
        /// </summary>
        public OnuLoadInfoTemplate()
        {
            BootVersion = 0;
            BootCrc = 0;
            PersVersion = 0;
            PersCrc = 0;
            App0Version = 0;
            App0Crc = 0;
            App1Version = 0;
            App1Crc = 0;
            DiagVersion = 0;
            DiagCrc = 0;
        }

        #region Revert Members
        protected override bool RevertSingleInner()
        {
            GetOnuLoadInformationRequest req = new GetOnuLoadInformationRequest(Onu.Mac);
            try
            {
                GetOnuLoadInformationRequest.SendResult res = req.TrySend(Comm.Comm);

                // No property is written before this check, so a failed request keeps whatever
                // values were read last time.
                if (!res.IsSuccess)
                    return false;

                BootVersion = res.Response.BootVer;
                BootCrc = res.Response.BootCrc;

                PersVersion = res.Response.PersVer;
                PersCrc = res.Response.PersCrc;

                App0Version = res.Response.App0Ver;
                App0Crc = res.Response.App0Crc;

                App1Version = res.Response.App1Ver;
                App1Crc = res.Response.App1Crc;

                DiagVersion = res.Response.DiagVer;
                DiagCrc = res.Response.DiagCrc;


                return true;
            }
            catch (Ixnedex.Host.MessageFramework.MessageUnpackException )
            {
                return false;
            }
        }
        #endregion
    }
}
