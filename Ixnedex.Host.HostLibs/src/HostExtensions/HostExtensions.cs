/*
 * Adds extension methods over host message types. One group treats a DomainSelectorValue as a
 * stack of 12-bit VIDs packed into Value, where RightMask gives how many low bits are wildcarded.
 * GetStackedVid and SetStackedVid do the packing, and the naming and Increment methods build on
 * them. A second group pulls the OLT EPON port, the top upstream speed and the ONU MAC out of ONU
 * information responses, searching nested TLV types. The rest read extended attribute and
 * classifier clause structures, either by a type switch or by walking their fields with a
 * MessageWalker from the global OAM or TIP message management.
 */
using System;
using System.Collections.Generic;
using TelbezoExtAttributeValueBase = Ixnedex.Host.Messages.Oam.Structures.TelbezoExtAttributeValueBase;
using TelbezoLeafExtAttribute = Ixnedex.Host.Messages.Oam.Structures.TelbezoLeafExtAttribute;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.Collections;
using Ixnedex.Host.Messages.Oam;

using OltCommunicationLib;

namespace Ixnedex.Host.HostLibs.HostExtensions
{
    public static class HostExtensions
    {
        /// <summary>
        /// The enum value is used as the VID's slot, and slot n sits in bits 12n to 12n+11 of
        /// Value. A slot counts as undefined once RightMask covers all of it. For example, with
        /// RightMask 12, slot 0 returns null while slot 1 returns (Value &gt;&gt; 12) &amp; 0xFFF.
        /// </summary>
        public static ushort? GetStackedVid(this DomainSelectorValue selector, DomainSelectorVidType vidType)
        {
            int vidIndex = (int)vidType;

            if (selector.RightMask >= (12 * (vidIndex + 1)))
            {
                return null;
            }

            ulong val = selector.Value >> (12 * vidIndex);

            return (ushort)(val & 0xFFF);
        }

        /// <summary>
        /// Null makes this slot undefined by setting RightMask to the slot's top bit and zeroing
        /// every bit below it, which also discards any lower slots. For slot 1 that means RightMask
        /// 24 and the low 24 bits cleared. Because this is an assignment, it can also lower a
        /// RightMask that was larger before.
        /// </summary>
        public static void SetStackedVid(this DomainSelectorValue selector, DomainSelectorVidType vidType, ushort? vid)
        {
            int vidIndex = (int)vidType;

            if (vid == null)
            {
                selector.RightMask = (byte)(12 * (vidIndex + 1));
                ulong mask = (((ulong)1) << selector.RightMask) - 1;
                selector.Value &= ~mask;
            }
            else
            {
                // A non-null VID has to be visible, so a RightMask that reaches into this slot is
                // cut back to the slot's bottom bit. RightMask 24 with slot 1 becomes 12, which
                // leaves slot 0 still masked. A mask that is already below the slot is kept.
                if ((selector.RightMask / 12) > vidIndex)
                {
                    selector.RightMask = (byte)(12 * vidIndex);
                }

                // The new value is ANDed with this mask as well, so a VID above 4095 keeps only
                // its low 12 bits; 4096 is stored as 0.
                ulong vidMask = (ulong)0xFFF << (vidIndex * 12);

                // Zero out the old value.
                ulong withoutOldVid = selector.Value;
                withoutOldVid &= ~vidMask;

                // Put in the new value.
                withoutOldVid |= ((ulong)vid << (vidIndex * 12)) & vidMask;
                selector.Value = withoutOldVid;
            }
        }

        /// <summary>
        /// Lists the four VIDs in the order Svid0, Svid1, Cvid0, Cvid1, joined by dashes, with XXX
        /// for an undefined one. Defined values 0, 5 and 100 with an undefined Cvid1 give
        /// 0-5-100-XXX.
        /// </summary>
        public static string GetFullName(this DomainSelectorValue selector)
        {
            return string.Format("{0}-{1}-{2}-{3}",
                GetSingleDomainSelectorVidString(selector.GetStackedVid(DomainSelectorVidType.Svid0)),
                GetSingleDomainSelectorVidString(selector.GetStackedVid(DomainSelectorVidType.Svid1)),
                GetSingleDomainSelectorVidString(selector.GetStackedVid(DomainSelectorVidType.Cvid0)),
                GetSingleDomainSelectorVidString(selector.GetStackedVid(DomainSelectorVidType.Cvid1)));
        }

