using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// Wraps one fast-leave request for a single ONU so callers can edit TargetOnu and
  /// FastLeaveActivated as bindable properties and then push them with Set or TrySet.
  /// </summary>
  public class SetTelbezoOnuFastLeaveControlUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezoOnuFastLeaveControlUtil>
  {
    OltCommunication olt;
    MacAddress targetOnu;
    TelbezoOnuFastLeaveState fastLeaveActivated;

    /// <summary>
    /// The connection may be null here; it is only used when TrySet sends, so
    /// ReInitializeOltConnection can supply it later.
    /// </summary>
    public SetTelbezoOnuFastLeaveControlUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      targetOnu = new MacAddress();
      fastLeaveActivated = TelbezoOnuFastLeaveState.Disabled;
    }

    public SetTelbezoOnuFastLeaveControlUtil()
      : this(null)
    {
    }

    public MacAddress TargetOnu
    {
      get { return targetOnu; }
      set
      {
        // Comparing before the null check means assigning null while the current value is also
        // null returns quietly instead of throwing.
        if (value == TargetOnu) return;
        if (value == null) throw new ArgumentNullException();
        targetOnu = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
      }
    }

    public TelbezoOnuFastLeaveState FastLeaveActivated
    {
      get { return fastLeaveActivated; }
      set
      {
        if (value == FastLeaveActivated) return;
        fastLeaveActivated = value;
        OnPropertyChanged(new PropertyChangedEventArgs("FastLeaveActivated"));
      }
    }

    /// <summary>
    /// Only the connection is replaced; the target and fast-leave state are kept, so the same
    /// settings can be sent to another OLT.
    /// </summary>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "This method is designed to capture all conceivable errors.")]
    public SetTelbezoOnuFastLeaveControlRequest.SendResult TrySet()
    {
      var request = new SetTelbezoOnuFastLeaveControlRequest();
      request.TargetOnu = TargetOnu;
      request.FastLeaveActivated = FastLeaveActivated;
      var result = request.TrySend(olt);
      if (result.IsSuccess)
      {
        // Only the target comes back from the device, so after success only TargetOnu is
        // refreshed, and this raises PropertyChanged if it differs.
        TargetOnu = result.Response.TargetOnu;
      }
      return result;
    }

    #region Cloning
    public new SetTelbezoOnuFastLeaveControlUtil Clone()
    {
      // The clone shares the same connection object; only the target address is copied.
      var clone = new SetTelbezoOnuFastLeaveControlUtil(olt);
      clone.TargetOnu = TargetOnu.Clone();
      clone.FastLeaveActivated = FastLeaveActivated;
      return clone;
    }

    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Following standard cloning pattern.")]
    object ICloneable.Clone() { return Clone(); }
    #endregion

    #region Equals
    public bool Equals(SetTelbezoOnuFastLeaveControlUtil other)
    {
      if (other == null) return false;
      // Throws if TargetOnu is null, although the property setter never lets it become null.
      return (TargetOnu.Equals(other.TargetOnu) &&
		(FastLeaveActivated == other.FastLeaveActivated));
    }
    #endregion

    /// <summary>
    /// Writes the object to a BinaryWriter.
    /// </summary>
    /// <param name="writer">The BinaryWriter to put the data to.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="writer"/> is null.</exception>
    /// <exception cref="EndOfStreamException">
    /// Thrown when the end of the stream writer is currently writing to is reached before
    /// the object has been fully written., OR
    /// when the Response bit is set, but the Result bit is not, and the response message is too
    /// short to complete.
    /// </exception>
    public override void Pack(BinaryWriter writer)
    {
      // Wire order is the target address followed by one byte for the fast-leave state, and Unpack
      // must read them in the same order.
      TargetOnu.Pack(writer);
      // The enum is cast to a byte, so its values must stay within 0 to 255.
      writer.Write((byte)FastLeaveActivated);
    }

    /// <summary>
    /// Populates an object by reading from a BinaryReader.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    /// <exception cref="ArgumentNullException">Thrown when <paramref name="reader"/> is null.</exception>
    /// <exception cref="MessageUnpackException">Thrown when a problem occurs while unpacking the object.</exception>
    public override void Unpack(BinaryReader reader)
    {
      #region Handle reading request version mode only
      // Any failure, including a short stream, is rethrown as MessageUnpackException naming the
      // field, so callers see which field failed rather than EndOfStreamException.
      try { TargetOnu.Unpack(reader); }
      catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
      // A byte outside the enum's defined values is still accepted, because the cast does not
      // check it.
      try { FastLeaveActivated = (TelbezoOnuFastLeaveState)reader.ReadByte(); } catch { throw new MessageUnpackException("FastLeaveActivated"); }
      #endregion

    }
  }
}
