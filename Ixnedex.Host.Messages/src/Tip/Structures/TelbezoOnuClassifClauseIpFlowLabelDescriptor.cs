using System.Linq;
using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>One clause of an ONU classification rule with classified field ipFlowLabel</summary>
  /// <remarks>
  /// Generated TelbezoOnuClassifClauseIpFlowLabelDescriptor for field Ip Flow Label, 
  /// base class TelbezoOnuClassifClauseBase, 
  /// Telbezo ONU Classification 16 bytes
  /// </remarks>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1630:DocumentationTextMustContainWhitespace", 
    Justification = "Documentation derived from TR-069")]
  internal class TelbezoOnuClassifClauseIpFlowLabelDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpFlowLabel>
  {
    /// <summary>
    /// The description text comes from the descriptor, while GetSpecificByteLength is what fixes
    /// the size actually packed.
    /// </summary>
    public TelbezoOnuClassifClauseIpFlowLabelDescriptor():
      base(
      "TelbezoOnuClassifClauseIpFlowLabel",
      "Telbezo ONU Classif Clause Ip Flow Label",
      "TELBEZO ONU Classification 16 bytes",
      Categories.Telbezo,
      null)
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[] {
      // Reserved
      new TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor(),
      // Val
      new TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor(),
      // Op
      new TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor()
      };
    }
  }

  /// <summary>Reserved bytes (set to 0)</summary>
  /// <remarks>Generated descriptor for Reserved</remarks>
  internal class TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor: FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpFlowLabel>
  {
    /// <summary>Reserved bytes (set to 0)</summary>
    public TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor(): base(
      "Reserved",
      "Reserved",
      "Reserved bytes (set to 0)"
      ){ }

    /// <summary>Gets the field options</summary>
    public override Ixnedex.Host.MessageFramework.FieldOptions Options
    {
      get
      {
        // Reserved bytes are exposed read-only through metadata.
        return FieldOptions.ReadOnly;
      }
    }

    /// <summary>Gets the list metadata for the field</summary>
    public override IListFieldInfo GetListInfo()
    {
      // These 12..12 bounds must match the clause constructor, or the Reserved setter throws.
      return new ListFieldInfo<byte>(12, 12, null, null);
    }

    /// <summary>Gets the value for the field</summary>
    public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
    {
      return parent.Reserved;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, BoundedList<byte> value)
    {
      // The clause setter throws on null or on mismatched bounds.
      parent.Reserved = value;
    }
  }

  /// <summary>The value to match</summary>
  /// <remarks>Generated descriptor for Val</remarks>
  internal class TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor: FieldDescriptor<uint, TelbezoOnuClassifClauseIpFlowLabel>
  {
    /// <summary>The value to match</summary>
    public TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor(): base(
      "Val",
      "Val",
      "The value to match"
      ){ }

    /// <summary>Gets the value for the field</summary>
    public override uint GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
    {
      return parent.Val;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, uint value)
    {
      // Any uint is accepted, with no range check on the value.
      parent.Val = value;
    }
  }

  /// <summary>The operation to perform if matched</summary>
  /// <remarks>Generated descriptor for Op</remarks>
  internal class TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor: FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpFlowLabel>
  {
    /// <summary>The operation to perform if matched</summary>
    public TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor(): base(
      "Op",
      "Op",
      "The operation to perform if matched"
      ){ }

    /// <summary>Gets the value for the field</summary>
    public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
    {
      return parent.Op;
    }

    /// <summary>Sets the value for the field</summary>
    public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, TelbezoOnuClassifOperator value)
    {
      parent.Op = value;
    }
  }
}
