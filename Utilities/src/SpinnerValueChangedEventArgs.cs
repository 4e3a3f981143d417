using System;

namespace Utilities
{
    public class SpinnerValueChangedEventArgs : EventArgs
    {
        public SpinnerValueChangedEventArgs(decimal oldValue, decimal newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public decimal OldValue { get; private set; }
        public decimal NewValue { get; private set; }
    }
}
