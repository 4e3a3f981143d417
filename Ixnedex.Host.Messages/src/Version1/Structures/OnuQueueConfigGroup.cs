/*
 * Holds a variable-length list of byte-sized queue sizes, created with bounds -1 and 17, and
 * serializes it as a one-byte count followed by the entries. Unpack reads the count first and then
 * exactly that many bytes, so unlike the unprefixed lists in the test messages it does not rely on
 * the end of the stream. QueueSizesCount is computed from the list rather than stored, so the
 * count written always matches the entries that follow it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1.Structures
{
	///<summary>
	///Queue sizes per link or port
	///</summary>
    public class OnuQueueConfigGroup : PackableNotifyBase, ICustomType, IBytePackable, System.ICloneable, IEquatable<OnuQueueConfigGroup>
    {
	    #region Constructors
	    public OnuQueueConfigGroup()
	    {
		    queueSizes = new BoundedList<byte>(-1, 17);
	    }
	    public OnuQueueConfigGroup(IEnumerable<byte> queueSizes) : this()
	    {
		    this.QueueSizes.AddRange(queueSizes);
	    }
	    public OnuQueueConfigGroup(params byte[] queueSizes) : this()
	    {
		    this.QueueSizes.AddRange(queueSizes);
	    }
	    #endregion
	
	    // Properties
	
	    #region QueueSizesCount
	    public byte QueueSizesCount { get { return (byte)QueueSizes.Count; } }
	    #endregion
	
	    #region QueueSizes
	    private BoundedList<byte> queueSizes;
	    public BoundedList<byte> QueueSizes
	    {
		    get { return queueSizes; }
		    set
		    {
			    if (value == this.QueueSizes)
			    {
				    return;
			    }
			    else if (value == null)
			    {
				    throw new ArgumentNullException();
			    }
			    if (value.MinimumEntries != queueSizes.MinimumEntries || value.MaximumEntries != queueSizes.MaximumEntries)
			    {
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }
			    queueSizes = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("QueueSizes"));
		    }
	    }
	    #endregion
	
	
	
	
		
	    #region IEquatable
	    public bool Equals(OnuQueueConfigGroup other)
	    {
		    if (other == null)
		    {
			    return false;
		    }
		    return
			    this.QueueSizes.EntriesEqual(other.QueueSizes);
	    }
	    #endregion
	
	    #region IBinaryPackable
	    
	    /// <summary>
	    /// For example, sizes 10, 11 and 12 are written as 03 0A 0B 0C; the count byte is
	    /// QueueSizesCount, which is Count cast to byte.
	    /// </summary>
	    public override void Pack(BinaryWriter writer)
	    {
		    // Write sequence of byte
		    // Write Byte
		    // Write count
		    writer.Write(this.QueueSizesCount);
		    // Write entries
			    for (int i = 0; i < this.QueueSizes.Count; i++)
			    {
				    writer.Write(this.QueueSizes[i]);
			    }
	    }
	    #endregion
    
	    public OnuQueueConfigGroup Clone()
	    {
		    OnuQueueConfigGroup r = new OnuQueueConfigGroup();
		    // The cloned list passes through the setter, which requires the -1 and 17 bounds of a
		    // new group's list.
		    r.QueueSizes = this.QueueSizes.Clone();
		    return r;
	    }
	
    
	    /// <summary>
	    /// One count byte plus one byte per entry, so sizes 10, 11 and 12 give 4.
	    /// </summary>
	    public int GetByteLength()
	    {
		    int l = 0;
		    // Query count field
		    l += 1;
		    // Query sequence of byte queueSizes
		    l += QueueSizes.Count * 1;
		    return l;
	    }
    
	    #region IBinaryPackable
	    
	    public override void Unpack(BinaryReader reader)
	    {
		    byte tmpByte;
		    // Read sequence of byte :QueueSizes
		    // Read byte value :QueueSizesCount
		    try
		    {
			    // A missing count byte is reported as a failure in QueueSizesCount, apart from
			    // failures in the entries.
			    tmpByte = reader.ReadByte();
		    }
		    catch (Exception)
		    {
			    // Ran out of data. 
			    throw new MessageUnpackException("QueueSizesCount");
		    }
		    // Read list queueSizes contents
		    try
		    {
			    this.QueueSizes.Clear();
			    // Stops once the list holds as many entries as the count byte says. A count of 0
			    // leaves the list empty and reads nothing more, and a stream that ends early is
			    // reported against QueueSizes.
			    while (this.QueueSizes.Count < tmpByte)
			    {
				    byte tmpElementByte;
				    tmpElementByte = reader.ReadByte();
				    this.QueueSizes.Add( tmpElementByte);
			    }
		    }
		    catch (Exception)
		    {
			    // Ran out of data. 
			    throw new MessageUnpackException("QueueSizes");
		    }
	    }
	    #endregion
	    object ICloneable.Clone()
	    {
		    return this.Clone();
	    }
	    
	
	    
    }
	
}
