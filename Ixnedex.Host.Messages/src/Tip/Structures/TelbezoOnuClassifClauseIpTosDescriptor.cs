using System.Linq;
using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>One clause of an ONU classification rule with classified field ipTos</summary>
  /// <remarks>
  /// Generated TelbezoOnuClassifClauseIpTosDescriptor for field Ip Tos, base class TelbezoOnuClassifClauseBase, 
  /// Telbezo ONU Classification 6 bytes
  /// </remarks>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1630:DocumentationTextMustContainWhitespace", 
    Justification = "Documentation derived from TR-069")]
  internal class TelbezoOnuClassifClauseIpTosDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpTos>
  {
    /// <summary>
    /// The description text comes from the descriptor, while the packed-size sum in
    /// GetSpecificByteLength is what fixes the actual width on the wire.
    /// </summary>
    public TelbezoOnuClassifClauseIpTosDescriptor():
      base(
      "TelbezoOnuClassifClauseIpTos",
      "Telbezo ONU Classif Clause Ip Tos",
      "TELBEZO ONU Classification 6 bytes",
      Categories.Telbezo,
      null)
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
      // Reserved
      new TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor(),
      // Val
      new TelbezoOnuClassifClauseIpTos_ValFieldDescriptor(),
      // Op
      new TelbezoOnuClassifClauseIpTos_OpFieldDescriptor()
      };
    }
  }

  /// <summary>Reserved bytes (set to 0)</summary>
  /// <remarks>Generated descriptor for Reserved</remarks>
  internal class TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor: FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpTos>
  {
    /// <summary>Reserved bytes (set to 0)</summary>
    public TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor(): base(
      "Reserved",
      "Reserved",
      "Reserved bytes (set to 0)"
      ){ }

    /// <summary>Gets the field options</summary>
    public override Ixnedex.Host.MessageFramework.FieldOptions Options
    {
      get
      {
        // Read-only because reserved bytes are not meant to be edited through field metadata.
        return FieldOptions.ReadOnly;
      }
    }

    /// <summary>Gets the list metadata for the field</summary>
    public override IListFieldInfo GetListInfo()
    {
      // These 5..5 bounds must match the list built in the clause constructor, or the Reserved
      // setter rejects the value.
      return new ListFieldInfo<byte>(5, 5, null, null);
    }

    /// <summary>Gets the value for the field</summary>
    public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpTos parent)
    {
      return parent.Reserved;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpTos parent, BoundedList<byte> value)
    {
      // The clause's Reserved setter throws if the bounds differ or the value is null.
      parent.Reserved = value;
    }
  }

  /// <summary>The value to match</summary>
  /// <remarks>Generated descriptor for Val</remarks>
  internal class TelbezoOnuClassifClauseIpTos_ValFieldDescriptor: FieldDescriptor<byte, TelbezoOnuClassifClauseIpTos>
  {
    /// <summary>The value to match</summary>
    public TelbezoOnuClassifClauseIpTos_ValFieldDescriptor(): base(
      "Val",
      "Val",
      "The value to match"
      ){ }

    /// <summary>Gets the value for the field</summary>
    public override byte GetValue(TelbezoOnuClassifClauseIpTos parent)
    {
      return parent.Val;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpTos parent, byte value)
    {
      // The property skips the change event when the value is unchanged.
      parent.Val = value;
    }
  }

  /// <summary>The operation to perform if matched</summary>
  /// <remarks>Generated descriptor for Op</remarks>
  internal class TelbezoOnuClassifClauseIpTos_OpFieldDescriptor: FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpTos>
  {
    /// <summary>The operation to perform if matched</summary>
    public TelbezoOnuClassifClauseIpTos_OpFieldDescriptor(): base(
      "Op",
      "Op",
      "The operation to perform if matched"
      ){ }

    /// <summary>Gets the value for the field</summary>
    public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpTos parent)
    {
      return parent.Op;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpTos parent, TelbezoOnuClassifOperator value)
    {
      // Any byte-sized operator value is accepted here, with no range check.
      parent.Op = value;
    }
  }
}
