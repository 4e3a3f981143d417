/*
 * Describes TelbezoExtAttributeValueGroupMax to the descriptor framework. GetFields lists Width
 * and MaxGroups, and the nested length info names Width as the length field. It also hands over
 * the structure's trailing unparsed bytes. Width is read-only here because the structure computes
 * it. MaxGroups is editable, but it reports a value only when the cached width is below 128.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Structure Descriptor
    /// Structure Descriptor for TelbezoExtAttributeValueGroupMax
    internal class TelbezoExtAttributeValueGroupMaxDescriptor : StructureDescriptor<TelbezoExtAttributeValueGroupMax>
    {
        #region Constructors
        public TelbezoExtAttributeValueGroupMaxDescriptor()
            : base("TelbezoExtAttributeValueGroupMax", "TELBEZO Ext Attribute Value Group Max", "", Categories.Misc, new TelbezoExtAttributeValueGroupMaxLengthFieldInfo()){}
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Same order as Pack writes them after the base fields: Width, then MaxGroups when
            // present. The unparsed bytes that follow are reached through the length info instead.
            return new IFieldDescriptor[]
                {
                    new TelbezoExtAttributeValueGroupMax_WidthFieldDescriptor(),
                    new TelbezoExtAttributeValueGroupMax_MaxGroupsFieldDescriptor(),
                };
        }

        #region Private Classes
        private class TelbezoExtAttributeValueGroupMaxLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    // Builds a new descriptor on each read; it describes the same Width field that
                    // GetFields lists first.
                    return new TelbezoExtAttributeValueGroupMax_WidthFieldDescriptor();
                }
            }

            public int Add { get { return 0; } }
            public LengthFieldOptions Options { get { return LengthFieldOptions.End; } }
            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The parent must be a TelbezoExtAttributeValueGroupMax, or the cast throws. The
                // result is the bytes that UnpackClassifiedFields kept after MaxGroups.
                return ((TelbezoExtAttributeValueGroupMax)parent).GetUnparsedBytes();
            }
        }
        #endregion
    }
    #endregion

    #region FIELD DESCRIPTORS
    /// Field Descriptor for Width
    internal class TelbezoExtAttributeValueGroupMax_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueGroupMax>
    {
        #region Constructors
        public TelbezoExtAttributeValueGroupMax_WidthFieldDescriptor()
            : base("Width", "Width"){}
        #endregion
        #region Public Methods
        /// <summary>
        /// Width is derived. With a cached width below 128, it is the unparsed-byte count plus one
        /// for MaxGroups, so two unparsed bytes give 3. A cached width of 128 or more is returned
        /// unchanged.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(TelbezoExtAttributeValueGroupMax parent) 
        {
            return parent.Width;
        }
        #endregion
    }

    /// Field Descriptor for MaxGroups
    internal class TelbezoExtAttributeValueGroupMax_MaxGroupsFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueGroupMax>
    {
        #region Constructors
        public TelbezoExtAttributeValueGroupMax_MaxGroupsFieldDescriptor()
            : base("MaxGroups", "Max Groups"){}
        #endregion
        #region Public Methods
        public override byte GetValue(TelbezoExtAttributeValueGroupMax parent) 
        {
            return parent.MaxGroups;
        }
        public override void SetValue(TelbezoExtAttributeValueGroupMax parent, byte value) 
        {
            parent.MaxGroups = value;
        }
        /// <summary>
        /// False only when the cached width is 128 or more. A newly constructed instance has a
        /// cache of 0, so it reports MaxGroups as present.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueGroupMax parent)
        {
            return parent.HasMaxGroups;
        }
        #endregion
    }
    #endregion
}
