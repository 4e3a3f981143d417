/*
 * Stands for a response body with no fields: Pack and Unpack move no bytes, GetByteLength is
 * always 0, and any non-null instance equals any other.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
  public class AddOltIPMulticastGroupsResponseBase : PackableNotifyBase, IEquatable<AddOltIPMulticastGroupsResponseBase>
  {

    #region CODE BEHIND AREA
    #region Constructors
    #endregion

    #region IEquatable
    public bool Equals(AddOltIPMulticastGroupsResponseBase other)
    {
      if ((object)other == null) return false;
      return true;
    }
    #endregion
    #region Member Packing
    public override void Pack(BinaryWriter writer)
    {
    }

    public override void Unpack(BinaryReader reader)
    {
    }
    public virtual int GetByteLength()
    {
      int length = 0;
      return length;
    }
    #endregion
    #endregion
  }
}
