using System.Reflection;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// A message that can be turned into a get request.
    /// </summary>
    public interface IGetMessage
    {
    }

    /// <summary>
    /// A message that can be turned into a set request.
    /// </summary>
    public interface ISetMessage
    {
    }

    public interface IAddMessage
    {
    }

    public interface IDeleteMessage
    {
    }

    public interface IEnableMessage
    {
    }

    public interface IDisableMessage
    {
    }

    public interface IReadMessage
    {
    }

    public interface IWriteMessage
    {
    }

    /// <summary>
    /// A message addressed to one logical link.
    /// </summary>
    public interface ILinkLabel
    {
        MacAddress LinkLabel { get; set; }
    }

    /// <summary>
    /// A message addressed to one port.
    /// </summary>
    public interface IPortLabel
    {
        PortLabel MyPortLabel { get; set; }
    }

    /// <summary>
    /// A message that carries no label.
    /// </summary>
    public interface INoLabel
    {
    }

    /// <summary>
    /// A message left out of automatic tests.
    /// </summary>
    public interface INoAutoTest
    {
    }

    /// <summary>
    /// A message the OLT sends on its own; Timeout is how long a waiter waits for it (ms).
    /// </summary>
    public interface IAutonomousMessage
    {
        int Timeout { get; set; }
    }

    /// <summary>
    /// A message with a count field followed by the array it counts.
    /// </summary>
    public interface ICanSetCountAndArrayLength
    {
        void SetLength(string countFieldName, int newLength);
        void SetLength(FieldInfo countField, int newLength);
    }

    /// <summary>
    /// A message whose reply may come in several "more to come" parts; the first part goes to
    /// Unpack, the others to UnpackMore.
    /// </summary>
    public interface ICanUnpackMoreThanOnce
    {
        void UnpackMore(byte[] data);
    }

    /// <summary>
    /// A statistics message that can return one counter.
    /// </summary>
    public interface ICanGetStat
    {
        ulong GetStat(OltCommunicationLib.StatisticsIds stat);
    }

    /// <summary>
    /// A message that sends a length of its own choosing in the header instead of the body length.
    /// </summary>
    public interface IFakeLength
    {
        ushort GetLength();
    }
}
