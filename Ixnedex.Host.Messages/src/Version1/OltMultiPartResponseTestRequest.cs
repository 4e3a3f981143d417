/*
 * Holds and serializes the request for message 223, which is a list of 16-bit lengths, and sends
 * it over an OltCommunication link. The list is written as bare little-endian ushort values with
 * no count, so on reading the end of the stream marks the end of the list. Each TrySend overload
 * hands the request and a new empty response object to olt.Send, then wraps what comes back in the
 * nested SendResult. Each Send overload calls the matching TrySend and then ThrowErrorExceptions
 * on the result. Replacing ResponseLengths raises PropertyChanged through the base class.
 */
#region Using Directives
using System;
using System.Collections.Generic;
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
    public class OltMultiPartResponseTestRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, System.ICloneable, IEquatable<OltMultiPartResponseTestRequest>
    {
	    #region Constructors
	    public OltMultiPartResponseTestRequest()
	    {
		    responseLengths = new BoundedList<ushort>();
	    }
	    /// <summary>
	    /// Both convenience constructors start from the empty list made by the parameterless one
	    /// and append the given values in order.
	    /// </summary>
	    public OltMultiPartResponseTestRequest(IEnumerable<ushort> responseLengths) : this()
	    {
		    this.ResponseLengths.AddRange(responseLengths);
	    }
	    public OltMultiPartResponseTestRequest(params ushort[] responseLengths) : this()
	    {
		    this.ResponseLengths.AddRange(responseLengths);
	    }
	    #endregion
	
	    // Properties
	    #region ResponseLengths
	    private BoundedList<ushort> responseLengths;
	    public BoundedList<ushort> ResponseLengths
	    {
		    get { return responseLengths; }
		    set
		    {
			    // Assigning the current list again returns early, so no PropertyChanged event is
			    // raised. A null value, or a list whose entry bounds differ from the current one,
			    // is rejected before the field changes.
			    if (value == this.ResponseLengths)
			    {
				    return;
			    }
			    else if (value == null)
			    {
				    throw new ArgumentNullException();
			    }
			    if (value.MinimumEntries != responseLengths.MinimumEntries || value.MaximumEntries != responseLengths.MaximumEntries)
			    {
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    }
			    responseLengths = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
		    }
	    }
	    #endregion
	    ushort IMessagePart.MessageID { get { return 223; } }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
	    {
		    // The new response object is the one olt.Send fills with the reply. The overloads
		    // differ only in whether a timeout is passed and in what form.
		    return new SendResult(olt.Send(this, new OltMultiPartResponseTestResponse()));
	    }

	    public SendResult Send(OltCommunicationLib.OltCommunication olt)
	    {
		    SendResult result = TrySend(olt);
		    result.ThrowErrorExceptions();
		    return result;
	    }

	    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
	    {
		    return new SendResult(olt.Send(this, new OltMultiPartResponseTestResponse(), timeout));
	    }
	
	    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
	    {
		    SendResult result = TrySend(olt, timeout);
		    result.ThrowErrorExceptions();
		    return result;
	    }

	    public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
	    {
		    return new SendResult(olt.Send(this, new OltMultiPartResponseTestResponse(), timeoutMs));
	    }
	
	    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
	    {
		    SendResult result = TrySend(olt, timeoutMs);
		    result.ThrowErrorExceptions();
		    return result;
	    }
	
        #region IEquatable
	    /// <summary>
	    /// Compares only the list entries, through EntriesEqual; a null argument gives false.
	    /// </summary>
	    public bool Equals(OltMultiPartResponseTestRequest other)
	    {
		    if (other == null)
		    {
			    return false;
		    }
		    return
			    this.ResponseLengths.EntriesEqual(other.ResponseLengths);
	    }
	    #endregion
	    #region IBinaryPackable
	    
	    public override void Pack(BinaryWriter writer)
	    {
		    // Write sequence of ushort
		    // Write Integral
		    // Write entries
			    for (int i = 0; i < this.ResponseLengths.Count; i++)
			    {
				    // BinaryWriter writes each ushort as two little-endian bytes, so lengths 100
				    // and 200 produce 64 00 C8 00.
				    writer.Write(this.ResponseLengths[i]);
			    }
		}
		    public override void Unpack(BinaryReader reader)
	    {
		    // Read sequence of ushort :ResponseLengths
		    // Read list ResponseLengths contents
		    try
		    {
			    // The list is cleared first, so a failure part-way leaves it holding only the
			    // values read before the failure.
			    this.ResponseLengths.Clear();
			    // Reads until the stream is exhausted. An odd trailing byte makes ReadUInt16
			    // throw, and that surfaces as a MessageUnpackException for ResponseLengths.
			    while (reader.BaseStream.Position < reader.BaseStream.Length)
			    {
				    ushort tmpElementUInt16;
				    tmpElementUInt16 = reader.ReadUInt16();
				    this.ResponseLengths.Add( tmpElementUInt16);
			    }
		    }
		    catch (Exception)
		    {
			    // Ran out of data. 
			    throw new MessageUnpackException("ResponseLengths");
		    }
	    }
	    #endregion
	    public virtual int GetByteLength()
	    {
		    // Two bytes per entry with no count prefix, so lengths 100 and 200 give 4.
		    int l = 0;
		    // Query sequence of ushort ResponseLengths
		    l += 2 * ResponseLengths.Count;
		    return l;
	    }

	    public OltMultiPartResponseTestRequest Clone()
	    {
		    OltMultiPartResponseTestRequest r = new OltMultiPartResponseTestRequest();
		    // Assigning through the setter means the cloned list must keep the entry bounds of a
		    // freshly constructed request's list.
		    r.ResponseLengths = this.ResponseLengths.Clone();
		    return r;
	    }
	    object ICloneable.Clone()
	    {
		    return this.Clone();
	    }
	    
	    ///<summary>
	    ///Represents the results of sending a OltMultiPartResponseTestRequest message
	    ///</summary>
	    public class SendResult : OltCommunicationLib.SendMessageResponse
	    {
		    /// <summary>
		    /// Request and Response hide the base properties and cast them to this message's
		    /// concrete types.
		    /// </summary>
		    internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) { }
            ///<summary>
		    ///The request for this response
		    ///</summary>
		    public new OltMultiPartResponseTestRequest Request
		    {
			    get { return (OltMultiPartResponseTestRequest)base.Request; }
		    }
		    ///<summary>
		    ///The response for this request
		    ///</summary>
		    public new OltMultiPartResponseTestResponse Response
		    {
			    get { return (OltMultiPartResponseTestResponse)base.Response; }
		    }
	    }
    }
}
