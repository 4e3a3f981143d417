/*
 * Holds a single link MAC address that raises property-change notifications, packs to and unpacks
 * from a binary stream, and reports its packed length. The default constructor gives Link a fresh
 * MacAddress, so Pack and Unpack never start from a null.
 */
using System;
using System.ComponentModel;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  public class GetLinkOamRateControlRequestBase : PackableNotifyBase, IEquatable<GetLinkOamRateControlRequestBase>
  {
    private MacAddress link;

    public GetLinkOamRateControlRequestBase()
    {
      link = new MacAddress();
    }

    /// <summary>
    /// Runs the default constructor first, then assigns through the Link setter, so a null argument
    /// throws ArgumentNullException.
    /// </summary>
    public GetLinkOamRateControlRequestBase(MacAddress link)
      : this()
    {
      Link = link;
    }

    #region Properties

    public MacAddress Link
    {
      get { return link; }
      set
      {
        if (value == Link)
          return;
        if (value == null)
          throw new ArgumentNullException();
        link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }

    #endregion // Properties

    #region Public Methods

    public bool Equals(GetLinkOamRateControlRequestBase other)
    {
      if(other == null)
      {
        return false;
      }
      return Link.Equals(other.Link);
    }

    #region IPackable Members

    public override void Pack(System.IO.BinaryWriter writer)
    {
      Link.Pack(writer);
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        // Fills the existing Link object in place, bypassing the setter. Any failure becomes a
        // MessageUnpackException naming "Link", without the original exception.
        Link.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Link");
      }
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    public virtual int GetByteLength()
    {
      int length = 0;

      length += 6;
      return length;
    }

    #endregion // IHasByteLength Members

    #endregion // Public Methods

  } // class GetLinkOamRateControlRequestBase
} // namespace Ixnedex.Host.Messages.Tip
