/*
 * Signatures for byte and line receive callbacks, and for the predicate and handler pair behind
 * each line trigger.
 */
namespace GenericSerialPort
{
    public delegate void SerialByteDelegate(byte gotByte);
    public delegate void SerialLineDelegate(RxSerialLine line);
    public delegate bool CallOnLineDelegate(RxSerialLine shouldTrigger, SerialPortBase senderPort);
    public delegate void EventTriggerDelegate(RxSerialLine triggeredOn, SerialPortBase senderPort);
}
