/*
 * Exception whose Message property returns the constructor's text, which it keeps in its own
 * field.
 */
using System;

namespace GenericSerialPort
{
    public class SerialPortUnavialableException : Exception 
    {
        private string msg = "";
        public override string Message
        {
           get { return msg; }
        }
        public SerialPortUnavialableException(string Message)
        {
            msg = Message;
        }
    }
}
