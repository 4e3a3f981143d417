using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// This class describes a TelbezoManagementObjectLlid.
  /// </summary>
  internal class TelbezoManagementObjectLlidDescriptor : StructureDescriptor<TelbezoManagementObjectLlid>
  {
    #region ======================= // Constructors =======================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoManagementObjectLlidDescriptor()
      : base("TelbezoManagementObjectLlid", "TELBEZO Management Object LLID", "", Categories.Misc, null)
    {

    }

    #endregion

    #region ======================= // Methods ======================

    /// <summary>
    /// Only Llid is listed here; the fields common to all management objects are described
    /// elsewhere.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]{
        new TelbezoManagementObjectLlid_LlidFieldDescriptor(),
      };
    }

    #endregion
  }

  /// <summary>
  /// Describes the Llid field of a TelbezoManagementObjectLlid structure.
  /// </summary>
  internal class TelbezoManagementObjectLlid_LlidFieldDescriptor : FieldDescriptor<uint, TelbezoManagementObjectLlid>
  {
    #region ===================== // Constructors ====================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoManagementObjectLlid_LlidFieldDescriptor()
      : base("Llid", "LLID", "")
    {
    }

    #endregion // Constructors

    #region ======================= // Methods ======================

    /// <summary>
    /// Gets the current value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure to assess.</param>
    /// <returns></returns>
    public override uint GetValue(TelbezoManagementObjectLlid parent)
    {
      return (uint)parent.Llid;
    }

    /// <summary>
    /// Sets the value of this field in the passed structure.
    /// </summary>
    /// <param name="parent">A reference to the structure whose field to set.</param>
    /// <param name="value">The value to use when setting the field.</param>
    public override void SetValue(TelbezoManagementObjectLlid parent, uint value)
    {
      parent.Llid = (uint)value;
    }

    /// <summary>
    /// Gets whether a certain structure has a value for this field.
    /// </summary>
    /// <param name="parent">A reference to the structure to assess.</param>
    /// <returns>False if the field of the structure should be omitted.  True otherwise.</returns>
    public override bool GetHasValue(TelbezoManagementObjectLlid parent)
    {
      // This lets a display leave out the LLID when the object does not carry it.
      return (bool)parent.HasLlid;
    }

    #endregion
  }
}
