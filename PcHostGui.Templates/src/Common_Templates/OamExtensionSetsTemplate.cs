/*
 * Keeps one record per vendor OAM extension set for a device template and copies the list to and
 * from the device. Missing records are built on demand by GetSetOrCreate, and the enable helpers
 * touch every valid type. Applying sends a support request, then a precedence request only when
 * the parent is an OLT template. Reverting reads support for all valid types, plus precedence for
 * OLT parents, and replaces Sets with what the device reported. Any failed request ends the step
 * with false, and nothing sent earlier is rolled back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;
using Utilities;
using System.Windows.Forms;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Oui = Utilities.Oui;

namespace PcHostGui.Templates.Common_Templates
{
    [OltSettings("OAM Extension Sets", OltProductIDs.All)]
    [OltLinkSettings("OAM Extension Sets", OltProductIDs.All)]
    public class OamExtensionSetsTemplate : DeviceTemplate
    {
        /// <summary>
        /// Records built through GetSetOrCreate are unique per type, but RevertSingleInner replaces
        /// the whole list with the device's records in the device's order.
        /// </summary>
        public List<Set> Sets { get; set; }

        #region Additional Functions For End Users
        /// <summary>
        /// Only types that map to a message set type are returned, so Lorretor is left out even though
        /// it has an OUI.
        /// </summary>
        public static List<VendorOamTypes> GetAllValidOamTypes()
        {
            List<VendorOamTypes> allTypes = new List<VendorOamTypes>();
            // Enum.GetValues returns members in ascending value order, so both set creation in the
            // enable helpers and the revert request follow that order.
            foreach (VendorOamTypes type in Enum.GetValues(typeof(VendorOamTypes)))
                if (ToMsgType(type).HasValue)
                    allTypes.Add(type);
            return allTypes;
        }

        /// <summary>
        /// Lorretor gets an OUI here although ToMsgType rejects it, and any other unlisted type
        /// gets null.
        /// </summary>
        public static Oui GetOuiForType(VendorOamTypes type)
        {
            switch (type)
            {
                case VendorOamTypes.Ixnedex:
                    return Oui.Tek;
                case VendorOamTypes.Telbezo:
                    return Oui.Telbezo;
                case VendorOamTypes.Kt:
                    return Oui.Kt;
                case VendorOamTypes.Velbenex:
                    return Oui.Velbenex;
                case VendorOamTypes.Lorretor:
                    return Oui.Lorretor;
                default:
                    return null; //Not a valid type
            }
        }

        /// <summary>
        /// Each type offers only version 0x00, and GetSetOrCreate takes element [0].
        /// </summary>
        public static List<byte> GetVersionsForType(VendorOamTypes type)
        { return new List<byte> { 0x00 }; }
        #endregion

        public OamExtensionSetsTemplate()
        {
            Sets = new List<Set>();
        }

        /// <summary>
        /// Delegates to the parent, so the parent must be a DeviceTemplate, or the cast throws.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get { return ((DeviceTemplate)Parent).FirstClassDevice; }
        }

        /// <summary>
        /// Missing sets for valid types are created before being enabled, and sets of other types
        /// already in the list are left unchanged.
        /// </summary>
        public void SetAllEnabled()
        {
            foreach (VendorOamTypes type in GetAllValidOamTypes())
            {
                Set s = GetSetOrCreate(type);
                s.Enabled = true;
            }
        }

        /// <summary>
        /// Every valid type ends up with a set. For example, SetEnabled(Kt) enables Kt and disables
        /// Ixnedex, Telbezo and Velbenex, creating any of them that were missing.
        /// </summary>
        public void SetEnabled(IList<VendorOamTypes> types)
        {
            foreach (VendorOamTypes type in GetAllValidOamTypes())
            {
                Set s = GetSetOrCreate(type);
                s.Enabled = types.Contains(type);
            }
        }

        public void SetEnabled(params VendorOamTypes[] types)
        { SetEnabled((IList<VendorOamTypes>)types); }

        /// <summary>
        /// Linear search that returns the first match, or null when the type has no set.
        /// </summary>
        public Set GetSet(VendorOamTypes type)
        {
            foreach (Set s in Sets)
                if (s.Type == type)
                    return s;
            return null;
        }

        public Set GetSetOrCreate(VendorOamTypes type)
        {
            Set s = GetSet(type);
            if (s == null)
            {
                // A new set starts disabled, at version 0, with a precedence equal to the numeric
                // message set type.
                s = new Set
                {
                    Type = type,
                    Oui = GetOuiForType(type),
                    Version = GetVersionsForType(type)[0],
                    Enabled = false,
                    Precedence = (byte)ToMsgType(type).GetValueOrDefault()
                };
                Sets.Add(s);
            }
            return s;
        }

        public bool IsEnabled(VendorOamTypes type)
        {
            Set s = GetSet(type);
            // A type with no set counts as disabled.
            return s != null && s.Enabled;
        }

        private static OamExtensionSetType? ToMsgType(VendorOamTypes type)
        {
            switch (type)
            {
                case VendorOamTypes.Ixnedex:
                    return OamExtensionSetType.Ixnedex;
                case VendorOamTypes.Telbezo:
                    return OamExtensionSetType.Telbezo;
                case VendorOamTypes.Kt:
                    return OamExtensionSetType.Kt;
                case VendorOamTypes.Velbenex:
                    return OamExtensionSetType.Velbenex;
                default:
                    return null; //Not a valid type
            }
        }

        private static VendorOamTypes? FromMsgType(OamExtensionSetType type)
        {
            switch (type)
            {
                case OamExtensionSetType.Ixnedex:
                    return VendorOamTypes.Ixnedex;
                case OamExtensionSetType.Telbezo:
                    return VendorOamTypes.Telbezo;
                case OamExtensionSetType.Kt:
                    return VendorOamTypes.Kt;
                case OamExtensionSetType.Velbenex:
                    return VendorOamTypes.Velbenex;
                default:
                    return null; //Not a valid type
            }
        }
        
        #region TemplateInteraction
        protected override bool ApplySingleInner()
        {
            SetOamExtensionSetSupportRequest request = new SetOamExtensionSetSupportRequest();
            // The parent must implement IHasTaggedLabel, or the as cast yields null and reading
            // Label throws.
            request.Target = (Parent as IHasTaggedLabel).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
            // One info record is sent per set, in list order.
            request.OamSets.AddRange(Sets.ConvertAll(s => s.GetMsgInfoStructure()));
            SendRawMessageResponse r = request.TrySend(Comm.Comm);
            if (!r.IsSuccess) return false;

            // The precedence request is sent only for OLT parents, and only after the support
            // request has succeeded.
            if (Parent is PcHostGui.Templates.OLT_Templates.OltTemplate)
            {
                SetOamExtensionSetPrecedenceRequest request2 = new SetOamExtensionSetPrecedenceRequest();
                request2.Target = ((Parent as PcHostGui.Templates.OLT_Templates.OltTemplate).Label.ToTaggedLabel(FirstClassDevice.Olt.Context));
                request2.PrecedenceRecords.AddRange(Sets.ConvertAll(s => s.GetMsgPrecedenceRecord()));
                r = request2.TrySend(Comm.Comm);
                if (!r.IsSuccess)
                    return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetOamExtensionSetSupportRequest request = new GetOamExtensionSetSupportRequest();
            request.Target = (Parent as IHasTaggedLabel).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
            // Each valid type is requested with Length 0. Value is safe here because
            // GetAllValidOamTypes keeps only types that map.
            foreach (VendorOamTypes type in GetAllValidOamTypes())
                request.RequestOamSets.Add(new OamExtensionSetInfoTrimmed {
                    Type = ToMsgType(type).Value, Length = 0x00
                });
            GetOamExtensionSetSupportRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess) return false;

            // precResult stays null for non-OLT parents, which makes every set below take its
            // precedence from its type value.
            GetOamExtensionSetPrecedenceRequest.SendResult precResult = null;
            if (Parent is PcHostGui.Templates.OLT_Templates.OltTemplate)
            {
                GetOamExtensionSetPrecedenceRequest request2 = new GetOamExtensionSetPrecedenceRequest();
                request2.Target = (Parent as PcHostGui.Templates.OLT_Templates.OltTemplate).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
                precResult = request2.TrySend(Comm.Comm);
                if (!precResult.IsSuccess)
                    return false;
            }

            Sets = result.Response.OamSets.ConvertAll(info =>
            {
                // Takes the first precedence record with the same type. A null result makes
                // FromMsgStructures fall back to the type value.
                OamExtensionSetPrecedenceRecord prec = (precResult == null ? null : precResult.Response.PrecedenceRecords.Find(p => (p.Type == info.Type)));
                return Set.FromMsgStructures(info, prec);
            });
            return true;
        }
        #endregion

        public class Set : Utilities.ExtensibleObject.ExtensibleObject
        {
            public VendorOamTypes Type { get; set; }
            public Oui Oui { get; set; }
            public bool Enabled { get; set; }
            public byte Precedence { get; set; }
            public byte Version { get; set; }

            /// <summary>
            /// Oui must be set on the record, because its bytes are read unchecked. A type with no
            /// message mapping is sent as the default enum value.
            /// </summary>
            internal OamExtensionSetInfo GetMsgInfoStructure()
            {
                OamExtensionSetInfo info = new OamExtensionSetInfo();
                info.Type = ToMsgType(Type).GetValueOrDefault();
                info.State = Enabled ? OamExtensionSetState.Enabled : OamExtensionSetState.Disabled;
                info.Oui = new Ixnedex.Host.Messages.Tip.Structures.Oui(Oui.ouiBytes);
                info.Version = Version;
                info.Length = 0x05; //Version 0 value
                return info;
            }

            internal OamExtensionSetPrecedenceRecord GetMsgPrecedenceRecord()
            {
                OamExtensionSetPrecedenceRecord rec = new OamExtensionSetPrecedenceRecord();
                // Like the info record, an unmapped type becomes the enum's default value here.
                rec.Type = ToMsgType(Type).GetValueOrDefault();
                rec.Precedence = Precedence;
                return rec;
            }

            internal static Set FromMsgStructures(OamExtensionSetInfo info, OamExtensionSetPrecedenceRecord prec)
            {
                Set s = new Set();
                // An unknown type read from the device is stored as Ixnedex.
                s.Type = FromMsgType(info.Type).GetValueOrDefault(VendorOamTypes.Ixnedex);
                s.Enabled = (info.State == OamExtensionSetState.Enabled);
                // With no precedence record, the numeric type becomes the precedence. For example,
                // a type value of 2 gives precedence 2.
                s.Precedence = (prec == null ? (byte)info.Type : prec.Precedence);
                s.Oui = new Oui(info.Oui.U8);
                s.Version = info.Version;
                return s;
            }
        }
    }
}
