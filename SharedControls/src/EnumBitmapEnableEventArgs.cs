/*
 * Carries an enum value and the current combined enum value to a handler, which may set
 * ShouldEnable. IsSet compares the two as flags by converting each to its underlying integer.
 */
using System;

namespace SharedControls
{
    public class EnumBitmapEnableEventArgs : EventArgs
    {
        // Input
        public object TargetValue { get; private set; }
        public object CurrentFullValue { get; private set; }

        // Output
        public bool ShouldEnable { get; set; }

        public EnumBitmapEnableEventArgs(object targetValue, object currentFullValue)
        {
            TargetValue = targetValue;
            CurrentFullValue = currentFullValue;
            // Starts as true, so an item stays enabled unless a handler turns it off.
            ShouldEnable = true;
        }

        public bool IsSet(object partialVal)
        {
            var castedValue = Convert.ChangeType(partialVal, Enum.GetUnderlyingType(partialVal.GetType()));
            ulong targetValue = Convert.ToUInt64(castedValue);
            ulong currentValue = GetUlongCurrentFullValue();

            // Any shared bit counts: current 5 and partial 4 give 5 & 4 = 4, so the result is
            // true. A partial value of 0 always gives false.
            return ((currentValue & targetValue) != 0);
        }

        private ulong GetUlongCurrentFullValue()
        {
            var castedValue = Convert.ChangeType(CurrentFullValue, Enum.GetUnderlyingType(CurrentFullValue.GetType()));
            return Convert.ToUInt64(castedValue);
        }
    }
}
