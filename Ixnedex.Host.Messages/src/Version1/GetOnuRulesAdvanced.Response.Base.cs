#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections;
using System.Collections.Generic;

#endregion // Using

namespace Ixnedex.Host.Messages.Version1
{
  /// <summary>
  /// Response to a request for ONU rules advanced
  /// </summary>
  [Serializable]
  [XmlType(IncludeInSchema=false)]
  public class GetOnuRulesAdvancedResponseBase : PackableNotifyBase, IEquatable<GetOnuRulesAdvancedResponseBase>
  {
    /// <summary>
    /// onuPort and rules are never null: they are created in the constructor and their setters
    /// reject null.
    /// </summary>
    private PortLabel onuPort;
    private OnuGlobalRulesFlags flags;
    private BoundedList<OnuRuleEntry> rules;

    #region Constructors
    /// <summary>
    /// Initialize an instance with default values
    /// </summary>
    public GetOnuRulesAdvancedResponseBase() {
      this.onuPort = new PortLabel();
      this.flags = OnuGlobalRulesFlags.None;
      this.rules = new BoundedList<OnuRuleEntry>(0, 255);
    }
    /// <summary>
    /// Initialize an instance with the specified values
    /// </summary>
    /// <param name="onuPort">ONU port to which the rules apply</param>
    /// <param name="flags">Global flags to modify what happens when rules are applied</param>
    /// <param name="rules">ONU rule entries</param>
    public GetOnuRulesAdvancedResponseBase(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules) : this() {
      this.OnuPort = onuPort;
      this.Flags = flags;
      // Rules is filled through AddRange on the list made by this(), so the list's bounds stay as
      // they were.
      this.Rules.AddRange(rules);
    }
    /// <summary>
    /// Initialize an instance with the specified values
    /// </summary>
    /// <param name="onuPort">ONU port to which the rules apply</param>
    /// <param name="flags">Global flags to modify what happens when rules are applied</param>
    /// <param name="rules">ONU rule entries</param>
    public GetOnuRulesAdvancedResponseBase(PortLabel onuPort, OnuGlobalRulesFlags flags, params OnuRuleEntry[] rules) : this() {
      this.OnuPort = onuPort;
      this.Flags = flags;
      this.Rules.AddRange(rules);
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
    /// <summary>
    /// Global flags to modify what happens when rules are applied
    /// </summary>
    [XmlElement]
    public OnuGlobalRulesFlags Flags {
      get {
        return flags;
      }
      set {
        if (value.Equals(this.Flags)) {
          return;
        }
        flags = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
      }
    }
    /// <summary>
    /// Number of elements in Rules
    /// </summary>
    [XmlIgnore]
    public byte RulesCount
    {
      get {
        // Truncates to a byte. The list bound of 255 (see GetByteLength) keeps this from wrapping.
        return (byte)(this.Rules.Count);
      }
    }
    /// <summary>
    /// ONU rule entries
    /// </summary>
    [XmlElement]
    public BoundedList<OnuRuleEntry> Rules
    {
      get {
        return rules;
      }
      set {
        if (object.ReferenceEquals(value, this.Rules)) {
          return;
        }
        if (value == null) {
          throw new System.ArgumentNullException();
        }
        // A replacement list must keep the same entry bounds, so the byte count written by Pack
        // stays valid.
        if (value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries) {
          throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }
        this.rules = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
      }
    }
    #endregion

    #region Equality
    /// <summary>
    /// Determines whether the this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The object to compare to the current object.</param>
    /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
    public bool Equals(GetOnuRulesAdvancedResponseBase other) {
      if (other == null) {
        return false;
      }
      // Rules are compared entry by entry, not by reference.
      return (this.onuPort.Equals(other.onuPort)) && this.flags.Equals(other.flags) && Rules.EntriesEqual(other.Rules);
    }
    #endregion // Equality

    #region Byte Packing/Unpacking
    /// <summary>
    /// Pack this instance into a byte array
    /// </summary>
    /// <param name="writer">Byte writer to write to</param>
    public override void Pack(BinaryWriter writer) {
      this.onuPort.Pack(writer);
      // The flags are written as one byte, so any enum value above 255 would be cut off.
      writer.Write((byte)(this.Flags));
      // The count must come before the entries, because Unpack reads it first to know how many
      // entries follow.
      writer.Write(this.RulesCount);
      for (int i1 = 0; i1 < this.Rules.Count; i1++) {
        this.Rules[i1].Pack(writer);
      }
    }

    /// <summary>
    /// Unpack bytes from the reader into this instance
    /// </summary>
    /// <param name="reader">Byte reader to read from</param>
    public override void Unpack(BinaryReader reader) {
      try {
        this.onuPort.Unpack(reader);
      } catch (MessageUnpackException ex) {
        throw new MessageUnpackException("OnuPort", ex.FailurePath);
      }
      try {
        // Any read failure, such as the end of the stream, is reported as a "Flags" unpack error.
        Flags = (OnuGlobalRulesFlags)reader.ReadByte();
      } catch(Exception) {
        throw new MessageUnpackException("Flags");
      }
      byte tmpRulesCount = 0;
      try {
        tmpRulesCount = (byte)(reader.ReadByte());
      } catch(Exception) {
        throw new MessageUnpackException("RulesCount");
      }
      try {
        // Clears old entries so unpacking into an instance that is reused does not append to stale
        // rules.
        this.Rules.Clear();
        // Reads exactly the count from the header. A count of 0 leaves the list empty.
        while (this.Rules.Count < tmpRulesCount) {
          OnuRuleEntry newItem = new OnuRuleEntry();
          newItem.Unpack(reader);
          this.Rules.Add(newItem);
        }
      } catch (MessageUnpackException ex) {
        throw new MessageUnpackException("Rules", ex.FailurePath);
      }
    }
    #endregion // Byte Packing/Unpacking

    #region IHasTotalByteLength Members

    /// <summary>
    /// Total length in bytes of a packed instance of this packable object
    /// </summary>
    /// <returns>The total bytes needed to pack this instance into a byte array</returns>
    public virtual int GetByteLength() {
      // Example: the 8-byte port, 1 flags byte and 1 count byte, plus two 6-byte rules, gives 22
      // bytes.
      int retVal = 0;
      // Field OnuPort of simple type Type: PortLabel, Description: ONU port to which the rules apply
      retVal += 8;
      // Field Flags of simple type Enum: OnuGlobalRulesFlags, Description: Global flags to modify what happens when rules are applied
      retVal += 1;
      // Field RulesCount of simple type Type: Byte, Description: Number of elements in Rules
      retVal += 1;
      // Field Rules of list type Type: OnuRuleEntry, Description: ONU rule entries, Min: 0, Max: 255, Count: RulesCount
      for (int i1 = 0; i1 < this.Rules.Count; i1++) {
        retVal += this.Rules[i1].GetByteLength();
      }
      return retVal;
    }
    #endregion // IHasTotalByteLength Members
  }
}
