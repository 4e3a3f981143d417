/*
 * Pairs downstream and upstream IGMP VLAN statistics as one structure, each direction held in an
 * IgmpVlanStatsOneDir. Both directions are always present, because the constructor creates them
 * and the setters refuse null. That lets Pack, Equals and Clone call into them without checks.
 * Packing writes Down then Up, and Unpack reads them in the same order, tagging any failure with
 * the direction it happened in.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
  #region ByteRange Check Disable
#pragma warning disable 1591
  /// <summary>
  /// IGMP VLAN stats (both directions)
  /// </summary>
  public class IgmpStatsGenOrProc : PackableNotifyBase, ICustomType, IEquatable<IgmpStatsGenOrProc>
  {
    private IgmpVlanStatsOneDir _Down;
    private IgmpVlanStatsOneDir _Up;

    public IgmpStatsGenOrProc()
    {
      this._Down = new IgmpVlanStatsOneDir();
      this._Up = new IgmpVlanStatsOneDir();
    }

    public IgmpStatsGenOrProc(IgmpVlanStatsOneDir down, IgmpVlanStatsOneDir up)
      : this()
    {
      Down = down;
      Up = up;
    }

    public IgmpVlanStatsOneDir Down
    {
      get { return this._Down; }
      set
      {
        // The early return comes before the null test, so setting the current instance again is a
        // no-op that raises no event.
        if (value == this.Down)
          return;

        if (value == null)
            throw new ArgumentNullException();

        this._Down = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Down"));
      }
    }

    public IgmpVlanStatsOneDir Up
    {
      get { return this._Up; }
      set
      {
        if (value == this.Up)
          return;

        if (value == null)
            throw new ArgumentNullException();

        this._Up = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Up"));
      }
    }

    #region IEquitable<IgmpStatsGenOrProc>
    public bool Equals(IgmpStatsGenOrProc other)
    {
      //test for null
      if ((object) other == null)
        return false;

      // actual checking of members
      return this.Down.Equals(other.Down) && this.Up.Equals(other.Up);
    }
    #endregion
    #region IPackable
    /// <see cref="PackableBase.Pack"/>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      this.Down.Pack(writer);
      this.Up.Pack(writer);
    }

    /// <summary>
    /// Unpacks a IgmpStatsGenOrProc except variable-length fields which should
    /// be handled by a concrete class (which should call Unpack here).
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        // Only MessageUnpackException is caught here. It is rethrown naming Down together with the
        // inner exception's FailurePath, so the error points at the nested field. Other exceptions
        // pass through unchanged.
        this.Down.Unpack(reader);
      }
      catch (MessageUnpackException e)
      {
        throw new MessageUnpackException("Down", e.FailurePath);
      }

      try
      {
        this.Up.Unpack(reader);
      }
      catch (MessageUnpackException e)
      {
        throw new MessageUnpackException("Up", e.FailurePath);
      }
    }
    #endregion
  #region IByteLength
            public int GetByteLength()
            {
                int size = 0;
                // Each direction is counted as a fixed 16 bytes, 32 in total; this must stay in
                // step with what IgmpVlanStatsOneDir.Pack writes.
                size += 16;
                size += 16;
                return size;
            }
        #endregion

    #region IClonable<IgmpStatsGenOrProc>
            public IgmpStatsGenOrProc Clone()
            {
                var Clone = new IgmpStatsGenOrProc();
                // Calls Clone on each direction instead of assigning the same references to the
                // copy.
                Clone.Down = this.Down.Clone();
                Clone.Up = this.Up.Clone();
                return Clone;
            }
        #endregion
    #region IClonable
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
#pragma warning restore 1591
#endregion ByteRange Check Reenable
}
