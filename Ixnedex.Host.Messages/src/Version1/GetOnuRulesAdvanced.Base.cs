#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Message used to retrieve the ONU rules advanced
  /// </summary>
  [Serializable]
  [XmlType(IncludeInSchema=false)]
  public class GetOnuRulesAdvancedRequestBase : PackableNotifyBase, IEquatable<GetOnuRulesAdvancedRequestBase>
  {
    /// <summary>
    /// Never null: the constructor creates it and the setter rejects null, so Equals and Pack can
    /// use it without checks.
    /// </summary>
    private PortLabel onuPort;

    #region Constructors
    /// <summary>
    /// Initialize an instance with default values
    /// </summary>
    public GetOnuRulesAdvancedRequestBase() {
      this.onuPort = new PortLabel();
    }
    /// <summary>
    /// Initialize an instance with the specified values
    /// </summary>
    /// <param name="onuPort">ONU port to which the rules apply</param>
    public GetOnuRulesAdvancedRequestBase(PortLabel onuPort) : this() {
      this.OnuPort = onuPort;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// ONU port to which the rules apply
    /// </summary>
    [XmlElement]
    public PortLabel OnuPort {
      get {
        return onuPort;
      }
      set {
        // Assigning the same instance again returns early, so no change notification is raised.
        if (object.ReferenceEquals(value, this.OnuPort)) {
          return;
        }
        if (value == null) {
          throw new System.ArgumentNullException();
        }
        onuPort = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
      }
    }
    #endregion

    #region Equality
    /// <summary>
    /// Determines whether the this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The object to compare to the current object.</param>
    /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
    public bool Equals(GetOnuRulesAdvancedRequestBase other) {
      if (other == null) {
        return false;
      }
      // Equality depends only on the port, since that is the only field a request carries.
      return this.onuPort.Equals(other.onuPort);
    }
    #endregion // Equality

    #region Byte Packing/Unpacking
    /// <summary>
    /// Pack this instance into a byte array
    /// </summary>
    /// <param name="writer">Byte writer to write to</param>
    public override void Pack(BinaryWriter writer) {
      // The port is the whole request body, written in the fixed 8 bytes that GetByteLength
      // counts.
      this.onuPort.Pack(writer);
    }

    /// <summary>
    /// Unpack bytes from the reader into this instance
    /// </summary>
    /// <param name="reader">Byte reader to read from</param>
    public override void Unpack(BinaryReader reader) {
      try {
        // Rewraps the failure so its path starts with "OnuPort", which shows where the packet
        // broke.
        this.onuPort.Unpack(reader);
      } catch (MessageUnpackException ex) {
        throw new MessageUnpackException("OnuPort", ex.FailurePath);
      }
    }
    #endregion // Byte Packing/Unpacking

    #region IHasTotalByteLength Members

    /// <summary>
    /// Total length in bytes of a packed instance of this packable object
    /// </summary>
    /// <returns>The total bytes needed to pack this instance into a byte array</returns>
    public virtual int GetByteLength() {
      // A fixed 8 bytes. This must change if PortLabel's packed size changes.
      int retVal = 0;
      // Field OnuPort of simple type Type: PortLabel, Description: ONU port to which the rules apply
      retVal += 8;
      return retVal;
    }
    #endregion // IHasTotalByteLength Members
  }
}
