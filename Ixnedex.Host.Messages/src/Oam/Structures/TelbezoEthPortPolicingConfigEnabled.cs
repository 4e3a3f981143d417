/*
 * Policing configuration for the enabled case, holding three 24-bit values: Cir, Bucket and
 * ExtraBurst. The constructor fixes the base Enabled value to Enabled, and the Enabled override
 * keeps it from changing. Pack writes the base part and then the three values, and
 * UnpackClassifiedFields reads them back in the same order, so the two methods must change
 * together. Each setter raises a property change event only when the value actually changes.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class TelbezoEthPortPolicingConfigEnabled : TelbezoEthPortPolicingConfigBase, IEquatable<TelbezoEthPortPolicingConfigEnabled>
    {
        #region Fields

        private UInt24 cir;
        private UInt24 bucket;
        private UInt24 extraBurst;

        #endregion

        #region Constructors

        public TelbezoEthPortPolicingConfigEnabled()
        {
            cir = default(UInt24);
            bucket = default(UInt24);
            extraBurst = default(UInt24);
            // Written through base because the Enabled override's setter accepts this value
            // without storing it.
            base.Enabled = TelbezoEthPortPolicingEnable.Enabled;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the setters, which raise
        /// a change event only for values that differ from the default.
        /// </summary>
        public TelbezoEthPortPolicingConfigEnabled(UInt24 cir, UInt24 bucket, UInt24 extraBurst)
            : this()
        {
            Cir = cir;
            Bucket = bucket;
            ExtraBurst = extraBurst;
        }

        #endregion

        #region Properties

        public UInt24 Cir
        {
            get
            {
                return cir;
            }
            set
            {
                // Setting the value already held returns early, so no change event fires; Bucket
                // and ExtraBurst follow the same pattern.
                if (value == Cir)
                {
                    return;
                }

                cir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cir"));
            }
        }

        public UInt24 Bucket
        {
            get
            {
                return bucket;
            }
            set
            {
                if (value == Bucket)
                {
                    return;
                }

                bucket = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bucket"));
            }
        }

        public UInt24 ExtraBurst
        {
            get
            {
                return extraBurst;
            }
            set
            {
                if (value == ExtraBurst)
                {
                    return;
                }

                extraBurst = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExtraBurst"));
            }
        }

        public override TelbezoEthPortPolicingEnable Enabled
        {
            get 
            {
                return base.Enabled;
            }
            set
            {
                // Any value other than Enabled throws; Enabled itself is accepted but not stored,
                // because base already holds it.
                if (value != TelbezoEthPortPolicingEnable.Enabled)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Enabled");
                }
            }
        }

        #endregion

        #region Methods

        public bool Equals(TelbezoEthPortPolicingConfigEnabled other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Equal only when the base parts match and all three values compare equal.
            return (
                    base.Equals(other) &&
                    (Cir.Equals(other.Cir)) &&
                    (Bucket.Equals(other.Bucket)) &&
                    (ExtraBurst.Equals(other.ExtraBurst))
                   );
        }

        public override bool Equals(TelbezoEthPortPolicingConfigBase other)
        {
            return !ReferenceEquals(other, null) && 
                typeof (TelbezoEthPortPolicingConfigEnabled).IsAssignableFrom(other.GetType()) && 
                (Equals((TelbezoEthPortPolicingConfigEnabled) other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // This order must match UnpackClassifiedFields: Cir, then Bucket, then ExtraBurst.
            Cir.Pack(writer);
            Bucket.Pack(writer);
            ExtraBurst.Pack(writer);
        }

        public TelbezoEthPortPolicingConfigEnabled CloneSpecific()
        {
            var newTelbezoEthPortPolicingConfigEnabled = new TelbezoEthPortPolicingConfigEnabled();

            // Each value is copied with its Clone into a new instance whose Enabled value is set
            // by the constructor.
            newTelbezoEthPortPolicingConfigEnabled.Cir = Cir.Clone();
            newTelbezoEthPortPolicingConfigEnabled.Bucket = Bucket.Clone();
            newTelbezoEthPortPolicingConfigEnabled.ExtraBurst = ExtraBurst.Clone();

            return newTelbezoEthPortPolicingConfigEnabled;
        }

        protected override int GetSpecificByteLength()
        {
            var result = 0;

            // One 3-byte UInt24 per value, so the specific length is 3 + 3 + 3 = 9 bytes.
            result += 3;
            result += 3;
            result += 3;

            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read has its own handler, so the thrown exception names the field that failed;
            // a failure on Bucket, for example, leaves Cir already set to its new value.
            try
            {
                Cir = UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                // Any exception type is caught and replaced, so the original exception is not
                // carried along.
                throw new MessageUnpackException(@"Cir");
            }
            try
            {
                Bucket = UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"Bucket");
            }
            try
            {
                ExtraBurst = UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"ExtraBurst");
            }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
