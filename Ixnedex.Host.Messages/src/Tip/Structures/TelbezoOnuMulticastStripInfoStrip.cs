using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  /// <summary>Mulitcast control ONU ingress VLAN action</summary>
  /// <remarks>
  /// Generated TelbezoOnuMulticastStripInfoStripBase class for Categories.Telbezo
  /// HandWritten: No
  /// Code Modified:
  ///  6/26/13 Made derived from new base class to enforce read only and default constructor
  /// </remarks>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText")]
  public class TelbezoOnuMulticastStripInfoStrip: TelbezoOnuMulticastStripInfo, 
    IEquatable<TelbezoOnuMulticastStripInfoStrip>
  {

    /// <summary>Constructor for TelbezoOnuMulticastStripInfoStrip</summary>
    public TelbezoOnuMulticastStripInfoStrip()
    {
      // Written to the base directly because this class's own StripMode setter stores nothing and
      // only rejects other values.
      base.StripMode = TelbezoOnuMulticastStripMode.StripVlanTag;
    }
    /// <summary>Strip mode</summary>
    public override TelbezoOnuMulticastStripMode StripMode
    {
      get
      {
        return base.StripMode;
      }

      set
      {
        // The setter never stores a value, so StripVlanTag is accepted as a no-op and anything
        // else throws; the mode is fixed for this type.
        if (value != TelbezoOnuMulticastStripMode.StripVlanTag)
        {
          throw new MessageFrameworkOperationException(
            "Classifier value cannot be changed from StripVlanTag");
        }
      }
    }

    #region Equals
    /// <summary>Determines if an object is equal</summary>
    /// <param name="other">Other TelbezoOnuMulticastStripInfoStrip</param>
    /// <returns>True if equal</returns>
    public bool Equals(TelbezoOnuMulticastStripInfoStrip other)
    {
      if (other == null)
      {
        return false;
      }

      // Equality rests on the base comparison alone, since this type adds no fields of its own.
      return base.Equals(other);
    }

    /// <summary>Determines if an object is equal</summary>
    /// <param name="other">Other object</param>
    /// <returns>True if equal, false if not</returns>
    public override bool Equals(TelbezoOnuMulticastStripInfo other)
    {
      // IsAssignableFrom admits subclasses of this type too, so a derived strip object can compare
      // equal to this one.
      return (other != null) && typeof(TelbezoOnuMulticastStripInfoStrip).IsAssignableFrom(other.GetType()) &&
        Equals((TelbezoOnuMulticastStripInfoStrip)other);
    }
    #endregion

    #region Packing
    /// <summary>Packs the message into the writer</summary>
    /// <param name="writer">Specified writer</param>
    /// <remarks>
    /// Generated packing code for Categories.Telbezo
    /// Calls the base class pack as the base class does not get packed otherwise
    /// </remarks>
    public override void Pack(BinaryWriter  writer)
    {
      // Call base class to pack its members into the buffer.
      base.Pack(writer);     
    }
    #endregion

    #region Clone

    /// <summary>Specific clone method</summary>
    /// <returns>cloned object</returns>
    public TelbezoOnuMulticastStripInfoStrip CloneSpecific()
    {
      // No fields are copied because the only state is the fixed strip mode that the constructor
      // sets.
      TelbezoOnuMulticastStripInfoStrip retVal = new TelbezoOnuMulticastStripInfoStrip();

      return retVal;
    }
    #endregion

    #region Helper Methods
    /// <summary>Gets the message length</summary>
    /// <returns>Length in bytes</returns>
    protected override int GetSpecificByteLength()
    {
      // Zero because this type adds no bytes beyond what the base packs.
      int retVal = 0;
      return retVal;
    }

    /// <summary>Unpacks the specific values for a Unpack call</summary>
    /// <param name="reader">The reader</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      // Nothing to unpack
    }
    #endregion

    #region ICloneable Members
    /// <summary>Clone method for ICloneable</summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
      return CloneSpecific();
    }
    #endregion
  }
}
