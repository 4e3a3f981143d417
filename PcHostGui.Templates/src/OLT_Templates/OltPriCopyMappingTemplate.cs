/*
 * Mirrors the OLT-wide priority copy mapping: two selection modes, an A/B precedence, a default
 * CoS and two byte mapping tables. The write copies every property into one set request. The read
 * replaces every property from the get reply, and it does so only when that reply succeeds.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Priority Copy Mapping", OltProductIDs.All)]
    public class OltPriCopyMappingTemplate : OltSettingsTemplate
    {
        #region Enumerations

        /// <summary>
        /// Values are cast to and from PriCopyPrec by number, so reordering or renumbering these
        /// members changes what is sent and how replies are read.
        /// </summary>
        public enum ABPrecedences
        {
            AOnly = 0,
            BOnly,
            AOverB,
            BOverA
        }

        #endregion

        #region Properties

        public ushort PriModeA { get; set; }

        public ushort PriModeB { get; set; }

        public ABPrecedences ABPrecedence { get; set; }

        public byte DefaultCos { get; set; }

        public List<byte> PriATable { get; set; }

        public List<byte> PriBTable { get; set; }

        #endregion

        #region Constructors

        public OltPriCopyMappingTemplate()
        {
            // These defaults are converted to PriCopySelect by numeric value when written.
            PriModeA = 5445;

            PriModeB = 5955;

            ABPrecedence = ABPrecedences.AOnly;

            DefaultCos = 0;

            PriATable = new List<byte>();

            PriBTable = new List<byte>();
        }

        #endregion

        protected override bool ApplySingleInner()
        {
            SetOltPriorityCopyMappingRequest raw = new SetOltPriorityCopyMappingRequest();
            raw.ModeA = (PriCopySelect)PriModeA;
            raw.ModeB = (PriCopySelect)PriModeB;
            raw.Prec = (PriCopyPrec)ABPrecedence;
            raw.DefaultCos = DefaultCos;

            // The tables are sent as they are, in list order and at whatever length they have; an
            // empty list adds no entries.
            raw.MapA.AddRange(PriATable.ToArray());
            raw.MapB.AddRange(PriBTable.ToArray());

            return raw.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOltPriorityCopyMappingRequest Request = new GetOltPriorityCopyMappingRequest();
            GetOltPriorityCopyMappingRequest.SendResult result = Request.TrySend(Comm.Comm);

            if (result.IsSuccess == false)
            {
                return false;
            }

            PriModeA = (ushort)result.Response.ModeA;

            PriModeB = (ushort)result.Response.ModeB;

            ABPrecedence = (ABPrecedences)result.Response.Prec;

            DefaultCos = result.Response.DefaultCos;

            // Clearing and refilling keeps the same list instances, so code holding PriATable or
            // PriBTable sees the new contents rather than an outdated copy.
            PriATable.Clear();

            foreach (byte i in result.Response.MapA)
            {
                PriATable.Add(i);
            }

            PriBTable.Clear();

            foreach (byte i in result.Response.MapB)
            {
                PriBTable.Add(i);
            }

            return true;
        }
    }
}
