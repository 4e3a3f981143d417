/*
 * Holds the message with ID 32768, which carries a single OltInfo structure. It serializes by
 * handing the writer or reader to that structure's own Pack and Unpack. Equality and cloning also
 * go to OltInfo, and the byte length is a fixed constant.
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
	///Sent by the OLT when it is ready
	///</summary>
    public class OltReadyMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, System.ICloneable, IEquatable<OltReadyMessage>
    {
	    #region Constructors
	    public OltReadyMessage()
	    {
		    info = new OltInfo();
	    }
	    #endregion
	
	    // Properties
	    #region Info
	    private OltInfo info;
	    public OltInfo Info
	    {
		    get { return info; }
		    set
		    {
			    // Assigning the same value returns without an event, and null is refused, so Info
			    // holds an object from construction on.
			    if (value == this.Info)
			    {
				    return;
			    }
			    else if (value == null)
			    {
				    throw new ArgumentNullException();
			    }
			    info = value;
			    OnPropertyChanged(new PropertyChangedEventArgs("Info"));
		    }
	    }
	    #endregion
	    ushort IMessagePart.MessageID { get { return 32768; } }
        #region IEquatable
	    public bool Equals(OltReadyMessage other)
	    {
		    if (other == null)
		    {
			    return false;
		    }
		    return
			    this.Info.Equals(other.Info);
	    }
	    #endregion
	    #region IBinaryPackable
	    
	    public override void Pack(BinaryWriter writer)
	    {
		    // Write field Info
		    // Write object
		    this.Info.Pack(writer);
	    }
		
	    /// <summary>
	    /// Only MessageUnpackException is caught. It is rethrown with Info added to its failure
	    /// path so the caller can see which field failed; any other exception passes through
	    /// unchanged.
	    /// </summary>
	    public override void Unpack(BinaryReader reader)
	    {
		    // Read :Info
		    try
		    {
			    // Read object: Info
			    this.Info.Unpack(reader);
		    }
		    catch (MessageUnpackException ex)
		    {
			    // Build upon the message's failure path to help caller track down failure. 
			    throw new MessageUnpackException("Info", ex.FailurePath);
		    }
	    }
	    #endregion
	    /// <summary>
	    /// Returns 89 without consulting Info, so this value must stay equal to what OltInfo.Pack
	    /// writes.
	    /// </summary>
	    public virtual int GetByteLength()
	    {
		    int l = 0;
		    // Calculate size of fixed field Info
		    l += 89;
		    return l;
	    }

	    public OltReadyMessage Clone()
	    {
		    OltReadyMessage r = new OltReadyMessage();
		    // Assigning through the setter raises PropertyChanged on the new copy, since its fresh
		    // Info differs from the clone.
		    r.Info = this.Info.Clone();
		    return r;
	    }
	    object ICloneable.Clone()
	    {
		    return this.Clone();
	    }
	    
	}
}
