using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
namespace Ixnedex.Host.Messages.Version1 
{
  /// <summary>
  /// Base class for the contents of message AddLinkCrossConnectRequest
  /// </summary>
  public class AddLinkCrossConnectRequestBase : PackableNotifyBase, IEquatable<AddLinkCrossConnectRequestBase>
  {
  
    /// <summary>
    /// Field::TargetLink
    /// </summary>
	private Ixnedex.Host.Messages.Version1.Structures.LogLink targetLink;
  
    /// <summary>
    /// Field::CrossConnected
    /// </summary>
	private Ixnedex.Host.Messages.Version1.Structures.LogLink crossConnected;
  /// <summary>
    /// Field::HasCrossConnected
    /// </summary>
	private bool hasCrossConnected = true;

    /// <summary>
    /// Default constructor
    /// </summary>
	public AddLinkCrossConnectRequestBase()
	{
  
		// Both links start non-null. Pack, Equals and the Unpack calls can then use them without
		// null checks.
		this.targetLink = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
  
		this.crossConnected = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
  
    }

	/// <summary>
	/// Initializing constructor
	/// </summary>
	public AddLinkCrossConnectRequestBase(
  Ixnedex.Host.Messages.Version1.Structures.LogLink targetLink,
  Ixnedex.Host.Messages.Version1.Structures.LogLink crossConnected) : this()
	{
  
    	// Uses the setters, so null arguments throw ArgumentNullException here too.
    	this.TargetLink = targetLink;
  
    	this.CrossConnected = crossConnected;
  
	}

    /// <summary>
    /// Accessor method for field TargetLink
    /// </summary>
    public Ixnedex.Host.Messages.Version1.Structures.LogLink TargetLink
    {
      get 
	  { 
      	return(this.targetLink); 
      }
      set 
	  {
		// Assigning the same instance is a no-op, and no PropertyChanged event is raised.
		if(object.ReferenceEquals(value, this.TargetLink))
		{
          return;
        }
  	    // The null check comes after the same-reference check. Null is always rejected, because
  	    // the field itself is never null.
  	    if(value == null)
  	    {
  	      throw new ArgumentNullException();
  	    }
        this.targetLink = value;
        // Raised only when the reference actually changes. Mutating the existing LogLink in place
        // raises nothing here.
        this.OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
      }
    }

    /// <summary>
    /// Accessor method for field CrossConnected
    /// </summary>
    public Ixnedex.Host.Messages.Version1.Structures.LogLink CrossConnected
    {
      get 
	  { 
      	return(this.crossConnected); 
      }
      set 
	  {
		// Same rule as TargetLink: a same-reference assignment is silent, and null throws below.
		if(object.ReferenceEquals(value, this.CrossConnected))
		{
          return;
        }
  	    if(value == null)
  	    {
  	      throw new ArgumentNullException();
  	    }
        this.crossConnected = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("CrossConnected"));
      }
    }
	/// <summary>
	/// Accessor method for optional field CrossConnected
	/// </summary>
	public bool HasCrossConnected
	{
	  get {return(this.hasCrossConnected);}
	  // Unlike the link setters, this one raises no PropertyChanged event.
	  set {this.hasCrossConnected = value;}
	}


    

    #region Equality members

    /// <summary>
    /// Test this structure for equality with another instance 
    /// of <see cref="AddLinkCrossConnectRequestBase"/>
    /// </summary>
    /// <param name="other">Instance to compare for equality</param>
    /// <returns>true if equal</returns>
    public bool Equals(AddLinkCrossConnectRequestBase other)
    {
      if(object.ReferenceEquals(other, null))
      {
        return false;
      }
      // HasCrossConnected takes part in equality. Two messages with identical links but different
      // flags are not equal.
      return(
            this.TargetLink.Equals(other.TargetLink)  
&&            this.CrossConnected.Equals(other.CrossConnected)  
&&          this.HasCrossConnected.Equals(other.HasCrossConnected) 
);
    }

    #endregion

    #region IPackable, Unpack Members

    /// <summary>
    /// Pack this structure into a binary writer instance
    /// </summary>
    /// <param name="writer">Instance to be actually packed</param>
    public override void Pack(BinaryWriter writer)
    {
  
      // TargetLink is always written first. Unpack relies on this order.
      this.TargetLink.Pack(writer);
  
  		// When the flag is false, CrossConnected is left off the wire entirely, and the message is
  		// 10 bytes shorter.
  		if(this.HasCrossConnected)
  		{
  
      this.CrossConnected.Pack(writer);
      }
  
    }

    /// <summary>
    /// Unpack the contents of the byte reader into this structure
    /// </summary>
    /// <param name="reader">Reader to unpack from</param>
    public override void Unpack(BinaryReader reader)
    {
      // Each field is unpacked in its own try. The rethrown exception then names the field that
      // failed, keeping the inner failure path.
      try 
      {
  
        this.TargetLink.Unpack(reader);
  
      } 
      catch(MessageUnpackException unpackException)
      {
        throw new MessageUnpackException("TargetLink", unpackException.FailurePath);
      }
  
      try 
      {
        // Presence is inferred from the remaining length, not from a flag on the wire. After the
        // 10-byte TargetLink, at least 10 more bytes mean CrossConnected follows. For example, a
        // 20-byte body leaves 10 bytes, so the flag is true; a 10-byte body leaves 0, so it is
        // false.
        this.hasCrossConnected = (reader.BaseStream.Length -  
            reader.BaseStream.Position)  >=10;
  
		if(this.HasCrossConnected)
		{
  
        this.CrossConnected.Unpack(reader);
     }
  
      } 
      catch(MessageUnpackException unpackException)
      {
        throw new MessageUnpackException("CrossConnected", unpackException.FailurePath);
      }
  
    }
    #endregion 
    #region IHasByteLength Members

    /// <summary>
    /// Get the number of raw bytes needed to represent this structure
    /// after it is packed
    /// </summary>
    /// <returns>Number of bytes required</returns>
    public virtual int GetByteLength()
    {
      int length = 0;

  
		    // TargetLink is counted as a fixed 10 bytes. This must match both the LogLink size and
		    // the threshold used in Unpack.
		    length += 10;
  
		if(this.HasCrossConnected)
		{
  
		    // The optional CrossConnected adds another 10 bytes, giving 20 in total when it is
		    // present.
		    length += 10;
  
		}
  
      return(length);
    }
    #endregion 

}}
