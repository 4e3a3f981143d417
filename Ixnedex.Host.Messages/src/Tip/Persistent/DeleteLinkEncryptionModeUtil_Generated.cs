/*
 * Pairs a target link MAC address with an OLT connection so that a delete-link-encryption-mode
 * request can be sent from stored state. TryDelete builds a DeleteLinkEncryptionModeRequest from
 * TargetLink, sends it over the held connection and, on success, copies the response's TargetLink
 * back. Delete does the same but throws on failure through ThrowErrorExceptions. The connection
 * comes from the constructor or from ReInitializeOltConnection. Pack, Unpack and Equals cover only
 * TargetLink, never the connection.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent
{
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

public partial class DeleteLinkEncryptionModeUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteLinkEncryptionModeUtil>
{
	#region Private Storage
	private OltCommunication olt;
	private MacAddress targetLink;
	#endregion

	#region Constructors
	public DeleteLinkEncryptionModeUtil(OltCommunication olt) : base()
	{
	  ReInitializeOltConnection(olt);
this.targetLink = new MacAddress();

	}

	/// <summary>
	/// Leaves the connection null until ReInitializeOltConnection is called.
	/// </summary>
	public DeleteLinkEncryptionModeUtil() : this(null)
	{}
	#endregion
	#region Persistent Fields (Fields)
	public MacAddress TargetLink
	{
		get
		{
		  return this.targetLink;
		}
		set
		{
		  if (value == this.TargetLink) return;
		  if (value == null)
		  {
			throw new ArgumentNullException();
		  }
		  this.targetLink = value;
		  this.OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
		}
	}
	#endregion


	#region Custom Methods
	public void ReInitializeOltConnection(OltCommunication olt)
{
    this.olt = olt;
}
public void Delete()
{
    this.TryDelete().ThrowErrorExceptions();
}
public DeleteLinkEncryptionModeRequest.SendResult TryDelete()
{
    DeleteLinkEncryptionModeRequest request = new DeleteLinkEncryptionModeRequest();
    request.TargetLink = this.TargetLink;
    // Sends over whichever connection was set most recently, through the constructor or
    // ReInitializeOltConnection.
    DeleteLinkEncryptionModeRequest.SendResult result = request.TrySend(this.olt);
    if (result.IsSuccess)
    {
        // On success the local TargetLink takes the value returned in the response, raising
        // PropertyChanged if it differs.
        this.TargetLink = result.Response.TargetLink;
    }
    return result;
}

	#endregion

	#region Packable implementation
	public DeleteLinkEncryptionModeUtil Clone()
	{
	  // The clone shares the same OltCommunication but gets its own TargetLink copy.
	  DeleteLinkEncryptionModeUtil result = new DeleteLinkEncryptionModeUtil(olt);
	result.TargetLink = this.TargetLink.Clone();
return result;

	}

	object ICloneable.Clone()
	{
	  return this.Clone();
	}

	public bool Equals(DeleteLinkEncryptionModeUtil other)
	{
	  if (((object)other) == null)
	  {
	    return false;
	  }
	  return this.TargetLink.Equals(other.TargetLink);
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  this.TargetLink.Pack(writer);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
	  try
	  {
	// Fills the existing MacAddress in place rather than assigning a new one through the setter.
	this.TargetLink.Unpack(reader);
}
		catch(Exception)
		{
		  throw new MessageUnpackException("TargetLink");
		}
	}
	#endregion
  }
}
