/*
 * Row model for one link in the OAM debug link picker, holding the link, ONU and OLT MAC addresses
 * and the PON index. IsWatched raises a change notification, and IsFirstLinkOnOnu holds when the
 * link MAC equals the ONU MAC.
 */
using System;
using Utilities;

namespace SharedControls.OamDebug
{
    public class OamDebugSelectLinkEntry : NotifyPropertyChangedBase
    {
        private bool isWatched;

        public MacAddress LinkMac { get; private set; }
        public MacAddress OnuMac { get; private set; }
        public int PonIndex { get; private set; }
        public MacAddress OltMac { get; private set; }
        public bool IsFirstLinkOnOnu { get { return LinkMac.Equals(OnuMac); } }
        public bool IsWatched { get { return isWatched; } set { isWatched = value; NotifyPropertyChanged("IsWatched"); } }

        public OamDebugSelectLinkEntry(MacAddress linkMac, MacAddress onuMac, int ponIndex, MacAddress oltMac)
        {
            LinkMac = linkMac;
            OnuMac = onuMac;
            PonIndex = ponIndex;
            OltMac = oltMac;
        }
    }
}
