/*
 * Event data carrying one log message string, fixed once the constructor sets it.
 */
using System;

namespace PcHostGui {
    public class LogEventArgs : EventArgs {
        public string Message { get; private set; }

        public LogEventArgs(string message) {
            Message = message;
        }

    }
}
