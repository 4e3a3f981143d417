#region Using Directives

using System;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Response to a request for ONU rules advanced
  /// </summary>
  [Serializable]
  [XmlType(IncludeInSchema=false)]
  public class GetOnuRulesAdvancedResponse : GetOnuRulesAdvancedResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuRulesAdvancedResponse>
  {

    #region IMessage Members
    /// <summary>
    /// The unique identifier for messages of this subclass
    /// </summary>
    ushort IMessagePart.MessageID {
      // Must equal the request's ID, 182, so replies are matched to their requests.
      get { return 182; }
    }
    #endregion // IMessage Members

    #region Equality
    /// <summary>
    /// Determines whether the this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The object to compare to the current object.</param>
    /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
    public bool Equals(GetOnuRulesAdvancedResponse other) {
      if (other == null) {
        return false;
      }
      return base.Equals(other);
    }
    #endregion // Equality

    #region Byte Packing/Unpacking
    /// <summary>
    /// Pack this instance into a byte array
    /// </summary>
    /// <param name="writer">Byte writer to write to</param>
    public override void Pack(BinaryWriter writer) {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpack bytes from the reader into this instance
    /// </summary>
    /// <param name="reader">Byte reader to read from</param>
    public override void Unpack(BinaryReader reader) {
      base.Unpack(reader);
    }

    /// <summary>
    /// Total length in bytes of a packed instance of this packable object
    /// </summary>
    /// <returns>The total bytes needed to pack this instance into a byte array</returns>
    public override int GetByteLength() {
      int retVal = base.GetByteLength();
      return retVal;
    }
    #endregion // Byte Packing/Unpacking

    #region ICloneable Members

    /// <summary>
    /// Create a new object that is a copy of the current instance
    /// </summary>
    /// <returns>A new object that is a copy of this instance</returns>
    public new GetOnuRulesAdvancedResponse Clone()
    {
      GetOnuRulesAdvancedResponse clone = new GetOnuRulesAdvancedResponse();
      clone.OnuPort = this.OnuPort.Clone();
      // Flags is a value type, so plain assignment already copies it.
      clone.Flags = this.Flags;
      // The rule list is cloned so that editing the copy's rules leaves this response unchanged.
      clone.Rules = this.Rules.Clone();
      return clone;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    #endregion // ICloneable Members

    #region Request Conversions

    /// <summary>
    /// Convert the current instance into a Set ONU Rules Advanced Request instance
    /// </summary>
    /// <returns>An instance of the request type</returns>
    public SetOnuRulesAdvancedRequest ToSetRequest()
    {
      // Turns a read result into a set request, so rules just read can be written back as they
      // are.
      SetOnuRulesAdvancedRequest retVal = new SetOnuRulesAdvancedRequest();
      retVal.OnuPort = this.OnuPort.Clone();
      retVal.Flags = this.Flags;
      retVal.Rules = this.Rules.Clone();
      return retVal;
    }

    /// <summary>
    /// Convert the current instance into a Delete ONU Rules Advanced Request instance
    /// </summary>
    /// <returns>An instance of the request type</returns>
    public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
    {
      DeleteOnuRulesAdvancedRequest retVal = new DeleteOnuRulesAdvancedRequest();
      retVal.OnuPort = this.OnuPort.Clone();
      retVal.Flags = this.Flags;
      retVal.Rules = this.Rules.Clone();
      return retVal;
    }
    #endregion // Request Conversions
  }
}
