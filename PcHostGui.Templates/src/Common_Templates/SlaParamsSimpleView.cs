/*
 * Wraps an SlaParams and shows it as a simple SLA with a min and max bandwidth plus one of three
 * types: Tdm, Tolerant or Sensitive. Each type is encoded in the hidden polling level, scheduler
 * levels and grant mode. Every setter that changes what is visible first reads the current type,
 * then changes the bandwidths, then rewrites the hidden fields for that type through
 * SetInvisibleProperties. This keeps the wrapped params in a state that DeriveTypeFromParams
 * recognises. IsValidSimpleView tells whether the params as they stand can be shown in this view
 * without losing settings.
 */
using System;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// A wrapper class around SlaParams that provides a simple view
    /// into the existing SLA parameters.  This is used to populate
    /// the simplified SLA editor view, which has a more constricted and original
    /// meaning hacked into the SlaParams and SlaShaperParams types.
    /// </summary>
    public class SlaParamsSimpleView
    {
        #region Public Properties

        /// <summary>
        /// Gets the wrapped SlaParams instance.
        /// </summary>
        public SlaParams Params { get; private set; }

        /// <summary>
        /// Returns true if and only if the current SLA parameters
        /// conform to the requirements of a simple SLA view.
        /// 
        /// Returns false when TDM and DBA are both enabled.
        /// </summary>
        public bool IsValidSimpleView
        {
            // The checks run in order and stop at the first failure. Both shapers disabled, or
            // hidden fields that match no simple type, also make the view invalid.
            get
            {
                if (Params.GrantMode == SlaParamsGrantMode.DynamicAndTdm)
                    return false;

                // When GrantMode has the enum value 0, the hidden field checked is Weight.
                // Otherwise it is Burst, matching the split in SetCommonInvisibleProperties.
                if (Params.GrantMode == 0)
                {
                    if (Params.Min.Enabled && Params.Min.Weight != SlaParams.DefaultQueueWeight)
                        return false;

                    if (Params.Max.Enabled && Params.Max.Weight != SlaParams.DefaultQueueWeight)
                        return false;
                }
                else
                {
                    if (Params.Min.Enabled && Params.Min.Burst != SlaParams.DefaultDbaBurst)
                        return false;

                    if (Params.Max.Enabled && Params.Max.Burst != SlaParams.DefaultDbaBurst)
                        return false;
                }

                // The view shows a single burst and weight, so two enabled shapers must agree on
                // both.
                if (Params.Min.Enabled && Params.Max.Enabled)
                {
                    if (Params.Min.Burst != Params.Max.Burst || Params.Min.Weight != Params.Max.Weight)
                        return false;
                }

                if (!Params.Min.Enabled && !Params.Max.Enabled)
                    return false;

                if (!DeriveTypeFromParams().HasValue)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// When no type can be derived, the getter falls back to Sensitive. The setter rewrites the
        /// hidden fields for the chosen type, and throws NotSupportedException for any value that
        /// is not one of the three types.
        /// </summary>
        public SlaParamsSimpleType Type
        {
            get
            {
                SlaParamsSimpleType? newType = DeriveTypeFromParams();
                return newType.HasValue ? newType.Value : SlaParamsSimpleType.Sensitive;
            }

            set
            {
                SetInvisibleProperties(value);
            }
        }

        /// <summary>
        /// A disabled min reads as 0.
        /// </summary>
        public UInt32 MinBandwidth
        {
            get
            {
                if (!Params.Min.Enabled)
                    return 0;

                return Params.Min.Bandwidth;
            }

            set
            {
                // The type is captured before the Enabled flags change. After the flags change the
                // scheduler levels may no longer match any type, and Type would fall back to
                // Sensitive, so a Tolerant setting would be lost.
                FixToSimpleView();

                SlaParamsSimpleType desiredType = Type;
                UInt32 oldMax = MaxBandwidth;

                // The max stays enabled only if it differs from the new min. For example, with min
                // 0 and max 1000, setting 500 enables both (min 500, max 1000), while setting 1000
                // disables the max and leaves the effective max at 1000.
                Params.Max.Enabled = (value != oldMax);
                Params.Min.Enabled = (value != 0);

                Params.Min.Bandwidth = value;

                if (Params.Max.Enabled)
                {
                    Params.Max.Bandwidth = oldMax;
                }
                else
                {
                    Params.Max.Bandwidth = value;
                }

                // If the new min is above the old max, SetCommonInvisibleProperties disables the
                // max. For example, min 2000 over max 1000 leaves the max disabled, and it then
                // reads as 2000.
                SetInvisibleProperties(desiredType);
            }
        }

        /// <summary>
        /// A disabled max reads as the min bandwidth. With both shapers disabled it therefore reads
        /// as 0.
        /// </summary>
        public UInt32 MaxBandwidth
        {
            get
            {
                if (!Params.Max.Enabled)
                    return MinBandwidth;

                return Params.Max.Bandwidth;
            }

            set
            {
                // A max of 0 is rejected with InvalidOperationException before anything is
                // changed.
                if (value == 0)
                    throw new InvalidOperationException("Maximum bandwidth must be set to higher than 0");

                FixToSimpleView();

                SlaParamsSimpleType tempOriginalType = Type;

                UInt32 oldMin = MinBandwidth;

                // Setting the max equal to the current min disables it. For example, min 500 with
                // max set to 500 leaves only the min enabled, and MaxBandwidth still reads 500.
                // With the min disabled, oldMin is 0 and any nonzero value enables the max.
                Params.Max.Enabled = (value != oldMin);
                Params.Max.Bandwidth = value;

                SetInvisibleProperties(tempOriginalType);
            }
        }

        /// <summary>
        /// The value is read from whichever shaper is enabled, preferring the min. Writes go to
        /// both shapers so they stay equal, as IsValidSimpleView requires.
        /// </summary>
        public UInt16 MaxBurst
        {
            get
            {
                if (Params.Min.Enabled)
                    return Params.Min.Burst;
                else
                    return Params.Max.Burst;
            }
            set
            {
                Params.Min.Burst = value;
                Params.Max.Burst = value;
            }
        }

        public UInt16 DbaWeight
        {
            get
            {
                if (Params.Min.Enabled)
                    return Params.Min.Weight;
                else
                    return Params.Max.Weight;
            }
            set
            {
                Params.Min.Weight = value;
                Params.Max.Weight = value;
            }
        }

        /// <summary>
        /// ForceReport, PollingLevel, TdmRate and TdmGrantLength pass straight through to the
        /// wrapped params with no checks.
        /// </summary>
        public Boolean ForceReport
        {
            get
            {
                return Params.ForceReport;
            }
            set
            {
                Params.ForceReport = value;
            }
        }

        public Byte PollingLevel
        {
            get
            {
                return Params.PollingPriLevel;
            }
            set
            {
                Params.PollingPriLevel = value;
            }
        }

        public UInt32 TdmRate
        {
            get
            {
                return Params.TdmRate;
            }
            set
            {
                Params.TdmRate = value;
            }
        }

        public UInt32 TdmGrantLength
        {
            get
            {
                return Params.TdmGrantLength;
            }
            set
            {
                Params.TdmGrantLength = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The given instance is wrapped, not copied, so every setter changes the caller's
        /// SlaParams directly.
        /// </summary>
        public SlaParamsSimpleView(SlaParams slaParams)
        {
            Params = slaParams;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets all params that are invisible in the simple view to values that are
        /// valid and will not conflict with the visible values.
        /// </summary>
        public void FixToSimpleView()
        {
            SetInvisibleProperties(Type);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The checks are tried in order and the first match wins: Tdm, then Tolerant, then
        /// Sensitive. Null means the hidden fields match none of them.
        /// </summary>
        private SlaParamsSimpleType? DeriveTypeFromParams()
        {
            if (AreParamsTdmMode())
                return SlaParamsSimpleType.Tdm;
            if (AreParamsTolerantMode())
                return SlaParamsSimpleType.Tolerant;
            if (AreParamsSensitiveMode())
                return SlaParamsSimpleType.Sensitive;
            return null;
        }

        /// <summary>
        /// These checks match exactly the values SetTolerantInvisibleProperties writes. With both
        /// shapers enabled: polling level 1 and scheduler levels 1 (min) and 2 (max). With min
        /// only: polling level 1 and levels 1 and 7. With max only: polling level 2 and max level
        /// 2. In QueueSla mode the polling level is not checked.
        /// </summary>
        private bool AreParamsTolerantMode()
        {
            if (Params.GrantMode == SlaParamsGrantMode.Tdm || Params.GrantMode == SlaParamsGrantMode.DynamicAndTdm)
                return false;

            bool isQueue = Params.GrantMode == SlaParamsGrantMode.QueueSla;

            if (Params.Min.Enabled)
            {
                if (Params.Max.Enabled)
                {
                    if (isQueue || Params.PollingPriLevel == 1)
                    {
                        if (Params.Min.SchedulerLevel == 1)
                        {
                            if (Params.Max.SchedulerLevel == 2)
                                return true;
                        }
                    }
                    return false;
                }
                else
                {
                    if (isQueue || Params.PollingPriLevel == 1)
                    {
                        if (Params.Min.SchedulerLevel == 1)
                            if (Params.Max.SchedulerLevel == 7)
                                return true;
                    }
                    return false;
                }
            }
            else
            {
                if ((isQueue || Params.PollingPriLevel == 2) && Params.Max.SchedulerLevel == 2)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// These checks match exactly the values SetSensitiveInvisibleProperties writes: polling
        /// level 0, min scheduler level 0 when the min is enabled, and max scheduler level 7 when
        /// the max is enabled. The polling level is not checked in QueueSla mode.
        /// </summary>
        private bool AreParamsSensitiveMode()
        {
            if (Params.GrantMode == SlaParamsGrantMode.Tdm || Params.GrantMode == SlaParamsGrantMode.DynamicAndTdm)
                return false;

            bool isQueue = Params.GrantMode == SlaParamsGrantMode.QueueSla;

            if (Params.Min.Enabled)
            {
                if (Params.Max.Enabled)
                {
                    if (isQueue || Params.PollingPriLevel == 0)
                        if (Params.Min.SchedulerLevel == 0)
                            if (Params.Max.SchedulerLevel == 7)
                                return true;
                    return false;
                }
                else
                {
                    if ((isQueue || Params.PollingPriLevel == 0) && Params.Min.SchedulerLevel == 0)
                        return true;
                }
            }
            else
            {
                if ((isQueue || Params.PollingPriLevel == 0) && Params.Max.SchedulerLevel == 7)
                    return true;
            }
            return false;
        }

        private bool AreParamsTdmMode()
        {
            return (Params.GrantMode == SlaParamsGrantMode.Tdm);
        }

        /// <summary>
        /// The common step runs first, because it can change which shapers are enabled, and the
        /// type-specific step then picks scheduler levels based on those flags.
        /// </summary>
        private void SetInvisibleProperties(SlaParamsSimpleType type)
        {
            SetCommonInvisibleProperties();

            switch (type)
            {
                case SlaParamsSimpleType.Tolerant:
                    SetTolerantInvisibleProperties();
                    break;
                case SlaParamsSimpleType.Sensitive:
                    SetSensitiveInvisibleProperties();
                    break;
                case SlaParamsSimpleType.Tdm:
                    SetTdmInvisibleProperties();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The order matters: a max below the min is disabled, an enabled max is raised to at least
        /// 256, and only after that is a min of 256 enabled if neither shaper is on. For example,
        /// min disabled with max 100 becomes max 256.
        /// </summary>
        private void SetCommonInvisibleProperties()
        {
            if (Params.Min.Enabled && Params.Max.Enabled)
            {
                if (Params.Max.Bandwidth < Params.Min.Bandwidth)
                {
                    Params.Max.Enabled = false;
                }
            }

            if (Params.Max.Enabled && Params.Max.Bandwidth < 256)
            {
                Params.Max.Bandwidth = 256;
            }

            if (!Params.Min.Enabled && !Params.Max.Enabled)
            {
                Params.Min.Enabled = true;
                Params.Min.Bandwidth = 256;
            }

            // Only the field that IsValidSimpleView checks for this grant mode is reset, and the
            // other keeps its value.
            if (Params.GrantMode == 0)
            {
                Params.Min.Weight = SlaParams.DefaultQueueWeight;
                Params.Max.Weight = SlaParams.DefaultQueueWeight;
            }
            else
            {
                Params.Min.Burst = SlaParams.DefaultDbaBurst;
                Params.Max.Burst = SlaParams.DefaultDbaBurst;
            }
        }

        /// <summary>
        /// TDM grant modes fall back to Dynamic. QueueSla and Dynamic are left as they are.
        /// </summary>
        private void SetTolerantInvisibleProperties()
        {
            if (Params.GrantMode == SlaParamsGrantMode.Tdm || Params.GrantMode == SlaParamsGrantMode.DynamicAndTdm)
                Params.GrantMode = SlaParamsGrantMode.Dynamic;

            if (Params.Min.Enabled)
            {
                if (Params.Max.Enabled)
                {
                    Params.PollingPriLevel = 1;
                    Params.Min.SchedulerLevel = 1;
                    Params.Max.SchedulerLevel = 2;
                }
                else
                {
                    Params.PollingPriLevel = 1;
                    Params.Min.SchedulerLevel = 1;
                    Params.Max.SchedulerLevel = 7;
                }
            }
            else
            {
                Params.PollingPriLevel = 2;
                Params.Min.SchedulerLevel = 0;
                Params.Max.SchedulerLevel = 2;
            }

        }

        private void SetSensitiveInvisibleProperties()
        {
            if (Params.GrantMode == SlaParamsGrantMode.Tdm || Params.GrantMode == SlaParamsGrantMode.DynamicAndTdm)
                Params.GrantMode = SlaParamsGrantMode.Dynamic;

            Params.PollingPriLevel = 0;
            Params.Min.SchedulerLevel = 0;
            Params.Max.SchedulerLevel = 7;
        }

        /// <summary>
        /// Only the grant mode changes. The shaper values are left alone, and ApplyToLink sends
        /// them as disabled in Tdm mode anyway.
        /// </summary>
        private void SetTdmInvisibleProperties()
        {
            Params.GrantMode = SlaParamsGrantMode.Tdm;
        }

        #endregion
    }
}
