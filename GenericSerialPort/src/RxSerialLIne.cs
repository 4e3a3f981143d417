using System;

namespace GenericSerialPort
{
    public class RxSerialLine
    {
        public string Line;
        /// <summary>
        /// Stopwatch time this was recieved at, must be aligned against when the startTime is 
        /// </summary>
        public double TimeStamp;
        /// <summary>
        /// When the app was started
        /// </summary>
        public DateTime TimeStart; 
        /// <summary>
        /// The DateTime that the string occured at, makes it nice for programs that
        /// need to know when something happened
        /// </summary>
        public DateTime TimeRecieved
        {
            get
            {
                // TimeStamp is microseconds; divided by 1000 to get the milliseconds added to
                // TimeStart.
                return TimeStart.AddMilliseconds(TimeStamp / 1000.0);
            }
        }
    }
}
