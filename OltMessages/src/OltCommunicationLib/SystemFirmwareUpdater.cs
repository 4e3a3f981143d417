/*
 * Upgrades a whole EPON network in a fixed order. It queries the OLT and builds an
 * EponNetworkHolder to get the ONU MAC list. It then sends the ONU image to every listed ONU and
 * the OLT image to the OLT. Only after every transfer does it reset each ONU and then the OLT, and
 * finally it sends a ready message. Each transfer uses a FirmwareUpgrader whose sendMessage is
 * wired to SendMsg only for that transfer, so every frame goes through myOlt.SendMessage with
 * 20000 as its timeout argument.
 */
using OltMessages;
using OltMessages.HostUtilities;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace OltCommunicationLib
{
    public class SystemFirmwareUpdater
    {
        protected Message SendMsg(Message m)
        {
            // A null OLT passed to the constructor is only caught here, on the first send, as a
            // plain System.Exception.
            if (myOlt != null)
                return myOlt.SendMessage(m, 20000);
            else
                throw new System.Exception("Requires Message Sender");
        }
        private OltMessaging myOlt;
        private FileInfo onuFw = null;
        private FileInfo oltFw = null;
        public SystemFirmwareUpdater(FileInfo onuFw, FileInfo oltFw, OltMessaging olt)
        {
            myOlt = olt;
            this.onuFw = onuFw;
            this.oltFw = oltFw;
        }
        public void DoUpgrade()
        {
            //id network
            EponNetworkHolder eNetwork;
            //get information on the interface
            GetOltInformationMessage getInfo = new GetOltInformationMessage();
            this.SendMsg(getInfo);
            //send discIdNetwork
            eNetwork = new EponNetworkHolder(this.myOlt);
            eNetwork.BuildNetworkHolder();
            foreach (MacAddress mac in eNetwork.GetOnus())
            {
                FirmwareUpgrader fus = new FirmwareUpgrader(this.onuFw, "app", mac);
                fus.sendMessage += new MessageSender(SendMsg);
                fus.Upgrade();
                fus.sendMessage -= new MessageSender(SendMsg);
            }

            FirmwareUpgrader fui = new FirmwareUpgrader(this.oltFw, "app");
            fui.sendMessage += new MessageSender(SendMsg);
            fui.Upgrade();
            fui.sendMessage -= new MessageSender(SendMsg);

            //send reset
            foreach (MacAddress mac in eNetwork.GetOnus())
            {
                ProvOnu.ResetOnu(mac);
            }
            ProvOlt.ResetOlt();

			// update myOlt to reflect upgraded Host Ready Message
			Tk3721ReadyMessage rMsg = new OltMessages.Tk3721ReadyMessage();
			SendMsg(rMsg);
        }
    }
}
