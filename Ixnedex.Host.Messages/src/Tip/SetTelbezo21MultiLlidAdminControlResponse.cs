/*
 * Represents the reply to message 603, holding only the target ONU's MAC address, with change
 * notification, binary packing, typed equality and cloning. The request's SendResult compares this
 * TargetOnu with the one it sent and throws IDFieldMismatchException when they differ. The default
 * constructor gives TargetOnu a fresh MacAddress, so it never starts null.
 */
using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  public class SetTelbezo21MultiLlidAdminControlResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetTelbezo21MultiLlidAdminControlResponse>, ICloneable
  {
    private MacAddress targetOnu;

    #region Constructors

    public SetTelbezo21MultiLlidAdminControlResponse()
    {
      targetOnu = new MacAddress();
    }

    #endregion // Constructors

    #region Properties

    public MacAddress TargetOnu
    {
      get { return targetOnu; }
      set
      {
        // A value equal by == to the current one returns early with no notification; otherwise
        // null throws before the field changes.
        if (value == TargetOnu)
          return;
        if (value == null)
          throw new ArgumentNullException();
        targetOnu = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
      }
    }

    #endregion // Properties

    #region IMessagePart Members

    ushort IMessagePart.MessageID { get { return 603; } }

    #endregion // IMessagePart Members

    #region Public Methods

    public bool Equals(SetTelbezo21MultiLlidAdminControlResponse other)
    {
      if(other == null)
      {
        return false;
      }
      return TargetOnu.Equals(other.TargetOnu);
    }

    #region IPackable Members

    public override void Pack(System.IO.BinaryWriter writer)
    {
      TargetOnu.Pack(writer);
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        // Fills the existing MacAddress in place without the setter. Any failure becomes a
        // MessageUnpackException naming "TargetOnu".
        TargetOnu.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("TargetOnu");
      }
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    public virtual int GetByteLength()
    {
      int length = 0;

      // TargetOnu counts as a fixed 6 bytes, so the length is 6.
      length += 6;
      return length;
    }

    #endregion // IHasByteLength Members

    #region ICloneable Members

    public SetTelbezo21MultiLlidAdminControlResponse Clone()
    {
      // The copy gets TargetOnu from MacAddress.Clone instead of reusing this instance's field.
      SetTelbezo21MultiLlidAdminControlResponse clone = new SetTelbezo21MultiLlidAdminControlResponse();
      clone.TargetOnu = this.TargetOnu.Clone();
      return clone;
    }

    object ICloneable.Clone() { return Clone(); }

    #endregion ICloneable Members

    #endregion // Public Methods
  } // class SetTelbezo21MultiLlidAdminControlResponse
} // namespace Ixnedex.Host.Messages.Tip
