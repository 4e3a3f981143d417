/*
 * Holds and serializes the response to message 223, whose only content is a list of raw bytes.
 * Pack writes the bytes as they are, with no length prefix. Unpack reads every remaining byte of
 * the stream into the list, so the received payload is exactly as long as the stream. Equality,
 * cloning and the byte length all work from that list, and replacing the list raises
 * PropertyChanged.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Constants;
#endregion

namespace Ixnedex.Host.Messages.Version1
{
	///<summary>
	///Test OLT multi-part message responses
	///</summary>
    public class OltMultiPartResponseTestResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, System.ICloneable, IEquatable<OltMultiPartResponseTestResponse>
    {
	    #region Constructors
	    public OltMultiPartResponseTestResponse()
	    {
		    recData = new BoundedList<byte>();
	    }
	    #endregion
	
	    // Properties
	    #region RecData
	    private BoundedList<byte> recData;
	    public BoundedList<byte> RecData
	    {
		    get { return recData; }
		    set
		    {
			    // Reassigning the current list does nothing. Null throws ArgumentNullException,
			    // and a list with different entry bounds throws ArgumentException.
			    if (value == this.RecData)
			    {
				    return;
			    }
			    else if (value == null)
			    {
				    throw new ArgumentNullException();
			    }
			    if (value.MinimumEntries != recData.MinimumEntries || value.MaximumEntries != recData.MaximumEntries)
			    {
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }
			    recData = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("RecData"));
		    }
	    }
	    #endregion
	    ushort IMessagePart.MessageID { get { return 223; } }
        #region IEquatable
	    public bool Equals(OltMultiPartResponseTestResponse other)
	    {
		    if (other == null)
		    {
			    return false;
		    }
		    return
			    this.RecData.EntriesEqual(other.RecData);
	    }
	    #endregion
	    #region IBinaryPackable
	    
	    public override void Pack(BinaryWriter writer)
	    {
		    // Write sequence of byte
		    // Write Byte
		    // Write entries
			    for (int i = 0; i < this.RecData.Count; i++)
			    {
				    writer.Write(this.RecData[i]);
			    }
		}
		    public override void Unpack(BinaryReader reader)
	    {
		    // Read sequence of byte :RecData
		    // Read list RecData contents
		    try
		    {
			    // Clearing first keeps data from an earlier Unpack out of the result; an empty
			    // stream leaves the list empty.
			    this.RecData.Clear();
			    while (reader.BaseStream.Position < reader.BaseStream.Length)
			    {
				    byte tmpElementByte;
				    // Any failure while reading is caught below and reported as a
				    // MessageUnpackException for RecData.
				    tmpElementByte = reader.ReadByte();
				    this.RecData.Add( tmpElementByte);
			    }
		    }
		    catch (Exception)
		    {
			    // Ran out of data. 
			    throw new MessageUnpackException("RecData");
		    }
	    }
	    #endregion
	    /// <summary>
	    /// One byte per entry, so a 300-byte payload reports 300.
	    /// </summary>
	    public virtual int GetByteLength()
	    {
		    int l = 0;
		    // Query sequence of byte RecData
		    l += 1 * RecData.Count;
		    return l;
	    }

	    public OltMultiPartResponseTestResponse Clone()
	    {
		    OltMultiPartResponseTestResponse r = new OltMultiPartResponseTestResponse();
		    // Goes through the setter, so the cloned list's bounds must match those of a new
		    // response's list.
		    r.RecData = this.RecData.Clone();
		    return r;
	    }
	    object ICloneable.Clone()
	    {
		    return this.Clone();
	    }
	    
	    
    }
}
