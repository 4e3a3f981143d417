/*
 * Describes a set of message structures in three ways: as field metadata, as enum value listings
 * and as binary layouts. The nested FieldDescriptor classes give each field a name, a description
 * and get/set accessors that work on an untyped parent object. Each accessor checks the parent's
 * runtime type before it reads or writes the matching property. The EnumDescriptor classes list
 * every named value of an enum with its byte value. Oui, PassThroughOverride and PassThroughParams
 * pack to and unpack from BinaryWriter/BinaryReader in field order. GetByteLength adds up the same
 * per-field sizes that Pack writes, and Clone and Equals compare or copy those same fields.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip {
namespace Structures {
  /// <summary>
  /// Publishes the metadata for OnuRuleEntry: one private descriptor per field, joined by
  /// GetFields, and filed under the Classification category.
  /// </summary>
  internal sealed class OnuRuleEntryDescriptor : StructureDescriptor<OnuRuleEntry> {
    /// <summary>
    /// Exposes OnuRuleEntry.Flags. The value is cast from the untyped parent on every call, so one
    /// descriptor instance can serve any number of entries.
    /// </summary>
    private sealed class FlagsFieldDescriptor : FieldDescriptor<OnuPerRuleFlags> {
      public override string ShortName {
        get { return "Flags"; }
      }
      public override string LongName {
        get { return "Flags"; }
      }
      public override string Description {
        get { return "Per-rule flags"; }
      }
      /// <summary>
      /// A null parent throws ArgumentNullException, and a parent of any other type throws
      /// ArgumentException instead of returning a default value; every accessor in this document
      /// follows the same two checks.
      /// </summary>
      public override OnuPerRuleFlags GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).Flags;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      /// <summary>
      /// Writes straight into the parent's Flags property and returns at once, so the trailing
      /// throw runs only when the parent is not an OnuRuleEntry.
      /// </summary>
      public override void SetValue(object parent, OnuPerRuleFlags value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          ((OnuRuleEntry) parent).Flags = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Exposes OnuRuleEntry.Pri as an OnuRulePriority value; OnuRulePriorityDescriptor below lists
    /// the sixteen levels it can take.
    /// </summary>
    private sealed class PriFieldDescriptor : FieldDescriptor<OnuRulePriority> {
      public override string ShortName {
        get { return "Pri"; }
      }
      public override string LongName {
        get { return "Pri"; }
      }
      public override string Description {
        get { return "Rule priority level"; }
      }
      public override OnuRulePriority GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).Pri;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent, OnuRulePriority value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          ((OnuRuleEntry) parent).Pri = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Exposes the OnuRuleCmd that the entry's Action property holds.
    /// </summary>
    private sealed class ActionFieldDescriptor : FieldDescriptor<OnuRuleCmd> {
      public override string ShortName {
        get { return "Action"; }
      }
      public override string LongName {
        get { return "Action"; }
      }
      public override string Description {
        get { return "Command to execute if true"; }
      }
      public override OnuRuleCmd GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).Action;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent, OnuRuleCmd value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          ((OnuRuleEntry) parent).Action = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Exposes the 16-bit ActionParam, which has no enum of its own.
    /// </summary>
    private sealed class ActionParamFieldDescriptor : FieldDescriptor<UInt16> {
      public override string ShortName {
        get { return "ActionParam"; }
      }
      public override string LongName {
        get { return "Action Param"; }
      }
      public override string Description {
        get { return "Action parameter for this rule"; }
      }
      public override UInt16 GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).ActionParam;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent, UInt16 value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          ((OnuRuleEntry) parent).ActionParam = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// Exposes ClausesCount as a read-only field. It has no SetValue override and reports
    /// CanSetValue as false, so callers can read the count but cannot set it apart from the list.
    /// </summary>
    private sealed class ClausesCountFieldDescriptor : FieldDescriptor<Byte> {
      public override string ShortName {
        get { return "ClausesCount"; }
      }
      public override string LongName {
        get { return "Clauses Count"; }
      }
      public override string Description {
        get { return "Number of elements in Clauses"; }
      }
      public override bool CanSetValue {
        get { return false; }
      }
      public override Byte GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).ClausesCount;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    private sealed class ClausesFieldDescriptor
      : FieldDescriptor<BoundedList<OnuRuleClause>> {
      public override string ShortName {
        get { return "Clauses"; }
      }
      public override string LongName {
        get { return "Clauses"; }
      }
      public override string Description {
        get { return "The clauses that make up the rule"; }
      }
      /// <summary>
      /// Passes 8 and a null, in the positions where OuiDescriptor passes its 3,3 entry bounds, and
      /// names a fresh ClausesCountFieldDescriptor as the field that holds the list's count.
      /// </summary>
      public override IListFieldInfo GetListInfo() {
        return new ListFieldInfo<OnuRuleClause>(null, 8, new ClausesCountFieldDescriptor(), null);
      }
      public override BoundedList<OnuRuleClause> GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          return ((OnuRuleEntry) parent).Clauses;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      /// <summary>
      /// Replaces the whole Clauses list on the parent; whatever checks apply to the new list
      /// belong to OnuRuleEntry's setter.
      /// </summary>
      public override void SetValue(object parent,
        BoundedList<OnuRuleClause> value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is OnuRuleEntry) {
          ((OnuRuleEntry) parent).Clauses = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    public override string ShortName {
      get { return "OnuRuleEntry"; }
    }
    public override string LongName {
      get { return "ONU Rule Entry"; }
    }
    public override string Description {
      get { return "OLT single rule"; }
    }
    public override ICategory Category {
      get { return Categories.Classification; }
    }
    /// <summary>
    /// Returns null, the same value returned by the other structure descriptors here, which declare
    /// no length field.
    /// </summary>
    public override ILengthFieldInfo LengthFieldInfo {
      get { return null; }
    }
    /// <summary>
    /// Creates new descriptor instances on each enumeration. ClausesCount is yielded just before
    /// Clauses, the same count-then-list order that PassThroughParams.Pack uses for OverridesCount
    /// and Overrides.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields() {
      yield return new FlagsFieldDescriptor();
      yield return new PriFieldDescriptor();
      yield return new ActionFieldDescriptor();
      yield return new ActionParamFieldDescriptor();
      yield return new ClausesCountFieldDescriptor();
      yield return new ClausesFieldDescriptor();
    }
  }
  /// <summary>
  /// Describes OnuRulePriority, which is stored as a byte, with its values under the Classification
  /// category.
  /// </summary>
  internal sealed class OnuRulePriorityDescriptor
    : EnumDescriptor<OnuRulePriority, byte> {
    public override string ShortName {
      get { return "OnuRulePriority"; }
    }
    public override string LongName {
      get { return "ONU Rule Priority"; }
    }
    public override string Description {
      get { return "ONU rule priority levels"; }
    }
    public override ICategory Category {
      get { return Categories.Classification; }
    }
    /// <summary>
    /// False marks these values as exclusive choices, not as bits that can be combined.
    /// </summary>
    public override bool Flags {
      get { return false; }
    }
    /// <summary>
    /// Yields Pri0 to Pri15 in that order; the description text marks Pri0 as highest and Pri15 as
    /// lowest. Each byte value is taken from the enum member by a cast, not written out here.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
      yield return new EnumEntryDescriptor<byte>("Pri0", "Pri0",
        "Priority 0 (highest)",
        (byte) OnuRulePriority.Pri0);
      yield return new EnumEntryDescriptor<byte>("Pri1", "Pri1", "Priority 1",
        (byte) OnuRulePriority.Pri1);
      yield return new EnumEntryDescriptor<byte>("Pri2", "Pri2", "Priority 2",
        (byte) OnuRulePriority.Pri2);
      yield return new EnumEntryDescriptor<byte>("Pri3", "Pri3", "Priority 3",
        (byte) OnuRulePriority.Pri3);
      yield return new EnumEntryDescriptor<byte>("Pri4", "Pri4", "Priority 4",
        (byte) OnuRulePriority.Pri4);
      yield return new EnumEntryDescriptor<byte>("Pri5", "Pri5", "Priority 5",
        (byte) OnuRulePriority.Pri5);
      yield return new EnumEntryDescriptor<byte>("Pri6", "Pri6", "Priority 6",
        (byte) OnuRulePriority.Pri6);
      yield return new EnumEntryDescriptor<byte>("Pri7", "Pri7", "Priority 7",
        (byte) OnuRulePriority.Pri7);
      yield return new EnumEntryDescriptor<byte>("Pri8", "Pri8", "Priority 8",
        (byte) OnuRulePriority.Pri8);
      yield return new EnumEntryDescriptor<byte>("Pri9", "Pri9", "Priority 9",
        (byte) OnuRulePriority.Pri9);
      yield return new EnumEntryDescriptor<byte>("Pri10", "Pri10",
        "Priority 10",
        (byte) OnuRulePriority.Pri10);
      yield return new EnumEntryDescriptor<byte>("Pri11", "Pri11",
        "Priority 11",
        (byte) OnuRulePriority.Pri11);
      yield return new EnumEntryDescriptor<byte>("Pri12", "Pri12",
        "Priority 12",
        (byte) OnuRulePriority.Pri12);
      yield return new EnumEntryDescriptor<byte>("Pri13", "Pri13",
        "Priority 13",
        (byte) OnuRulePriority.Pri13);
      yield return new EnumEntryDescriptor<byte>("Pri14", "Pri14",
        "Priority 14",
        (byte) OnuRulePriority.Pri14);
      yield return new EnumEntryDescriptor<byte>("Pri15", "Pri15",
        "Priority 15 (lowest)",
        (byte) OnuRulePriority.Pri15);
    }
  }
  /// <summary>
  /// Describes the byte-backed OnuSchedAlgorithm enum under SwitchProvisioning.
  /// </summary>
  internal sealed class OnuSchedAlgorithmDescriptor
    : EnumDescriptor<OnuSchedAlgorithm, byte> {
    public override string ShortName {
      get { return "OnuSchedAlgorithm"; }
    }
    public override string LongName {
      get { return "ONU Sched Algorithm"; }
    }
    public override string Description {
      get { return "Scheduling algorithms"; }
    }
    public override ICategory Category {
      get { return Categories.SwitchProvisioning; }
    }
    /// <summary>
    /// Reports true, so the value is described as a set of combinable bits, even though StrictPri
    /// is the only entry listed.
    /// </summary>
    public override bool Flags {
      get { return true; }
    }
    public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
      yield return new EnumEntryDescriptor<byte>("StrictPri", "Strict Pri",
        "Strict priority scheduling",
        (byte) OnuSchedAlgorithm.StrictPri);
    }
  }
  /// <summary>
  /// Describes OnuTrafficType as byte-backed flags, so a single value can name several of the five
  /// traffic kinds at once.
  /// </summary>
  internal sealed class OnuTrafficTypeDescriptor
    : EnumDescriptor<OnuTrafficType, byte> {
    public override string ShortName {
      get { return "OnuTrafficType"; }
    }
    public override string LongName {
      get { return "ONU Traffic Type"; }
    }
    public override string Description {
      get { return "Types of traffic to control"; }
    }
    public override ICategory Category {
      get { return Categories.SwitchProvisioning; }
    }
    public override bool Flags {
      get { return true; }
    }
    /// <summary>
    /// The bit values come from the OnuTrafficType members through casts; ReservedMulticast's
    /// description names the 01:80:C2:00:00:0x group address range.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
      yield return new EnumEntryDescriptor<byte>("Broadcast", "Broadcast",
        "Broadcast frames",
        (byte) OnuTrafficType.Broadcast);
      yield return new EnumEntryDescriptor<byte>("Multicast", "Multicast",
        "Multicast frames",
        (byte) OnuTrafficType.Multicast);
      yield return new EnumEntryDescriptor<byte>("ReservedMulticast",
        "Reserved Multicast",
        "802.1d reserved group (01:80:C2:00:00:0x)",
        (byte) OnuTrafficType.ReservedMulticast);
      yield return new EnumEntryDescriptor<byte>("Unicast", "Unicast",
        "Unicast frames",
        (byte) OnuTrafficType.Unicast);
      yield return new EnumEntryDescriptor<byte>("UnknownUnicast",
        "Unknown Unicast", "Unknown/flooded unicast frames",
        (byte) OnuTrafficType.UnknownUnicast);
    }
  }
  /// <summary>
  /// Holds three bytes in a fixed-size BoundedList and packs them with no length prefix. Its byte
  /// length is therefore just the number of entries held.
  /// </summary>
  public sealed class Oui : PackableBase, ICustomType, ICloneable,
    IEquatable<Oui> {
    /// <summary>
    /// Created in the constructor with both bounds set to 3; the U8 setter keeps those bounds for
    /// the life of the object.
    /// </summary>
    private BoundedList<byte> u8;
    public Oui() {
      u8 = new BoundedList<byte>(3, 3);
    }
    /// <summary>
    /// Calls the default constructor first so the bounded list exists before AddRange adds the
    /// given bytes to it.
    /// </summary>
    public Oui(IEnumerable<byte> u8) : this() {
      U8.AddRange(u8);
    }
    public BoundedList<byte> U8 {
      get { return u8; }
      // Rejects null and any list whose MinimumEntries or MaximumEntries differ from the current
      // list's. A replacement must therefore also be bounded 3..3.
      set {
        if (value == null) {
          throw new ArgumentNullException();
        }
        if (value.MinimumEntries != u8.MinimumEntries ||
            value.MaximumEntries != u8.MaximumEntries) {
          throw new ArgumentException(
            "MinimumEntries and MaximumEntries must match current value");
        }
        u8 = value;
      }
    }
    /// <summary>
    /// Compares only the byte entries through EntriesEqual; a null argument gives false, not an
    /// exception.
    /// </summary>
    public bool Equals(Oui other) {
      if (other == null) {
        return false;
      }
      return U8.EntriesEqual(other.U8);
    }
    /// <summary>
    /// Writes each entry as one raw byte, in list order.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer) {
      for (int i = 0; i < U8.Count; ++i) {
        writer.Write(U8[i]);
      }
    }
    /// <summary>
    /// Assigns the cloned list through the U8 setter, so the clone passes the same bound check as
    /// any other replacement.
    /// </summary>
    public Oui Clone() {
      Oui clone = new Oui();
      clone.U8 = U8.Clone();
      return clone;
    }
    /// <summary>
    /// Counts one byte per entry held in U8, which matches what Pack writes.
    /// </summary>
    public int GetByteLength() {
      int length = 0;
      length += U8.Count;
      return length;
    }
    /// <summary>
    /// Loops over the entries U8 already holds and overwrites each one in place with the next byte
    /// read. It reads exactly U8.Count bytes and never adds or removes entries.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader) {
      for (int i = 0; i < U8.Count; ++i) {
        U8[i] = reader.ReadByte();
      }
    }
    object ICloneable.Clone() {
      return Clone();
    }
  }
  /// <summary>
  /// Describes Oui as a single list field under the Misc category.
  /// </summary>
  internal sealed class OuiDescriptor : StructureDescriptor<Oui> {
    private sealed class U8FieldDescriptor
      : FieldDescriptor<BoundedList<byte>> {
      public override string ShortName {
        get { return "U8"; }
      }
      public override string LongName {
        get { return "U8"; }
      }
      public override string Description {
        get { return "The 3 byte mac address bytes"; }
      }
      /// <summary>
      /// Asks for compact display of the three bytes instead of one row per byte.
      /// </summary>
      public override FieldDisplayMode DisplayMode {
        get { return FieldDisplayMode.Compact; }
      }
      /// <summary>
      /// Passes 3 and 3, the same bounds that Oui gives its list, with no count field because the
      /// size is fixed.
      /// </summary>
      public override IListFieldInfo GetListInfo() {
        return new ListFieldInfo<Byte>(3, 3, null, null);
      }
      public override BoundedList<byte> GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is Oui) {
          return ((Oui) parent).U8;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent,
        BoundedList<byte> value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is Oui) {
          ((Oui) parent).U8 = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    public override string ShortName {
      get { return "Oui"; }
    }
    public override string LongName {
      get { return "OUI"; }
    }
    public override string Description {
      get { return "3 byte IEEE OUI"; }
    }
    public override ICategory Category {
      get { return Categories.Misc; }
    }
    public override ILengthFieldInfo LengthFieldInfo {
      get { return null; }
    }
    public override IEnumerable<IFieldDescriptor> GetFields() {
      yield return new U8FieldDescriptor();
    }
  }
  /// <summary>
  /// Describes the four byte-backed PassThroughAction values as exclusive choices (Flags is false),
  /// filed under the Orphan category.
  /// </summary>
  internal sealed class PassThroughActionDescriptor
    : EnumDescriptor<PassThroughAction, byte> {
    public override string ShortName {
      get { return "PassThroughAction"; }
    }
    public override string LongName {
      get { return "Pass Through Action"; }
    }
    public override string Description {
      get { return "Pass-through actions possible"; }
    }
    public override ICategory Category {
      get { return Categories.Orphan; }
    }
    public override bool Flags {
      get { return false; }
    }
    public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
      yield return new EnumEntryDescriptor<byte>("DropHardware",
        "Drop Hardware", "Drop in hardware",
        (byte) PassThroughAction.DropHardware);
      yield return new EnumEntryDescriptor<byte>("ForwardHardware",
        "Forward Hardware", "Froward in hardware",
        (byte) PassThroughAction.ForwardHardware);
      yield return new EnumEntryDescriptor<byte>("DropSoftware",
        "Drop Software", "Drop in software",
        (byte) PassThroughAction.DropSoftware);
      yield return new EnumEntryDescriptor<byte>("ForwardSoftware",
        "Forward Software", "Forward in software",
        (byte) PassThroughAction.ForwardSoftware);
    }
  }
  /// <summary>
  /// Pairs a 16-bit VLAN ID with one PassThroughAction and packs as exactly three bytes.
  /// </summary>
  public sealed class PassThroughOverride : PackableBase, ICustomType,
    ICloneable, IEquatable<PassThroughOverride> {
    private ushort vid;
    private PassThroughAction action;
    /// <summary>
    /// Starts with Vid 0 and DropHardware, which is also the default action used by
    /// PassThroughParams.
    /// </summary>
    public PassThroughOverride() {
      vid = default(ushort);
      action = PassThroughAction.DropHardware;
    }
    /// <summary>
    /// Chains to the default constructor, then sets both values through the properties.
    /// </summary>
    public PassThroughOverride(ushort vid, PassThroughAction action)
      : this() {
      Vid = vid;
      Action = action;
    }
    public ushort Vid {
      get { return vid; }
      set { vid = value; }
    }
    public PassThroughAction Action {
      get { return action; }
      set { action = value; }
    }
    /// <summary>
    /// Equal only when both Vid and Action match; null gives false.
    /// </summary>
    public bool Equals(PassThroughOverride other) {
      if (other == null) {
        return false;
      }
      return Vid.Equals(other.Vid) && Action.Equals(other.Action);
    }
    /// <summary>
    /// BinaryWriter writes the ushort as two little-endian bytes, then the action as one byte. For
    /// example, Vid 100 (0x0064) is written as 64 00, followed by the action's byte value.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer) {
      writer.Write(Vid);
      writer.Write((byte) Action);
    }
    public PassThroughOverride Clone() {
      PassThroughOverride clone = new PassThroughOverride();
      clone.Vid = Vid;
      clone.Action = Action;
      return clone;
    }
    /// <summary>
    /// Two bytes for Vid plus one for Action gives 3, whatever the values are.
    /// </summary>
    public int GetByteLength() {
      int length = 0;
      length += 2;
      length += 1;
      return length;
    }
    /// <summary>
    /// Reads the same three bytes in the same order as Pack. The action byte is cast to the enum
    /// without checking that the value is named.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader) {
      Vid = reader.ReadUInt16();
      Action = (PassThroughAction) reader.ReadByte();
    }
    object ICloneable.Clone() {
      return Clone();
    }
  }
  /// <summary>
  /// Describes the Vid and Action fields of one per-VLAN override under the Orphan category.
  /// </summary>
  internal sealed class PassThroughOverrideDescriptor
    : StructureDescriptor<PassThroughOverride> {
    private sealed class VidFieldDescriptor : FieldDescriptor<UInt16> {
      public override string ShortName {
        get { return "Vid"; }
      }
      public override string LongName {
        get { return "Vid"; }
      }
      public override string Description {
        get { return "VLAN ID to override"; }
      }
      /// <summary>
      /// Reads the Vid from the parent after the same null and type checks as the other accessors.
      /// </summary>
      public override UInt16 GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is PassThroughOverride) {
          return ((PassThroughOverride) parent).Vid;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent, UInt16 value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is PassThroughOverride) {
          ((PassThroughOverride) parent).Vid = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    private sealed class ActionFieldDescriptor
      : FieldDescriptor<PassThroughAction> {
      public override string ShortName {
        get { return "Action"; }
      }
      public override string LongName {
        get { return "Action"; }
      }
      public override string Description {
        get { return "Action to override with"; }
      }
      /// <summary>
      /// Returns the override's PassThroughAction after the same null and type checks.
      /// </summary>
      public override PassThroughAction GetValue(object parent) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is PassThroughOverride) {
          return ((PassThroughOverride) parent).Action;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
      public override void SetValue(object parent, PassThroughAction value) {
        if (parent == null) {
          throw new ArgumentNullException("parent");
        }
        if (parent is PassThroughOverride) {
          ((PassThroughOverride) parent).Action = value;
          return;
        }
        throw new ArgumentException(
          "parent was not of correct type for this field");
      }
    }
    public override string ShortName {
      get { return "PassThroughOverride"; }
    }
    public override string LongName {
      get { return "Pass Through Override"; }
    }
    public override string Description {
      get { return "Single pass-through override (per VID)"; }
    }
    public override ICategory Category {
      get { return Categories.Orphan; }
    }
    public override ILengthFieldInfo LengthFieldInfo {
      get { return null; }
    }
    public override IEnumerable<IFieldDescriptor> GetFields() {
      yield return new VidFieldDescriptor();
      yield return new ActionFieldDescriptor();
    }
  }
  /// <summary>
  /// Holds a default action for tagged frames, another for non-tagged frames, and a counted list of
  /// per-VID overrides. It packs as a 4-byte header followed by the overrides.
  /// </summary>
  public sealed class PassThroughParams : PackableBase, ICustomType,
    ICloneable, IEquatable<PassThroughParams> {
    private PassThroughAction defaultTagged;
    private PassThroughAction defaultNonTagged;
    private BoundedList<PassThroughOverride> overrides;
    /// <summary>
    /// Both defaults start as DropHardware and the override list starts empty, using BoundedList's
    /// parameterless bounds.
    /// </summary>
    public PassThroughParams() {
      defaultTagged = PassThroughAction.DropHardware;
      defaultNonTagged = PassThroughAction.DropHardware;
      overrides = new BoundedList<PassThroughOverride>();
    }
    /// <summary>
    /// AddRange adds the given overrides to the list that the default constructor made, so that
    /// list's bounds apply to them.
    /// </summary>
    public PassThroughParams(PassThroughAction defaultTagged,
      PassThroughAction defaultNonTagged,
      IEnumerable<PassThroughOverride> overrides)
      : this() {
      DefaultTagged = defaultTagged;
      DefaultNonTagged = defaultNonTagged;
      Overrides.AddRange(overrides);
    }
    public PassThroughAction DefaultTagged {
      get { return defaultTagged; }
      set { defaultTagged = value; }
    }
    public PassThroughAction DefaultNonTagged {
      get { return defaultNonTagged; }
      set { defaultNonTagged = value; }
    }
    /// <summary>
    /// Derived from the list on each read rather than stored, so it always matches Overrides.Count
    /// after a cast to UInt16.
    /// </summary>
    public UInt16 OverridesCount {
      get { return (UInt16) Overrides.Count; }
    }
    public BoundedList<PassThroughOverride> Overrides {
      get { return overrides; }
      // Rejects null and any list whose entry bounds differ from the current list's; Clone and
      // callers must supply a list with matching bounds.
      set {
        if (value == null) {
          throw new ArgumentNullException();
        }
        if (value.MinimumEntries != overrides.MinimumEntries ||
            value.MaximumEntries != overrides.MaximumEntries) {
          throw new ArgumentException(
            "MinimumEntries and MaximumEntries must match current value");
        }
        overrides = value;
      }
    }
    /// <summary>
    /// Compares both defaults and then the override entries in order through EntriesEqual.
    /// </summary>
    public bool Equals(PassThroughParams other) {
      if (other == null) {
        return false;
      }
      return DefaultTagged.Equals(other.DefaultTagged) &&
             DefaultNonTagged.Equals(other.DefaultNonTagged) &&
             Overrides.EntriesEqual(other.Overrides);
    }
    /// <summary>
    /// Layout: the tagged default byte, the non-tagged default byte, a two-byte little-endian
    /// override count, then three bytes per override.
    /// </summary>
    public override void Pack(System.IO.BinaryWriter writer) {
      writer.Write((byte) DefaultTagged);
      writer.Write((byte) DefaultNonTagged);
      writer.Write(OverridesCount);
      for (int i = 0; i < Overrides.Count; ++i) {
        Overrides[i].Pack(writer);
      }
    }
    /// <summary>
    /// Copies both defaults and assigns a cloned list through the Overrides setter, so the bound
    /// check also runs for clones.
    /// </summary>
    public PassThroughParams Clone() {
      PassThroughParams clone = new PassThroughParams();
      clone.DefaultTagged = DefaultTagged;
      clone.DefaultNonTagged = DefaultNonTagged;
      clone.Overrides = Overrides.Clone();
      return clone;
    }
    /// <summary>
    /// Adds 1 + 1 + 2 for the header, then each override's own length. For example, two overrides
    /// give 4 + 3 + 3 = 10 bytes.
    /// </summary>
    public int GetByteLength() {
      int length = 0;
      length += 1;
      length += 1;
      length += 2;
      for (int i = 0; i < Overrides.Count; ++i) {
        length += Overrides[i].GetByteLength();
      }
      return length;
    }
    /// <summary>
    /// Reads the fields in the same order that Pack writes them and rebuilds the list from the
    /// count read. A count of zero leaves the list empty.
    /// </summary>
    public override void Unpack(System.IO.BinaryReader reader) {
      DefaultTagged = (PassThroughAction) reader.ReadByte();
      DefaultNonTagged = (PassThroughAction) reader.ReadByte();
      UInt16 overridesCount = reader.ReadUInt16();
      // Clears the existing list instead of replacing it, so its bounds stay the same and any old
      // entries are dropped before the new ones are added.
      Overrides.Clear();
      // Each pass builds a fresh PassThroughOverride, which reads its own three bytes and is then
      // added. The loop ends when the list holds as many entries as the count read.
      while (Overrides.Count < overridesCount) {
        PassThroughOverride element = new PassThroughOverride();
        element.Unpack(reader);
        Overrides.Add(element);
      }
    }
    object ICloneable.Clone() {
      return Clone();
    }
  }
}
}
