using System;

namespace Utilities.WpfControls
{
    public class CommandCompletedEventArgs : EventArgs
    {
        public CommandCompletedEventArgs(object result, Exception error)
        {
            Result = result;
            Error = error;
        }

        public object Result { get; private set; }

        /// <summary>
        /// The exception the command ended with, or null when it succeeded.
        /// </summary>
        public Exception Error { get; private set; }
    }
}
