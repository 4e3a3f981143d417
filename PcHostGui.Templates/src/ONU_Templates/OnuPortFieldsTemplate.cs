using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Common_Templates;
using Utilities;
using SharedControls.Panels;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Template for looping port settings
    /// </summary>
    [OnuPortSettings(
        "Fields", 
        OltProductIDs.All, OnuProductIDs.AllTk3713,
        DevicePortTypes.AllNonSwitch)]
    public class OnuPortFieldsTemplate : PortSettingsTemplate
    {
        //**************************************************************
        // Properties
        //**************************************************************

        #region Properties

        /// <summary>
        /// The fields, including placeholders for the hard coded fields
        /// </summary>
        public List<Field> Fields
        { get; set; }

        /// <summary>
        /// Number of entries in Fields that are real device selectors; only the first
        /// ActualNumFields entries are sent on apply, so hard-coded placeholders appended after
        /// them are never written back.
        /// </summary>
        public int ActualNumFields
        { get; set; }

        /// <summary>
        /// Slot indices the device fixes in hardware, paired with display names. Slots 0 and 1 are
        /// always present; slots 11 to 15 are added only on 3713-plus units. This must stay in step
        /// with IsHardCoded.
        /// </summary>
        public List<Pair<int, string>> HardCoded
        {
            get
            {
                // Parent must be an OnuPortTemplate or this cast throws; the hard-coded set
                // depends on the unit type.
                OnuInfoTemplate onuInfo = ((OnuPortTemplate)Parent).Onu.Info;
                var hardcoded = new List<Pair<int, string>>();

                hardcoded.Add(new Pair<int, string>(00, "Ethernet DA"));
                hardcoded.Add(new Pair<int, string>(01, "Ethernet SA"));
                if (onuInfo.Info.Is3713Plus)
                {
                    hardcoded.Add(new Pair<int, string>(11, "L3 Protocol Type"));
                    hardcoded.Add(new Pair<int, string>(12, "IPv6 DA[63:0]"));
                    hardcoded.Add(new Pair<int, string>(13, "IPv6 DA[127:64]"));
                    hardcoded.Add(new Pair<int, string>(14, "IPv6 SA[63:0]"));
                    hardcoded.Add(new Pair<int, string>(15, "IPv6 SA[127:64]"));
                }

                return hardcoded;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuPortFieldsTemplate()
        {
            Fields = new List<Field>();
            ActualNumFields = 0;
        }

        /// <summary>
        /// Given an index this function determines if the corresponding field is hard coded
        /// </summary>
        /// <param name="pIdx">0 based index into the array of GUI items</param>
        /// <returns>True if the value is hard coded</returns>
        public bool IsHardCoded(int pIdx)
        {
            // Slots 0 and 1 are hard-coded on every unit, so they need no parent lookup.
            if (pIdx == 0 || pIdx == 1)
                return true;

            OnuInfoTemplate onuInfo = ((OnuPortTemplate)Parent).Onu.Info;
            // On 3713-plus units slots 11 to 15 inclusive are also hard-coded, which gives seven
            // fixed slots in all.
            if (onuInfo.Info.Is3713Plus && pIdx >= 11 && pIdx <= 15)
                return true;

            return false;
        }

        #endregion

        //**************************************************************
        // Interface Methods
        //**************************************************************

        #region Interface Methods

        /// <summary>
        /// Apply the template to the device
        /// </summary>
        /// <returns>true if templte was successfully applied</returns>
        protected override bool ApplySingleInner()
        {
            SetOnuLueFieldSelectorsRequest msg = new SetOnuLueFieldSelectorsRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            // Reads Fields by index up to ActualNumFields, so Fields must hold at least that many
            // entries or this throws.
            for (int i = 0; i < ActualNumFields; i++)
            {
                OnuFieldSelector field = new OnuFieldSelector();
                // Fields are copied as they stand; IsProper is not checked here, so bad selectors
                // reach the device unchanged.
                field.RefCount = Fields[i].ReferenceCount;
                field.LayerSelect = Fields[i].LayerSelect;
                field.DwordOffset = Fields[i].DWordOffset;
                field.Lsb = Fields[i].BitOffset;
                field.BitWidth = Fields[i].BitWidth;

                msg.Fields.Add(field);
            }

            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Reverts the template from the device
        /// </summary>
        /// <returns>true if settings were successfully reverted</returns>
        protected override bool RevertSingleInner()
        {
            GetOnuLueFieldSelectorsRequest msg = new GetOnuLueFieldSelectorsRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetOnuLueFieldSelectorsRequest.SendResult send = msg.TrySend(Comm.Comm);
            if (!send.IsSuccess)
            {
                return false;
            }

            // Set from the reply before the placeholders are added, so it counts only the fields
            // the device reported.
            ActualNumFields = send.Response.Fields.Count;

            // The list is rebuilt from scratch so old entries, placeholders included, don't linger
            // after a revert.
            Fields.Clear();
            foreach (OnuFieldSelector config in send.Response.Fields)
            {
                Field field = new Field();
                // Template is set so that ToString can name the field through OnuLayers.
                field.Template = this;
                field.ReferenceCount = config.RefCount;
                field.LayerSelect = config.LayerSelect;
                field.DWordOffset = config.DwordOffset;
                field.BitOffset = config.Lsb;
                field.BitWidth = config.BitWidth;

                Fields.Add(field);
            }

            // Add the hardcoded guys
            while(IsHardCoded(Fields.Count))
                Fields.Add(new Field() { Template = this });

            return true;
        }

        #endregion

        //**************************************************************
        // Nested Classes
        //**************************************************************

        #region Nested Classes

        /// <summary>
        /// Tempate to store field data for each field
        /// </summary>
        public class Field : ExtensibleObject, IOnuFieldSelector
        {
            /// <summary>
            /// The template for this field
            /// </summary>
            [ExtensibleField(ExtensibleFieldBehaviors.Unsortable)]
            public OnuPortFieldsTemplate Template
            { get; set; }

            /// <summary>
            /// Indicates how many fields are using this one
            /// </summary>
            public byte ReferenceCount
            { get; set; }

            /// <summary>
            /// Which layer to use for matching (0-7)
            /// </summary>
            public byte LayerSelect
            { get; set; }

            /// <summary>
            /// Which dword within the layer (0-8)
            /// </summary>
            public byte DWordOffset
            { get; set; }

            /// <summary>
            /// Starting bit offset (0-31)
            /// </summary>
            public byte BitOffset
            { get; set; }

            /// <summary>
            /// Bit Width (0-32)
            /// </summary>
            public byte BitWidth
            { get; set; }

            #region Constructors

            /// <summary>
            /// Constructior
            /// </summary>
            public Field()
                : this(default(byte), default(byte), default(byte), default(byte), default(byte))
            { }

            /// <summary>
            /// Copies all five selector values from another selector; Template is left unset.
            /// </summary>
            public Field(IOnuFieldSelector field)
                : this(field.ReferenceCount, field.LayerSelect, field.DWordOffset, field.BitOffset, field.BitWidth)
            { }

            /// <summary>
            /// Full Constructor
            /// </summary>
            /// <param name="pReferenceCount"></param>
            /// <param name="pLayerSelect"></param>
            /// <param name="pDwordOffset"></param>
            /// <param name="pBitOffset"></param>
            /// <param name="pBitWidth"></param>
            public Field(byte pReferenceCount, byte pLayerSelect, byte pDwordOffset, byte pBitOffset, byte pBitWidth)
            {
                ReferenceCount = pReferenceCount;
                LayerSelect = pLayerSelect;
                DWordOffset = pDwordOffset;
                BitOffset = pBitOffset;
                BitWidth = pBitWidth;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Indicates whether the current settings will apply, based on the capabilities of the ONU
            /// </summary>
            public bool IsProper
            {
                get
                {
                    // The properties are bytes, so the "< 0" checks can never be true; only the
                    // upper bounds matter.
                    if (LayerSelect < 0 || LayerSelect > 7)
                        return false;
                    if (DWordOffset < 0 || DWordOffset > 8)
                        return false;
                    if (BitOffset < 0 || BitOffset > 31)
                        return false;
                    if (BitWidth < 0 || BitWidth > 32)
                        return false;

                    // Absolute bit index of the field's lowest-numbered bit, counting from the top
                    // of the dword. For example, dword 2, lsb 4, width 8 gives 64 + (32 - 4 - 8) =
                    // 84, so the field covers bits 84 to 91. When BitOffset + BitWidth is above 32
                    // the start lands in the previous dword.
                    int startAbsoluteBitIndex = DWordOffset * 32 + (32 - BitOffset - BitWidth);

                    // Rejects a field that spans a dword boundary: any bit after the first that
                    // sits on a multiple of 32 means the field has run into a second dword. A
                    // width of 0 runs no loop and passes.
                    for (int i = startAbsoluteBitIndex; i < startAbsoluteBitIndex+BitWidth; i++)
                    {
                        if(i != startAbsoluteBitIndex && (i % 32) == 0)
                            return false;
                    }

                    return true;
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Converts the field to a string
            /// </summary>
            /// <param name="index">Zero based index into the fields</param>
            /// <returns>String representation</returns>
            public string ToString(int index)
            {
                // Display name depends on the slot index and the template's unit type, so Template
                // must be set before this is called.
                return Layer.OnuLayers.GetProperName(Template, index);
            }

            #endregion
        }

        #endregion
    }
}
