/*
 * Holds an editable copy of an ONU port's field selectors. Refresh loads the port and its
 * selectors through ProvOnu, the SetOnuFieldSelect overloads overwrite single slots, and Commit
 * writes the whole array back. Slots can only be replaced, never added, so the list must first be
 * filled by Refresh or by the Selectors setter.
 */
using System;
using System.Collections;
using System.Linq;

using VelvaLin.OltManagement;
using VelvaLin.Security;
using VelvaLin.SwitchProvisioning;

using MeldeRo;
using AutoPacker;

namespace OltMessages.HostUtilities
{
    public class UtilityOnuLueFieldSelectors : UtilityBase
    {
        private Utilities.PortLabel onuPort;
        /// <summary>
        /// Untyped list; the Selectors getter converts it to a typed array, so every element must
        /// be an OnuLueFieldSelect or the conversion throws.
        /// </summary>
        private ArrayList selectors = new ArrayList();

        public Utilities.PortLabel OnuPort
        {
            get { return onuPort; }
            set { onuPort = value; }
        }

        public OnuLueFieldSelect[] Selectors
        {
            get { return (OnuLueFieldSelect[])selectors.ToArray(typeof(OnuLueFieldSelect)); }
            // Copies the given array, so later edits to that array do not reach this object.
            set { selectors = new ArrayList(value); }
        }

        private void CheckIdx(int idx)
        {
            // Only the upper bound is checked; a negative index is rejected later by the ArrayList
            // indexer.
            if (idx >= selectors.Count)
            {
                throw new UtilityException("Index provided past end of selectors array");
            }
        }

        public void SetOnuFieldSelect(int idx, byte layer, byte dwordOffset, byte leastSignificantBit, byte bitWidth)
        {
            CheckIdx(idx);
            OnuLueFieldSelect newSelect = new OnuLueFieldSelect();
            // Each call builds a fresh selector with a reference count of zero rather than editing
            // the one already in the slot.
            newSelect.referenceCount = 0;
            newSelect.dwordOffset = dwordOffset;
            newSelect.layer = layer;
            newSelect.leastSignificantbit = leastSignificantBit;
            newSelect.bitWidth = bitWidth;
            selectors[idx] = newSelect;
        }

        public void SetOnuFieldSelect(int idx, Utilities.OnuLueFieldSelectType type)
        {
            // Maps each named type to a fixed layer, dword offset, least significant bit and
            // width; for example InnerDot1p stores layer 6, dword 3, bit 28, width 4. Unlisted
            // values throw.
            switch (type)
            {
                case Utilities.OnuLueFieldSelectType.IPv4TOS:
                    SetOnuFieldSelect(idx, 3, 0, 29, 3);
                    break;
                case Utilities.OnuLueFieldSelectType.IPv6Priority:
                    SetOnuFieldSelect(idx, 5, 0, 21, 3);
                    break;
                case Utilities.OnuLueFieldSelectType.OuterVid:
                    SetOnuFieldSelect(idx, 6, 0, 16, 16);
                    break;
                case Utilities.OnuLueFieldSelectType.OuterTagType:
                    SetOnuFieldSelect(idx, 6, 0, 0, 16);
                    break;
                case Utilities.OnuLueFieldSelectType.CDMACName:
                    SetOnuFieldSelect(idx, 6, 1, 0, 32);
                    break;
                case Utilities.OnuLueFieldSelectType.UDA:
                    SetOnuFieldSelect(idx, 6, 2, 0, 32);
                    break;
                case Utilities.OnuLueFieldSelectType.InnerDot1p:
                    SetOnuFieldSelect(idx, 6, 3, 28, 4);
                    break;
                case Utilities.OnuLueFieldSelectType.OuterIPv4TOS:
                    SetOnuFieldSelect(idx, 6, 3, 25, 3);
                    break;
                case Utilities.OnuLueFieldSelectType.OuterIPv6Priority:
                    SetOnuFieldSelect(idx, 6, 3, 22, 3);
                    break;
                case Utilities.OnuLueFieldSelectType.InnerVid:
                    SetOnuFieldSelect(idx, 6, 3, 16, 6);
                    break;
                case Utilities.OnuLueFieldSelectType.InnerTagType:
                    SetOnuFieldSelect(idx, 6, 3, 0, 16);
                    break;
                case Utilities.OnuLueFieldSelectType.PPPoEDiscoveryPacketCode:
                    SetOnuFieldSelect(idx, 6, 4, 16, 16);
                    break;
                case Utilities.OnuLueFieldSelectType.PPPoEType:
                    SetOnuFieldSelect(idx, 6, 4, 0, 16);
                    break;
                case Utilities.OnuLueFieldSelectType.PPPoESessionID:
                    SetOnuFieldSelect(idx, 6, 5, 0, 32);
                    break;
                default:
                    throw new UtilityException("Unknown field select type");
            }
        }

        public void Commit()
        {
            // Sends a snapshot of the current slots; edits made afterwards need another Commit.
            ProvOnu.SetOnuLueFieldSelectors(onuPort, Selectors);
        }

        public void Refresh()
        {
            UtilityOnuLueFieldSelectors tmp = ProvOnu.GetOnuLueFieldSelectors(onuPort);
            // Both fields are replaced from the fetched object, discarding any slot edits not yet
            // committed.
            onuPort = tmp.onuPort;
            selectors = tmp.selectors;
        }
    }
}
