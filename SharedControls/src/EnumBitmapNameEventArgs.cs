/*
 * Carries an enum value to a handler that may replace DisplayName, which starts as the value's
 * ToString text.
 */
using System;

namespace SharedControls
{
    public class EnumBitmapNameEventArgs : EventArgs
    {
        public string DisplayName { get; set; }

        public object TargetValue { get; private set; }

        public EnumBitmapNameEventArgs(object targetValue)
        {
            TargetValue = targetValue;
            DisplayName = targetValue.ToString();
        }
    }
}
