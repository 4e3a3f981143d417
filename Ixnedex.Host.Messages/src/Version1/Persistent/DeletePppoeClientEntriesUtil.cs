/*
 * Keeps an OLT connection and a logical link so a DeletePppoeClientEntriesRequest can be built and
 * sent repeatedly. TryDelete copies OltLink into a new request, sends it on the stored connection
 * and, on success, takes OltLink back from the response. Delete hands that result to
 * ThrowErrorExceptions without returning it. Pack and Unpack carry only the link.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
  //--------------------------------------------------------------------------------

  public class DeletePppoeClientEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<DeletePppoeClientEntriesUtil>
  {
    // Members.
    OltCommunicationLib.OltCommunication olt;
    Structures.LogLink oltLink;

    //================================
    // Primary constructor.
    public DeletePppoeClientEntriesUtil(OltCommunicationLib.OltCommunication olt)
    {
      // The connection may be null until ReInitializeOltConnection sets one, because it is used
      // only when sending.
      this.ReInitializeOltConnection(olt);
      this.oltLink = new Ixnedex.Host.Messages.Version1.Structures.LogLink();
    }


    //================================
    // Convenience constructor (no OLT connection).
    public DeletePppoeClientEntriesUtil() : this(null) { }


    //--------------------------------
    // Properties with backing members.

    public Structures.LogLink OltLink
    {
      get { return oltLink; }
      set
      {
        // Same-value assignments return early without an event, and null is rejected, so oltLink
        // stays non-null.
        if (value == this.OltLink) { return; }
        else if (value == null) { throw new ArgumentNullException(); }
        else
        {
          oltLink = value;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltLink"));
        }
      }
    }

    //--------------------------------
    // Related to connecting.

    public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
    {
      this.olt = olt;
    }

    //--------------------------------
    // Message convenience methods.

    public void Delete()
    {
      this.TryDelete().ThrowErrorExceptions();
    }

    public DeletePppoeClientEntriesRequest.SendResult TryDelete()
    {
      DeletePppoeClientEntriesRequest request = new DeletePppoeClientEntriesRequest();

      request.OltLink = this.OltLink;
      DeletePppoeClientEntriesRequest.SendResult result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // The response link replaces the stored one only when the exchange succeeded; on failure
        // the stored link is kept.
        OltLink = result.Response.OltLink;
      }

      return result;
    }

    //--------------------------------
    // Overridden from ICloneable.

    public DeletePppoeClientEntriesUtil Clone()
    {
      // The clone shares this connection object and takes OltLink through its Clone, assigned via
      // the setter.
      DeletePppoeClientEntriesUtil temp = new DeletePppoeClientEntriesUtil(olt);

      temp.OltLink = OltLink.Clone();

      return temp;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    //--------------------------------
    // Overridden from IEquatable.

    public bool Equals(DeletePppoeClientEntriesUtil other)
    {
      if (other == null) { return false; }

      // Only the link is compared; the connection is ignored.
      if (!OltLink.Equals(other.OltLink)) { return false; }

      return true;
    }

    //--------------------------------
    // Overridden from Packable.

    public override void Pack(BinaryWriter writer)
    {
      OltLink.Pack(writer);
    }
    public override void Unpack(BinaryReader reader)
    {
      // Only MessageUnpackException is caught, and it is rethrown with OltLink and the inner
      // FailurePath so the failing nested field can still be found. Exceptions of other types pass
      // through unchanged.
      try { OltLink.Unpack(reader); }
      catch (Ixnedex.Host.MessageFramework.MessageUnpackException ex) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OltLink", ex.FailurePath); }
    }

  }

}
