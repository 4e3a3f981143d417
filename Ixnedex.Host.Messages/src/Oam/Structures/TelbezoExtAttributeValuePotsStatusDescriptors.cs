using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// This class describes a TelbezoExtAttributeValuePotsStatus.
  /// </summary>
  internal class TelbezoExtAttributeValuePotsStatusDescriptor : StructureDescriptor<TelbezoExtAttributeValuePotsStatus>
  {
    #region ======================= // Constructors =======================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoExtAttributeValuePotsStatusDescriptor()
      : base("TelbezoExtAttributeValuePotsStatus", "TELBEZO Ext Attribute Value POTS Status", "", Categories.Misc, new TelbezoExtAttributeValuePotsStatusLengthFieldInfo())
    {

    }

    #endregion

    #region ======================= // Methods ======================

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]{
        new TelbezoExtAttributeValuePotsStatus_WidthFieldDescriptor(),
        new TelbezoExtAttributeValuePotsStatus_IadPortStatusFieldDescriptor(),
        new TelbezoExtAttributeValuePotsStatus_IadPortServiceStateFieldDescriptor(),
        new TelbezoExtAttributeValuePotsStatus_IadPortCodecModeFieldDescriptor(),
      };
    }

    /// <summary>
    /// Knows how to serialize, deserialize, and find a length field for TelbezoExtAttributeValuePotsStatus.
    /// </summary>
    private class TelbezoExtAttributeValuePotsStatusLengthFieldInfo : ILengthFieldInfo
    {
      #region ======================= // ILengthFieldInfo Members =======================

      /// <summary>
      /// Gets the number of bytes which the length field describes.
      /// </summary>
      public int Add
      {
        // Add is 0, so nothing beyond the width is added to the stated length.
        get { return 0; }
      }

      /// <summary>
      /// Gets an instance which describes the field in the structure being described.
      /// </summary>
      public IFieldDescriptor Field
      {
        get { return new TelbezoExtAttributeValuePotsStatus_WidthFieldDescriptor(); }

      }

      /// <summary>
      /// Gets options related to encoding the length field.
      /// </summary>
      public LengthFieldOptions Options
      {
        // SelfOmit fits the layout here, where the width byte is not counted in its own value.
        get { return LengthFieldOptions.SelfOmit; }
      }

      /// <summary>
      /// Gets a reference to the unparsed bytes after reading all known structured data.
      /// </summary>
      /// <param name="parent">The instance to get the bytes from.</param>
      /// <returns>The unparsed bytes of the instance.</returns>
      public IList<byte> GetUnparsedBytes(object parent)
      {
        return ((TelbezoExtAttributeValuePotsStatus)parent).GetUnparsedBytes();
      }

      #endregion;
    }

    #endregion
  }

  /// <summary>
  /// Describes the Width field of a TelbezoExtAttributeValuePotsStatus structure.
  /// </summary>
  internal class TelbezoExtAttributeValuePotsStatus_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValuePotsStatus>
  {
    #region ===================== // Constructors ====================

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TelbezoExtAttributeValuePotsStatus_WidthFieldDescriptor()
      : base("Width", "Width", "")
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
        // The width cannot be edited through this descriptor because it is normally worked out
        // from the fields and unparsed bytes.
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
    public override byte GetValue(TelbezoExtAttributeValuePotsStatus parent)
    {
      return (byte)parent.Width;
    }

    #endregion
  }
}
