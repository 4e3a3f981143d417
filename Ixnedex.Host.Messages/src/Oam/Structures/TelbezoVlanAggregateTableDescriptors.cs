using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// This class describes a TelbezoVlanAggregateTable.
  /// </summary>
  internal class TelbezoVlanAggregateTableDescriptor : StructureDescriptor<TelbezoVlanAggregateTable>
  {
    #region ======================= // Constructors =======================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoVlanAggregateTableDescriptor()
      : base("TelbezoVlanAggregateTable", "TELBEZO VLAN Aggregate Table", "", Categories.Misc, null)
    {

    }

    #endregion

    #region ======================= // Methods ======================

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // The order here follows the wire layout, with the count field ahead of the S-VLAN and the
      // list.
      return new IFieldDescriptor[]{
        new TelbezoVlanAggregateTable_VlansCountFieldDescriptor(),
        new TelbezoVlanAggregateTable_SVlanFieldDescriptor(),
        new TelbezoVlanAggregateTable_VlansFieldDescriptor(),
      };
    }

    #endregion
  }

  /// <summary>
  /// Describes the VlansCount field of a TelbezoVlanAggregateTable structure.
  /// </summary>
  internal class TelbezoVlanAggregateTable_VlansCountFieldDescriptor : FieldDescriptor<ushort, TelbezoVlanAggregateTable>
  {
    #region ===================== // Constructors ====================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoVlanAggregateTable_VlansCountFieldDescriptor()
      : base("VlansCount", "VLANs Count", "")
    {
    }

    #endregion // Constructors

    #region ==================== // Properties ====================

    /// <summary>
    /// Indicates if the field descriptor has the ability to set the field.
    /// </summary>
    public override bool CanSetValue
    {
      get
      {
        // The count cannot be edited because it always comes from the size of the Vlans list.
        return false;
      }
    }

    #endregion

    #region ======================= // Methods ======================

    /// <summary>
    /// Gets the current value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure to assess.</param>
    /// <returns></returns>
    public override ushort GetValue(TelbezoVlanAggregateTable parent)
    {
      return (ushort)parent.VlansCount;
    }

    #endregion
  }

  /// <summary>
  /// Describes the SVlan field of a TelbezoVlanAggregateTable structure.
  /// </summary>
  internal class TelbezoVlanAggregateTable_SVlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanAggregateTable>
  {
    #region ===================== // Constructors ====================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoVlanAggregateTable_SVlanFieldDescriptor()
      : base("SVlan", "S-VLAN", "")
    {
    }

    #endregion // Constructors

    #region ======================= // Methods ======================

    /// <summary>
    /// Gets the current value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure to assess.</param>
    /// <returns></returns>
    public override TelbezoVlanElement GetValue(TelbezoVlanAggregateTable parent)
    {
      return (TelbezoVlanElement)parent.SVlan;
    }

    /// <summary>
    /// Sets the value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure whose field to set.</param>
    /// <param name="value">The value to use when setting the field.</param>
    public override void SetValue(TelbezoVlanAggregateTable parent, TelbezoVlanElement value)
    {
      parent.SVlan = (TelbezoVlanElement)value;
    }

    #endregion
  }

  /// <summary>
  /// Describes the Vlans field of a TelbezoVlanAggregateTable structure.
  /// </summary>
  internal class TelbezoVlanAggregateTable_VlansFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVlanElement>, TelbezoVlanAggregateTable>
  {
    #region ===================== // Constructors ====================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoVlanAggregateTable_VlansFieldDescriptor()
      : base("Vlans", "VLANs", "")
    {
    }

    #endregion // Constructors

    #region ======================= // Methods ======================
    public override IListFieldInfo GetListInfo()
    {
      // The count field descriptor is passed here so the list is tied to the field that states its
      // length.
      return new ListFieldInfo<TelbezoVlanElement>(
        null,
        null,
        new TelbezoVlanAggregateTable_VlansCountFieldDescriptor(),
        null);
    }

    /// <summary>
    /// Gets the current value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure to assess.</param>
    /// <returns></returns>
    public override BoundedList<TelbezoVlanElement> GetValue(TelbezoVlanAggregateTable parent)
    {
      return (BoundedList<TelbezoVlanElement>)parent.Vlans;
    }

    /// <summary>
    /// Sets the value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure whose field to set.</param>
    /// <param name="value">The value to use when setting the field.</param>
    public override void SetValue(TelbezoVlanAggregateTable parent, BoundedList<TelbezoVlanElement> value)
    {
      parent.Vlans = (BoundedList<TelbezoVlanElement>)value;
    }

    #endregion
  }
}
