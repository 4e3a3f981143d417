/*
 * Holds the reply to message 659 as a bounded list of user strings, with no count written on the
 * wire. Pack writes the entries back to back. Unpack reads entries until the stream ends, so the
 * message body must hold exactly the users and nothing else. Equals, Clone and GetByteLength all
 * walk the same list. Users can be replaced only by a non-null list whose entry bounds match the
 * current one.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  public partial class LueUserInfoStringsResponse: PackableNotifyBase, IMessageResponse, IEquatable<LueUserInfoStringsResponse>
  {
    private BoundedList<LueUserString> users;
    public LueUserInfoStringsResponse()
    {
      this.users = new BoundedList<LueUserString>();
    }

    public BoundedList<LueUserString> Users
    {
      get
      {
        return this.users;
      }
      set
      {
        // Reference equality is tested first, so assigning the current list again returns before
        // the null check and raises no PropertyChanged.
        if (object.ReferenceEquals(value, this.Users))
        {
          return;
        }
        else if (null == value)
        {
          throw new ArgumentNullException();
        }
        else if ((value.MinimumEntries != this.users.MinimumEntries) || (value.MaximumEntries != this.users.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        this.users = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Users"));
      }
    }

    ushort IMessagePart.MessageID
    {
      get { return 659; }
    }
    public bool Equals(LueUserInfoStringsResponse other)
    {
      if (null == other)
      {
        return false;
      }
      return this.Users.EntriesEqual(other.Users);
    }
    public override void Pack(BinaryWriter writer)
    {
      for (int i = 0; i < this.Users.Count; i++)
      {
        this.Users[i].Pack(writer);
      }
    }
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Clearing first means unpacking into a reused response replaces the old entries instead
        // of appending to them.
        this.Users.Clear();
        // With no count on the wire, the loop runs until Position reaches Length. An empty body
        // gives an empty list, and any bytes left over are read as one more entry. The base stream
        // must support Length.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          LueUserString temp = new LueUserString();
          temp.Unpack(reader);
          this.Users.Add(temp);
        }
      }
      catch (MessageUnpackException ex)
      {
        // Only MessageUnpackException is caught here. Its failure path is prefixed with "Users";
        // any other exception passes through unchanged.
        throw new MessageUnpackException("Users", ex.FailurePath);
      }
    }
    public virtual int GetByteLength()
    {
      int length = 0;
      // The total is the sum of the entry lengths. For example, two entries of 10 and 14 bytes
      // give 24, which is the number of bytes Pack writes.
      for (int i = 0; i < this.Users.Count; i++)
      {
        length += this.Users[i].GetByteLength();
      }
      return length;
    }

    public LueUserInfoStringsResponse Clone()
    {
      LueUserInfoStringsResponse result = new LueUserInfoStringsResponse();
      // The copied list is assigned through the setter, so it has to pass the same bounds check as
      // any other assignment.
      result.Users = this.Users.Clone();
      return result;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }
}
