using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

using Utilities;

using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  /// <summary>
  /// Generated class for OAM PDU Organization Specific.
  /// </summary>
  public class OamPduOrganizationSpecific : OamPduBase, IEquatable<OamPduOrganizationSpecific>
  {
    /// <summary>
    /// Never null: starts as VendorExtendedOamUnknown and the setter rejects null.
    /// </summary>
    private VendorExtendedOamBase value;

    /// <summary>
    /// Create an OamPduOrganizationSpecific object.
    /// </summary>
    public OamPduOrganizationSpecific()
      : base()
    {
      // initialize per default values
      this.value = new VendorExtendedOamUnknown();
      // finish initialization
      base.Code = OamOpcode.OrganizationSpecific;
    }

    /// <summary>
    /// Create an OamPduOrganizationSpecific object.
    /// </summary>
    public OamPduOrganizationSpecific(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, VendorExtendedOamBase value)
      : this()
    {
      this.DA = dA;
      this.SA = sA;
      this.ProtocolType = protocolType;
      this.Subtype = subtype;
      this.Flags = flags;
      // Assigned last and through the property, so a null payload throws after the other fields
      // are already set.
      this.Value = value;
    }

    /// <summary>
    /// Value
    /// </summary>
    public VendorExtendedOamBase Value
    {
      get { return this.value; }
      set
      {
        // Assigning the payload object already held is a no-op and raises no event.
        if (object.ReferenceEquals(value, this.Value)) return;
        // validate properties
        if (value == null)
        {
          throw new ArgumentNullException();
        }
        // update backing field and notify
        this.value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
      }
    }

    /// <summary>
    /// Gets or sets the classifier for this class.
    /// </summary>
    public override OamOpcode Code
    {
      get { return base.Code; }
      set
      {
        // The opcode is fixed by the constructor; assigning OrganizationSpecific is accepted and
        // ignored, any other value throws.
        if (value != OamOpcode.OrganizationSpecific) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OrganizationSpecific"); ;
      }
    }

    /// <summary>
    /// Determines if two OamPduOrganizationSpecific objects are equal.
    /// </summary>
    public bool Equals(OamPduOrganizationSpecific other)
    {
      // validate input
      if (other == null)
      {
        return false;
      }

      // determine equality
      return (
        base.Equals(other) &&
        this.Value.Equals(other.Value)
      );
    }

    /// <summary>
    /// Determines if two OamPduOrganizationSpecific objects are equal.
    /// </summary>
    public override bool Equals(OamPduBase other)
    {
      return (
        (other != null) &&
        typeof(OamPduOrganizationSpecific).IsAssignableFrom(other.GetType()) &&
        Equals((OamPduOrganizationSpecific)other)
      );
    }

    /// <summary>
    /// Pack the class object into a BinaryWriter.
    /// </summary>
    /// <param name="writer">The writer to pack to.</param>
    public override void Pack(BinaryWriter writer)
    {
      // pack base class
      base.Pack(writer);

      // pack fields
      this.Value.Pack(writer);
    }

    /// <summary>
    /// Clone a copy of this OamPduOrganizationSpecific.
    /// </summary>
    /// <returns>The cloned copy.</returns>
    public OamPduOrganizationSpecific CloneSpecific()
    {
      OamPduOrganizationSpecific clone = new OamPduOrganizationSpecific();
      // Addresses are cloned rather than shared, so changing the copy's addresses leaves this
      // object's addresses unchanged.
      clone.DA = this.DA.Clone();
      clone.SA = this.SA.Clone();
      clone.ProtocolType = this.ProtocolType;
      clone.Subtype = this.Subtype;
      clone.Flags = this.Flags;
      // The payload is cloned through its own Clone, so the copy keeps the concrete payload type.
      clone.Value = (VendorExtendedOamBase) this.Value.Clone();
      return clone;
    }

    /// <summary>
    /// Get the number of bytes unique to OamPduOrganizationSpecific when packed.
    /// </summary>
    /// <returns>The byte length.</returns>
    protected override int GetSpecificByteLength()
    {
      int sum = 0;
      // The length contributed by this class is the payload's full packed length.
      sum = sum + (this.Value.GetByteLength());
      return sum;
    }

    /// <summary>
    /// Reads the class specific fields.
    /// </summary>
    /// <param name="reader">The BinaryReader to read from.</param>
    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      // read fields
      try
      {
        // The payload's concrete type is chosen by the static unpacker from what it reads.
        this.Value = VendorExtendedOamBase.StaticUnpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        // Prefixes the failure path with "Value" so the failing payload field can be located.
        throw new MessageUnpackException("Value", ex.FailurePath);
      }
    }
    /// <summary>
    /// Create a copy of this OamPduOrganizationSpecific.
    /// </summary>
    /// <returns>The cloned copy.</returns>
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }
}
