using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// Template for the OLT's LUE field selectors. Slot i is hard-coded when OltFieldSelect names
    /// it with anything but a User field (slots 0 to 18), so only the User slots are editable.
    /// Fields holds the slots the device reports, then placeholders for any hard-coded slots
    /// after them; apply sends back only the slots the device reported.
    /// </summary>
    [OltSettings("Fields", OltProductIDs.All)]
    public class OltFieldsTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Numbers of the layers a field may select, ascending: every layer Layer.OltLayers
        /// declares.
        /// </summary>
        public static IEnumerable<int> ValidLayers
        {
            get
            {
                return typeof(Layer.OltLayers).GetFields(BindingFlags.Static | BindingFlags.Public)
                    .Where(fi => fi.IsInitOnly && fi.FieldType == typeof(Layer))
                    .Select(fi => ((Layer)fi.GetValue(null)).LayerNum)
                    .OrderBy(n => n)
                    .ToList();
            }
        }

        /// <summary>
        /// The fields, including placeholders for the hard coded ones.
        /// </summary>
        public List<Field> Fields { get; set; }

        /// <summary>
        /// How many of Fields the device reported on the last revert; apply sends that many.
        /// </summary>
        private int numDeviceFields;

        public OltFieldsTemplate()
        {
            Fields = new List<Field>();
        }

        /// <summary>
        /// The reserved name of a hard-coded slot, or null for a slot the user may program.
        /// </summary>
        public string GetHardCodedFieldName(int index)
        {
            if (index < 0 || index >= (int)OltFieldSelect.User1)
                return null;
            return ((OltFieldSelect)index).ToString();
        }

        public bool IsHardCoded(int index)
        {
            return GetHardCodedFieldName(index) != null;
        }

        protected override bool ApplySingleInner()
        {
            SetOltLueFieldSelectorsRequest request = new SetOltLueFieldSelectorsRequest();
            for (int i = 0; i < numDeviceFields; i++)
            {
                request.Fields.Add(new OltFieldSelector(Fields[i].ReferenceCount, Fields[i].LayerSelect,
                    Fields[i].DWordOffset, Fields[i].BitOffset, Fields[i].BitWidth));
            }
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOltLueFieldSelectorsRequest request = new GetOltLueFieldSelectorsRequest();
            GetOltLueFieldSelectorsRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            numDeviceFields = result.Response.Fields.Count;
            Fields.Clear();
            foreach (OltFieldSelector selector in result.Response.Fields)
            {
                Fields.Add(new Field()
                {
                    ReferenceCount = selector.RefCount,
                    LayerSelect = selector.LayerSelect,
                    DWordOffset = selector.DwordOffset,
                    BitOffset = selector.Lsb,
                    BitWidth = selector.BitWidth
                });
            }
            while (IsHardCoded(Fields.Count))
                Fields.Add(new Field());
            return true;
        }

        /// <summary>
        /// One field selector: a bit range (BitWidth bits ending BitOffset bits above the bottom of
        /// dword DWordOffset) within layer LayerSelect.
        /// </summary>
        public class Field : ExtensibleObject
        {
            /// <summary>
            /// How many rules use this field; a used field cannot be changed.
            /// </summary>
            public ushort ReferenceCount { get; set; }
            public byte LayerSelect { get; set; }
            public byte DWordOffset { get; set; }
            public byte BitOffset { get; set; }
            public byte BitWidth { get; set; }

            /// <summary>
            /// Whether the selector names a known layer and a bit range that stays inside one
            /// dword (the same bit arithmetic as the ONU's fields).
            /// </summary>
            public bool IsProper
            {
                get
                {
                    if (Layer.OltLayers.GetLayerForNumber(LayerSelect) == null)
                        return false;
                    if (BitOffset > 31 || BitWidth > 32)
                        return false;

                    int startAbsoluteBitIndex = DWordOffset * 32 + (32 - BitOffset - BitWidth);
                    for (int i = startAbsoluteBitIndex; i < startAbsoluteBitIndex + BitWidth; i++)
                    {
                        if (i != startAbsoluteBitIndex && (i % 32) == 0)
                            return false;
                    }
                    return true;
                }
            }
        }
    }
}