        /// <summary>
        /// An undefined Svid0 yields XXX alone, without the other VIDs being checked. When Svid0
        /// and Svid1 are both 0 and Cvid1 is undefined, only Cvid0 is returned, for example 100.
        /// Every other case returns the full dashed name.
        /// </summary>
        public static string GetAbbreviatedName(this DomainSelectorValue selector)
        {
            ushort? vid1 = selector.GetStackedVid(DomainSelectorVidType.Svid0);

            if (vid1 == null)
            {
                return "XXX";
            }

            // If the first two VIDs are zero and the last one is undefined, abbreviate with
            // just the remaining VID.
            if ((vid1 == 0)
                &&
                ((selector.GetStackedVid(DomainSelectorVidType.Svid1) == 0)
                &&
                (selector.GetStackedVid(DomainSelectorVidType.Cvid1) == null)))
            {
                return GetSingleDomainSelectorVidString(selector.GetStackedVid(DomainSelectorVidType.Cvid0));
            }

            // Otherwise, do the full name.
            return selector.GetFullName();
        }

        /// <summary>
        /// Enum.GetValues returns the slots in ascending value order, so one is added only to the
        /// first defined slot and the loop then stops. Nothing changes when every slot is
        /// undefined. There is no carry: 4095 plus one is stored as 0 by SetStackedVid's 12-bit
        /// mask. Because the slot is already defined, SetStackedVid leaves its RightMask as it is.
        /// </summary>
        public static void Increment(this DomainSelectorValue selector)
        {
            foreach (DomainSelectorVidType vidType in Enum.GetValues(typeof(DomainSelectorVidType)))
            {
                ushort? vidVal = GetStackedVid(selector, vidType);

                if (vidVal != null)
                {
                    SetStackedVid(selector, vidType, (ushort)(vidVal + 1));
                    break;
                }
            }
        }

        public static byte GetOltEponPort(this GetOnuInformationResponse info)
        {
            return GetOltEponPort(info.Info);
        }

        /// <summary>
        /// The upstream port is used only for a link whose top upstream speed is TenG and that also
        /// reports an upstream port. Every other link, including a 10G link without that port,
        /// falls back to the downstream port.
        /// </summary>
        public static byte GetOltEponPort(this LinkInformationBase info)
        {
            if ((GetMaxUpstreamSpeed(info) == EponSpeeds.TenG)
                &&
                (info.InfoFromOlt.HasUpstreamEponPort))
            {
                return info.InfoFromOlt.UpstreamEponPort;
            }
            
            return info.InfoFromOlt.DownstreamEponPort;
        }

        public static EponSpeeds GetMaxUpstreamSpeed(this GetOnuInformationResponse info)
        {
            return GetMaxUpstreamSpeed(info.Info);
        }

        /// <summary>
        /// Checks the UpstreamSpeeds flags from fastest to slowest and returns the first bit that
        /// is set, so flags holding both TwoG and OneG give TwoG. OneG is returned when no speeds
        /// are reported or when none of the three bits is set.
        /// </summary>
        public static EponSpeeds GetMaxUpstreamSpeed(this LinkInformationBase info)
        {
            if (info.InfoFromOlt.HasUpstreamSpeeds)
            {
                foreach (EponSpeeds speed in new EponSpeeds[] { EponSpeeds.TenG, EponSpeeds.TwoG, EponSpeeds.OneG })
                {
                    if (((byte)info.InfoFromOlt.UpstreamSpeeds & (byte)speed) != 0)
                    {
                        return speed;
                    }
                }
            }

            return EponSpeeds.OneG;
        }

