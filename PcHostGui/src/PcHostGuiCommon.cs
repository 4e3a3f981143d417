/*
 * Static helpers for the host GUI: return-code names, product-name and text checks, embedded
 * resource loading, message-descriptor lookups and list formatting. It also builds a
 * HostNetworkMap from open sessions, top-down. Each session gives one OLT node, each EPON port
 * with at least one ONU gives an EPON node, and each ONU on that port gives an ONU node, sorted by
 * MAC, with its links. The OLT and ONU nodes are GUI subclasses that keep their Session and
 * OnuTemplate, so a reset requested on the map reaches that session's StateManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SharedControls;
using System.Reflection;
using System.Drawing;
using Ixnedex.Host.Messages;
using PcHostGui.Templates;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using System.IO.Compression;
using IniFormat;

namespace PcHostGui
{
    public static class PcHostGuiCommon
    {
        #region Fields

        /// <summary>
        /// Indexed by the numeric ReturnCodes value, so position N is the name shown for code N.
        /// </summary>
        static readonly string[] RetCodeNames = new string[]
        {
            "OK",
            "Command Not Supported",
            "ID Unknown",
            "Parameter Out of Range",
            "Command Failed",
            "Not Enough Resources",
            "Not Applicable",
            "Unknown Error",
            "Command Too Short",
            "OK, More to Come",
            "No OAM Bandwidth",
            "No ONU Response",
            "Command Not Supported in Current OLT Mode",
            "ONU Returned Error",
            "Multi-Part Message",
            "Multi-Part Last"
        };

        /// <summary>
        /// Path of a "tkp" folder beneath the application's startup directory.
        /// </summary>
        public static readonly string TkpFolder = Path.Combine(Application.StartupPath, "tkp");

        #endregion

        #region Methods

        /// <summary>
        /// Codes past the end of the table fall back to the enum's own ToString.
        /// </summary>
        public static String GetReturnCodeName(OltCommunicationLib.ReturnCodes retCode)
        {
            int retCodeValue = (int)retCode;
            if (retCodeValue < RetCodeNames.Length)
                return RetCodeNames[retCodeValue];
            return retCode.ToString();
        }

        /// <summary>
        /// Accepts "tk" in either case followed by four hex digits, for example "TK01aF". "tk12"
        /// fails on length and "tx0000" fails on the second letter.
        /// </summary>
        public static bool IsValidTkProductName(string productName)
        {
            return productName.Length == 6 &&
                   Char.ToLower(productName[0]) == 't' && 
                   Char.ToLower(productName[1]) == 'k' && 
                   IsHexChar(productName[2]) &&
                   IsHexChar(productName[3]) &&
                   IsHexChar(productName[4]) &&
                   IsHexChar(productName[5]);
        }

        public static bool IsHexChar(char ch)
        {
            string hexChars = "0123456789abcdefABCDEF";
            return hexChars.IndexOf(ch) >= 0;
        }
        /// <summary>
        /// Lower-cases both sides before searching; an empty pInner always matches.
        /// </summary>
        public static bool StringContainsIgnoreCase(string pOuter, string pInner)
        {
            return pOuter.ToLower().IndexOf(pInner.ToLower()) >= 0;
        }
        /// <summary>
        /// Every word in pToCheckFor must occur in at least one string of pToCheckAgainst. The
        /// strings ["Get Link Info"] and the words ["link", "get"] give true; an empty word list
        /// gives true.
        /// </summary>
        public static bool StringsContainAllWords(IEnumerable<string> pToCheckAgainst, IEnumerable<string> pToCheckFor)
        {
            foreach (string w in pToCheckFor)
            {
                var fnd = false;
                foreach (string s in pToCheckAgainst)
                {
                    if (StringContainsIgnoreCase(s, w))
                    {
                        fnd = true;
                        break;
                    }
                }
                if (!fnd)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// GetCallingAssembly picks the assembly of this method's caller; otherwise this assembly
        /// is used. GetManifestResourceStream returns null when no resource has that name.
        /// </summary>
        public static Stream GetEmbeddedStream(string pAsmName, bool pFromCallingAssembly)
        {
            Assembly a;
            if(pFromCallingAssembly)
                a = Assembly.GetCallingAssembly();
            else
                a = Assembly.GetExecutingAssembly();
            return a.GetManifestResourceStream(pAsmName);
        }
        /// <summary>
        /// Always searches the executing assembly.
        /// </summary>
        public static Stream GetEmbeddedStream(string pAsmName)
        {
            return GetEmbeddedStream(pAsmName, false);
        }
        /// <summary>
        /// Closes the resource stream right after constructing the Bitmap.
        /// </summary>
        public static Bitmap GetEmbeddedBitmap(string pAsmName)
        {
            Stream s = GetEmbeddedStream(pAsmName);
            Bitmap b = new Bitmap(s);
            s.Close();
            return b;
        }
        /// <summary>
        /// Returns null when the message manager has no descriptor for msgID.
        /// </summary>
        public static String GetHostMessageName(UInt16 msgID)
        {
            IMessageDescriptor msg = OltConnection.MessageManagement.GetMessageDescriptor(msgID);
            if (msg != null)
            {
                return msg.LongName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Joins the items with ", " but uses " and " before the last one. For [a, b, c] and a
        /// count of 3: i=0 is below 1, so ", " is added; i=1 equals 1, so " and " is added; the
        /// result is "a, b and c". A single item gives "a", and an empty list gives "".
        /// </summary>
        public static String GetFormattedList(IEnumerable list)
        {
            List<Object> items = new List<Object>();
            foreach (Object item in list) items.Add(item);
            StringBuilder sb = new StringBuilder();
            for (Int32 i = 0; i < items.Count; i++)
            {
                sb.Append(items[i].ToString());
                if (i == items.Count - 2)
                {
                    sb.Append(" and ");
                }
                else
                    if (i < items.Count - 2)
                    {
                        sb.Append(", ");
                    }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hidden when no descriptor exists or its options carry NotVisible.
        /// </summary>
        public static bool ShouldMessageBeVisible(ushort messageID)
        {
            var msg = OltConnection.MessageManagement.GetMessageDescriptor(messageID);

            if (msg == null)
                return false;

            if ((msg.Options & MessageOptions.NotVisible) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// When includeAutonomous is false, IDs of 0x8000 and above are removed as autonomous;
        /// hidden messages are then removed as well.
        /// </summary>
        public static List<ushort> GetAllVisibleMessageIDs(bool includeAutonomous)
        {
            var ret = OltConnection.MessageManagement.GetAllMessageIDs().ToList();

            if (!includeAutonomous)
                ret.RemoveAll(id => id >= 0x8000);

            ret.RemoveAll(msgID => !ShouldMessageBeVisible(msgID));

            return ret;
        }

        /// <summary>
        /// Also records each OLT node's communication object in map.OltComms, keyed by that node.
        /// </summary>
        public static HostNetworkMap GetNetworkMap(IEnumerable<Session> sessions)
        {
            var map = new HostNetworkMap();

            foreach (var s in sessions)
            {
                var olt = GetNetworkMapOlt(s);
                map.Network.Olts.Add(olt);
                map.OltComms[olt] = s.Olt.Comm.Comm;
            }

            return map;
        }

        /// <summary>
        /// Visits ports 0 to NumEponPorts-1; a port whose EPON node has no ONUs is left out of the
        /// map.
        /// </summary>
        private static NetworkMapOlt GetNetworkMapOlt(Session session)
        {
            var olt = new GuiNetworkMapOlt(session);

            for(ushort i = 0; i < session.Olt.Info.NumEponPorts; i++)
            {
                var epon = GetNetworkMapEpon(olt, session, i);
                if (epon.Onus.Count > 0)
                    olt.Epons.Add(epon);
            }
            return olt;
        }
        /// <summary>
        /// Keeps only the ONUs whose reported EponPort equals this port, sorted by MAC so the map's
        /// order does not depend on GetAllOnus.
        /// </summary>
        private static NetworkMapEpon GetNetworkMapEpon(NetworkMapOlt netOlt, Session session, ushort epon)
        {
            var netEpon = new NetworkMapEpon(netOlt);

            netEpon.EponPort = epon;

            var onus = session.Olt.GetAllOnus();
            onus.RemoveAll(o => o.Info.Info.EponPort != epon);
            onus.Sort((o1, o2) => o1.Mac.CompareTo(o2.Mac));

            netEpon.Onus.AddRange(onus.ConvertAll(o => GetNetworkMapOnu(netEpon, o)));

            return netEpon;
        }
        private static NetworkMapOnu GetNetworkMapOnu(NetworkMapEpon netEpon, OnuTemplate onu)
        {
            var netOnu = new GuiNetworkMapOnu(netEpon, onu);

            foreach (var link in onu.GetAllLinks())
                netOnu.Links.Add(new NetworkMapLink(netOnu) { Mac = link.Mac });

            return netOnu;
        }

        /// <summary>
        /// Copies the version and CRC pairs; the OLT and ONU overloads fill the same fields from
        /// their own template types.
        /// </summary>
        private static NetworkMapLoadInfo GetLoadInfo(OltLoadInfoTemplate loadInfo)
        {
            return new NetworkMapLoadInfo()
            {
                BootVersion = loadInfo.BootVersion,
                BootCrc = loadInfo.BootCrc,
                PersVersion = loadInfo.PersVersion,
                PersCrc = loadInfo.PersCrc,
                App0Version = loadInfo.App0Version,
                App0Crc = loadInfo.App0Crc,
                App1Version = loadInfo.App1Version,
                App1Crc = loadInfo.App1Crc,
                DiagVersion = loadInfo.DiagVersion,
                DiagCrc = loadInfo.DiagCrc
            };
        }
        private static NetworkMapLoadInfo GetLoadInfo(OnuLoadInfoTemplate loadInfo)
        {
            return new NetworkMapLoadInfo()
            {
                BootVersion = loadInfo.BootVersion,
                BootCrc = loadInfo.BootCrc,
                PersVersion = loadInfo.PersVersion,
                PersCrc = loadInfo.PersCrc,
                App0Version = loadInfo.App0Version,
                App0Crc = loadInfo.App0Crc,
                App1Version = loadInfo.App1Version,
                App1Crc = loadInfo.App1Crc,
                DiagVersion = loadInfo.DiagVersion,
                DiagCrc = loadInfo.DiagCrc
            };
        }

        #endregion

        private class GuiNetworkMapOlt : NetworkMapOlt
        {
            public Session Session { get; private set; }

            public GuiNetworkMapOlt(Session session)
            {
                Session = session;
                Mac = session.Olt.Mac;
                ProductID = session.Olt.GetProductID();

                // Reverts dirty load info before copying, so the map is filled from reverted
                // values rather than pending local edits.
                if (session.Olt.LoadInfo.Dirty)
                    session.Olt.LoadInfo.Revert();

                LoadInfo = GetLoadInfo(session.Olt.LoadInfo);
            }

            /// <summary>
            /// Runs the base handler first, then resets the OLT through its session.
            /// </summary>
            protected override void OnResetRequested(System.EventArgs e)
            {
                base.OnResetRequested(e);
                Session.StateManager.ResetOlt();
            }
        }
        private class GuiNetworkMapOnu : NetworkMapOnu
        {
            /// <summary>
            /// Reaches the session through the parent EPON's OLT node. The cast holds for maps
            /// built by GetNetworkMap, where every OLT node is a GuiNetworkMapOlt.
            /// </summary>
            public Session Session { get { return ((GuiNetworkMapOlt)Epon.Olt).Session; } }
            public OnuTemplate Onu { get; private set; }

            public GuiNetworkMapOnu(NetworkMapEpon epon, OnuTemplate onu) : base(epon)
            {
                Onu = onu;
                Mac = onu.Mac;
                ProductID = onu.GetProductID();
                // ONUs reporting MIRORA support are shown as TELBEZO; all others as Ixnedex.
                Vendor = (onu.Info.Info.SupportsOamTelbezo ? NetworkMapOnuVendor.Telbezo : NetworkMapOnuVendor.Ixnedex);

                if (onu.LoadInfo.Dirty)
                    onu.LoadInfo.Revert();

                LoadInfo = GetLoadInfo(onu.LoadInfo);
            }

            /// <summary>
            /// Resets only this ONU, through the session that owns it.
            /// </summary>
            protected override void OnResetRequested(System.EventArgs e)
            {
                base.OnResetRequested(e);
                Session.StateManager.ResetOnu(Onu);
            }
        }
    }
}
