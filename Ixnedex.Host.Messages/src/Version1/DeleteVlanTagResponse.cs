using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
  using Ixnedex.Host.MessageFramework;

  /// <summary>
  /// Deletes a previously set VLAN tag, if none exists OLT returns error.
  /// 
  /// </summary>
  public class DeleteVlanTagResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteVlanTagResponse>
  {
    /// <summary>
    /// Holds the link echoed by the OLT; SendResult compares it with the request's Link.
    /// </summary>
    private Ixnedex.Host.Messages.Version1.Structures.LogLink link;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteVlanTagResponse"/> class.
    /// </summary>
    public DeleteVlanTagResponse()
      
    {
            // Starts non-null so Unpack can fill it in place.
            link = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
    }
        
    /// <summary>
    /// Gets or sets Link to set VLAN tag for.
    /// </summary>
    public Ixnedex.Host.Messages.Version1.Structures.LogLink Link
    {
      get
      {
        return this.link;
      }
      set
      {
        // Same rule as the request: the same instance is a no-op, and null is rejected after that.
        if(ReferenceEquals(value, this.Link))  return;

        if (ReferenceEquals(value, null)) throw new ArgumentNullException();

                this.link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }

        ///<summary>
    /// Gets the MessageID of this message.
    /// </summary>
    ushort IMessagePart.MessageID
    {
      get
            {
                // Must match the request ID 0x2C for the reply to be paired.
                return ((ushort)0x2C);
      }
    }

    #region IEquatable Members

    public bool Equals(DeleteVlanTagResponse other)
    {
      if (object.ReferenceEquals(other, null)) return false;
      // Only the echoed link is compared, since that is the whole body.
      return (this.Link.Equals(other.Link));
    }

    #endregion

    #region IBinaryPackable Members

    /// <summary>
    /// Packs the type into the given BinaryWriter.
    /// </summary>
    /// <param name="writer"></param>
    public override void Pack(BinaryWriter writer)
    {
      this.Link.Pack(writer);
    }

    /// <summary>
    /// Unpacks this type from the givern BinaryReader.
    /// </summary>
    /// <param name="reader"></param>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Unpacks into the existing Link instance instead of replacing it, so no change event
        // fires.
        this.Link.Unpack(reader);
      }
      catch (MessageUnpackException child)
      {
        throw new MessageUnpackException("Link", child.FailurePath);
      }
    }

    #endregion

    #region IPackable Members

    /// <summary>
    /// Gets the length of the packed form of this object, in bytes.  
    /// </summary>
    public virtual int GetByteLength()
    {
      int retval = 0;
      // 10 bytes for the LogLink alone, the same size counted in the request.
      retval = retval + 10;
      return retval;
    }
    #endregion

    #region ICloneable Members

    public DeleteVlanTagResponse Clone()
    {
      DeleteVlanTagResponse retval = new DeleteVlanTagResponse();
      retval.Link = this.Link.Clone();
      return retval;
    }

    Object ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
