/*
 * Describes FastLeaveAbility to the message framework. The structure descriptor ties the length
 * field to the Width descriptor and returns leftover bytes, and GetFields lists width, count and
 * modes in the order Pack writes them. Width and the count are read-only because the value
 * computes both, and the list descriptor links the modes to the count descriptor.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;


    internal class TelbezoExtAttributeValueFastLeaveAbilityDescriptor : StructureDescriptor<TelbezoExtAttributeValueFastLeaveAbility>
    {
        /// <summary>
        /// Points the framework at Width as the length field and at the value's leftover bytes.
        /// </summary>
        private class TelbezoExtAttributeValueFastLeaveAbilityLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new TelbezoExtAttributeValueFastLeaveAbility_WidthFieldDescriptor(); }
            }
            public int Add
            {
                get { return 0; }
            }
            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.FieldOnly; }
            }
            /// <summary>
            /// The parent is cast, so any other object type throws InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueFastLeaveAbility)parent).GetUnparsedBytes();
            }
        }

        public TelbezoExtAttributeValueFastLeaveAbilityDescriptor()
            : base("TelbezoExtAttributeValueFastLeaveAbility", "TELBEZO Ext Attribute Value Fast Leave Ability", "", Categories.Misc, new TelbezoExtAttributeValueFastLeaveAbilityDescriptor.TelbezoExtAttributeValueFastLeaveAbilityLengthFieldInfo())
        {
        }

        /// <summary>
        /// Order matches Pack: width byte, 4-byte count, then the modes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
                new TelbezoExtAttributeValueFastLeaveAbility_WidthFieldDescriptor(), 
                new TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesCountFieldDescriptor(),
                new TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesFieldDescriptor() 
            };
        }
    }

    internal class TelbezoExtAttributeValueFastLeaveAbility_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueFastLeaveAbility>
    {
        public TelbezoExtAttributeValueFastLeaveAbility_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueFastLeaveAbility parent)
        {
            return parent.Width;
        }
    }
    internal class TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesCountFieldDescriptor : FieldDescriptor<uint, TelbezoExtAttributeValueFastLeaveAbility>
    {
        public TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesCountFieldDescriptor()
            : base("FastLeaveModesCount", "Fast Leave Modes Count", "Number of elements in Fast Leave Modes")
        {
        }

        /// <summary>
        /// The count follows the list's size, so it changes only by editing the list.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override uint GetValue(TelbezoExtAttributeValueFastLeaveAbility parent)
        {
            return parent.FastLeaveModesCount;
        }

        /// <summary>
        /// Presence tracks the width-cache marker, like the list's presence.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueFastLeaveAbility parent)
        {
            return parent.HasFastLeaveModesCount;
        }
    }
    internal class TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesFieldDescriptor : FieldDescriptor<BoundedList<uint>, TelbezoExtAttributeValueFastLeaveAbility>
    {
        
        public TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesFieldDescriptor()
            : base("FastLeaveModes", "Fast Leave Modes", "Bitmaps for each enumerated fast leave mode")
        {
        }
        /// <summary>
        /// Passes the count descriptor as the third argument and null for the others, linking the
        /// list to its count field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<uint>(
                        null,
                        null,
                        new TelbezoExtAttributeValueFastLeaveAbility_FastLeaveModesCountFieldDescriptor(),
                        null);
        }
        public override BoundedList<uint> GetValue(TelbezoExtAttributeValueFastLeaveAbility parent)
        {
            return parent.FastLeaveModes;
        }

        /// <summary>
        /// Assignment goes through the property setter, so a list with different entry bounds
        /// throws ArgumentException.
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueFastLeaveAbility parent, BoundedList<uint> value)
        {
            parent.FastLeaveModes = value;
        }

        /// <summary>
        /// Follows the same marker rule as the count, so the two are present or absent together.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueFastLeaveAbility parent)
        {
            return parent.HasFastLeaveModes;
        }
    }
}
