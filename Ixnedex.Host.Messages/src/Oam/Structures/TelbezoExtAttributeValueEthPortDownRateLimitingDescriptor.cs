/*
 * Describes EthPortDownRateLimiting to the message framework. The structure descriptor names it,
 * points its length field at the Width descriptor, and supplies leftover bytes. GetFields gives
 * one descriptor per wire field, and each reads and, where allowed, writes the matching property
 * of the parent value, so framework edits pass through the same setters and change events as code.
 * Width is read-only because the value computes it. The flag's presence follows the width cache,
 * and the two rates are optional fields whose presence can be switched on and off.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Utilities;


    internal class TelbezoExtAttributeValueEthPortDownRateLimitingDescriptor : StructureDescriptor<TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        /// <summary>
        /// Tells the framework which field carries the structure's length and where to find bytes
        /// not mapped to any field.
        /// </summary>
        private class TelbezoExtAttributeValueEthPortDownRateLimitingLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                // Returns a new descriptor instance on each access.
                get { return new TelbezoExtAttributeValueEthPortDownRateLimiting_WidthFieldDescriptor(); }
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
            /// The parent is cast, so passing any other object type throws InvalidCastException.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValueEthPortDownRateLimiting)parent).GetUnparsedBytes();
            }
        }

        public TelbezoExtAttributeValueEthPortDownRateLimitingDescriptor()
            : base("TelbezoExtAttributeValueEthPortDownRateLimiting", "TELBEZO Ext Attribute Value Eth Port Down Rate Limiting", "", Categories.Misc, new TelbezoExtAttributeValueEthPortDownRateLimitingDescriptor.TelbezoExtAttributeValueEthPortDownRateLimitingLengthFieldInfo())
        {
        }

        /// <summary>
        /// Fields are listed in wire order (width, flag, Cir, Pir), matching Pack and the unpacker.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { 
                new TelbezoExtAttributeValueEthPortDownRateLimiting_WidthFieldDescriptor(), 
                new TelbezoExtAttributeValueEthPortDownRateLimiting_RateLimitingEnabledFieldDescriptor(),
                new TelbezoExtAttributeValueEthPortDownRateLimiting_CirFieldDescriptor(),
                new TelbezoExtAttributeValueEthPortDownRateLimiting_PirFieldDescriptor() 
            };
        }
    }

    internal class TelbezoExtAttributeValueEthPortDownRateLimiting_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        public TelbezoExtAttributeValueEthPortDownRateLimiting_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        /// <summary>
        /// Width is computed from the fields, so it is reported as not settable, and no SetValue
        /// override exists.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.Width;
        }
    }
    internal class TelbezoExtAttributeValueEthPortDownRateLimiting_RateLimitingEnabledFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        public TelbezoExtAttributeValueEthPortDownRateLimiting_RateLimitingEnabledFieldDescriptor()
            : base("RateLimitingEnabled", "Rate Limiting Enabled", "")
        {
        }

        public override bool GetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.RateLimitingEnabled;
        }

        /// <summary>
        /// Assignment goes through the property setter, so an unchanged value raises no
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent, bool value)
        {
            parent.RateLimitingEnabled = value;
        }

        /// <summary>
        /// Presence comes from HasRateLimitingEnabled, which follows the width cache; there is no
        /// SetHasValue because that property has no setter.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.HasRateLimitingEnabled;
        }
    }
    internal class TelbezoExtAttributeValueEthPortDownRateLimiting_CirFieldDescriptor : FieldDescriptor<UInt24, TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        public TelbezoExtAttributeValueEthPortDownRateLimiting_CirFieldDescriptor()
            : base("Cir", "CIR", "Downstream Committed Information Rate in Kbps")
        {
        }

        /// <summary>
        /// Marked optional to match the unpacker, which reads a rate only when three bytes remain.
        /// </summary>
        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        public override UInt24 GetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.Cir;
        }

        public override void SetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent, UInt24 value)
        {
            parent.Cir = value;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.HasCir;
        }

        /// <summary>
        /// Switching HasCir leaves the stored Cir value in place but adds or removes its three
        /// bytes from Width and Pack.
        /// </summary>
        public override void SetHasValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent, bool hasValue)
        {
            parent.HasCir = hasValue;
        }
    }
    internal class TelbezoExtAttributeValueEthPortDownRateLimiting_PirFieldDescriptor : FieldDescriptor<UInt24, TelbezoExtAttributeValueEthPortDownRateLimiting>
    {
        public TelbezoExtAttributeValueEthPortDownRateLimiting_PirFieldDescriptor()
            : base("Pir", "PIR", "Downstream Peak Information Rate in Kbps")
        {
        }

        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        public override UInt24 GetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.Pir;
        }

        public override void SetValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent, UInt24 value)
        {
            parent.Pir = value;
        }
        public override bool GetHasValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent)
        {
            return parent.HasPir;
        }

        /// <summary>
        /// Switching HasPir off likewise drops its three bytes from Width and Pack without clearing
        /// the value.
        /// </summary>
        public override void SetHasValue(TelbezoExtAttributeValueEthPortDownRateLimiting parent, bool hasValue)
        {
            parent.HasPir = hasValue;
        }
    }
}
