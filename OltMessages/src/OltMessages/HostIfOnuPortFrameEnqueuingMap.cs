/*
 * Get or Set request for an ONU port's frame enqueuing map. It holds a default priority, a
 * reserved byte and a list of priority mapping tables. Each table has a priority type and entries
 * that pair a priority value with a queue number. The convenience constructors build tables and
 * entries in one call, and the table constructor keeps entryCount equal to the number of entries
 * supplied.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfOnuPortFrameEnqueuingMap : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetOnuTrafficEnqMap);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetOnuTrafficEnqMap);
    }
    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities.PortLabel onuPort = Utilities.PortLabel.Default;
    [MessageField(MessageFieldAttribute.Byte)]
    public byte defaultPriority;
    [MessageField(MessageFieldAttribute.Byte)]
    public byte reserved;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte tableCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortPriorityMappingTable[] tables = new OnuPortPriorityMappingTable[0];
}

public class OnuPortPriorityMappingTable : AutoPackable
{
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortPriorityType priType;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte entryCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortPriorityMappingTableEntry[] entries = new OnuPortPriorityMappingTableEntry[0];

    /// <summary>
    /// Leaves priType at its default, entryCount at 0 and entries empty.
    /// </summary>
    public OnuPortPriorityMappingTable()
    {
    }

    /// <summary>
    /// Calling with no entries gives an empty params array and an entryCount of 0. The count is
    /// cast to byte, so 256 entries would give 0. A caller-supplied array is stored by reference,
    /// so later changes to it show in the table.
    /// </summary>
    public OnuPortPriorityMappingTable(OnuPortPriorityType priType, params OnuPortPriorityMappingTableEntry[] entries)
    {
        this.priType = priType;
        this.entryCount = (byte)entries.Length;
        this.entries = entries;
    }
}

public class OnuPortPriorityMappingTableEntry : AutoPackable
{
    [MessageField(MessageFieldAttribute.Byte)]
    public byte priValue;
    [MessageField(MessageFieldAttribute.Byte)]
    public byte queueNumber;

    public OnuPortPriorityMappingTableEntry()
    {
    }

    /// <summary>
    /// For example, new OnuPortPriorityMappingTableEntry(5, 2) gives priValue 5 and queueNumber 2.
    /// </summary>
    public OnuPortPriorityMappingTableEntry(byte priValue, byte queueNumber)
    {
        this.priValue = priValue;
        this.queueNumber = queueNumber;
    }
}
}