        /// <summary>
        /// Takes the first non-null MAC found in the TLVs, in list order. If no TLV carries one, it
        /// falls back to the link MAC.
        /// </summary>
        public static MacAddress GetOnuMac(this GetOnuInformationResponse info)
        {
            foreach (OnuInfoTlv tlv in info.Info.Tlvs)
            {
                MacAddress mac = GetOnuMac(tlv);

                if (mac != null)
                {
                    return mac;
                }
            }

            return info.LinkMac;
        }

        /// <summary>
        /// Tek TLVs give their base MAC directly. Telbezo and Kt TLVs both carry the nested Telbezo
        /// data and go through the overload below. Any other TLV type yields null, so the caller
        /// moves on to the next TLV.
        /// </summary>
        public static MacAddress GetOnuMac(this OnuInfoTlv tlv)
        {
            if (tlv is OnuInfoTlvTek)
            {
                return ((OnuInfoTlvTek)tlv).BaseMac;
            }
            else if (tlv is OnuInfoTlvTelbezo)
            {
                return GetOnuMac(((OnuInfoTlvTelbezo)tlv).TelbezoTlvData);
            }
            else if (tlv is OnuInfoTlvKt)
            {
                return GetOnuMac(((OnuInfoTlvKt)tlv).TelbezoTlvData);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only data types 20 and 21 are read for an ONU MAC, taken from their Sn block; any other
        /// type returns null.
        /// </summary>
        public static MacAddress GetOnuMac(this TelbezoTlvDataBase telbezoData)
        {
            if (telbezoData is TelbezoTlvData20)
            {
                return ((TelbezoTlvData20)telbezoData).Sn.OnuMac;
            }
            else if (telbezoData is TelbezoTlvData21)
            {
                return ((TelbezoTlvData21)telbezoData).Sn.OnuMac;
            }
            
            return null;
        }

        /// <summary>
        /// Looks up the OAM structure descriptor for the value's runtime type; the cast throws
        /// InvalidCastException if the descriptor is not an IStructureDescriptor. A structure with
        /// no length field has nothing left unparsed, so an empty array is returned.
        /// </summary>
        public static IList<byte> GetUnparsedBytes(this TelbezoExtAttributeValueBase val)
        {
            MessageManagement mm = GlobalMessageManagement.Oam;
            IStructureDescriptor descriptor = (IStructureDescriptor)mm.GetCustomTypeDescriptor(val.GetType());

            if (descriptor.LengthFieldInfo == null || descriptor.LengthFieldInfo.Field == null)
            {
                return new byte[0];
            }

            return descriptor.LengthFieldInfo.GetUnparsedBytes(val);
        }

        /// <summary>
        /// Walks the value's fields with OAM message management and takes the first scalar field
        /// that is not a leaf attribute as the width. Convert.ToByte throws OverflowException for a
        /// value above 255.
        /// </summary>
        public static byte GetWidth(this TelbezoExtAttributeValueBase val)
        {
            MessageWalker mw = new MessageWalker(GlobalMessageManagement.Oam, val);

            byte retVal = 0;
            bool found = false;

            mw.Walk(delegate(MessageElement elem)
            {
                if (!found && elem.Field != null && !elem.IsList && elem.Type != typeof(TelbezoLeafExtAttribute))
                {
                    retVal = Convert.ToByte(elem.Value);
                    found = true;
                    // This return only ends the current callback and the walk goes on. The found
                    // flag is what keeps later fields from overwriting the width.
                    return;
                }
            });

            if (!found)
            {
                // Reached when the walk yields no qualifying field, for example in a structure
                // that holds only lists.
                throw new InvalidOperationException("Could not find width field!");
            }

            return retVal;
        }

        /// <summary>
        /// Brings every classifier clause to one Ipv6Address type. Scalar clause values are widened
        /// to ulong and passed with a 0 first argument, while the four IPv6 clauses return their
        /// address unchanged. The switch goes by the Field value, so a clause object whose Field
        /// names a different clause type throws InvalidCastException on the cast.
        /// </summary>
        public static Ipv6Address GetMatchValue(this TelbezoOnuClassifClauseBase val)
        {
            switch (val.Field)
            {
                case TelbezoOnuClassifField.Da:
                    return new Ipv6Address(0, (ulong)((TelbezoOnuClassifClauseDa)val).Val.ToLong());

                case TelbezoOnuClassifField.Sa:
                    return new Ipv6Address(0, (ulong)((TelbezoOnuClassifClauseSa)val).Val.ToLong());

                case TelbezoOnuClassifField.VlanPri:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseVlanPri)val).Val);

                case TelbezoOnuClassifField.VlanId:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseVlanId)val).Val);

                case TelbezoOnuClassifField.EthType:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseEthType)val).Val);

                case TelbezoOnuClassifField.DestIp:
                    return new Ipv6Address(0, (ulong)((TelbezoOnuClassifClauseDestIp)val).Val.Address);

                case TelbezoOnuClassifField.SourceIp:
                    return new Ipv6Address(0, (ulong)((TelbezoOnuClassifClauseSourceIp)val).Val.Address);

                case TelbezoOnuClassifField.IpType:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseIpType)val).Val);

                case TelbezoOnuClassifField.IpTos:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseIpTos)val).Val);
                
                case TelbezoOnuClassifField.IpPrec:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseIpPrec)val).Val);

                case TelbezoOnuClassifField.SourcePort:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseSourcePort)val).Val);

                case TelbezoOnuClassifField.DestPort:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseDestPort)val).Val);

                case TelbezoOnuClassifField.IpVer:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseIpVer)val).Val);

                case TelbezoOnuClassifField.IpFlowLabel:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseIpFlowLabel)val).Val);

                case TelbezoOnuClassifField.DstIpv6:
                    return ((TelbezoOnuClassifClauseDstIpv6)val).Val;

                case TelbezoOnuClassifField.SrcIpv6:
                    return ((TelbezoOnuClassifClauseSrcIpv6)val).Val;

                case TelbezoOnuClassifField.DstIpv6Pre:
                    return ((TelbezoOnuClassifClauseDstIpv6Pre)val).Val;

                case TelbezoOnuClassifField.SrcIpv6Pre:
                    return ((TelbezoOnuClassifClauseSrcIpv6Pre)val).Val;

                case TelbezoOnuClassifField.NxtHdr:
                    return new Ipv6Address(0, ((TelbezoOnuClassifClauseNxtHdr)val).Val);

                default:
                    // Any field not handled above must be a TelbezoOnuClassifClauseUnknown, or the
                    // cast throws. Its raw bytes are read as a big-endian address.
                    byte[] rawBytes = ((TelbezoOnuClassifClauseUnknown)val).Val.ToArray();
                    return new Ipv6Address(new BigEndianBinaryReader(new MemoryStream(rawBytes)));
            }
        }

        /// <summary>
        /// Unlike GetWidth, this walks with TIP message management. The Equal default is never
        /// returned, because a missing operator field throws instead.
        /// </summary>
        public static TelbezoOnuClassifOperator GetOperator(this TelbezoOnuClassifClauseBase val)
        {
            MessageWalker mw = new MessageWalker(GlobalMessageManagement.Tip, val);

            TelbezoOnuClassifOperator retVal = TelbezoOnuClassifOperator.Equal;
            bool found = false;

            mw.Walk(delegate(MessageElement elem)
            {
                // The first scalar field of the operator type in walk order is taken as the
                // operator.
                if (!found && elem.Field != null && !elem.IsList && elem.Type == typeof(TelbezoOnuClassifOperator))
                {
                    retVal = (TelbezoOnuClassifOperator)elem.Value;
                    found = true;
                    return;
                }
            });

            if (!found)
            {
                throw new InvalidOperationException("Could not find operator field!");
            }

            return retVal;
        }

        #region Private 

        /// <summary>
        /// Formats one VID in decimal, or as XXX when it is undefined, for the name builders above.
        /// </summary>
        private static string GetSingleDomainSelectorVidString(ushort? vid)
        {
            if (vid == null)
            {
                return "XXX";
            }
            else
            {
                return vid.ToString();
            }
        }
        #endregion
    }
}
