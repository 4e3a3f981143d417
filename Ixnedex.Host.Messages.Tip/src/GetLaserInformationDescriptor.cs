/*
 * Describes one request/response message pair to the message framework and exposes its data as
 * field descriptors. Each descriptor reads or writes one property on a GetLaserInformationRequest
 * or GetLaserInformationResponse object, after checking the object's type. The framework gets
 * these descriptors through GetAllFields, GetIDFields, GetRequestFields and GetResponseFields, and
 * every call builds new descriptor instances. Only the Target descriptor accepts both a request
 * and a response; every other descriptor accepts only a response. Null input throws
 * ArgumentNullException and any other type throws ArgumentException. None of the nested classes
 * declares a field of its own, so no state is shared between descriptors or between calls.
 */
#region Using

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
  #region GetLaserInformationDescriptor

  /// <summary>
  /// Every member is an override of MessageDescriptor that returns a constant or a freshly built
  /// array, so the class holds no state and two instances behave identically.
  /// </summary>
  internal sealed class GetLaserInformationDescriptor : MessageDescriptor
  {
    #region Internal Methods

    #region Properties

    /// <summary>
    /// The type returned here and the one in ResponseType are the same two types that
    /// TargetIDFieldDescriptor tests against; changing either one here without changing those
    /// checks would make the descriptors reject the new objects with ArgumentException.
    /// </summary>
    public override Type RequestType
    {
      get { return typeof(GetLaserInformationRequest); }
    }

    /// <summary>
    /// Every nested descriptor except Target tests the parent against this type alone, so a
    /// response object is the only one that can be read or written through them.
    /// </summary>
    public override Type ResponseType
    {
      get { return typeof(GetLaserInformationResponse); }
    }

    /// <summary>
    /// Returned as a literal, so the value is fixed at compile time and identical on every call and
    /// every instance; nothing in this class derives it from the names or types.
    /// </summary>
    public override ushort MessageID
    {
      get { return 0x0210; }
    }

    /// <summary>
    /// ShortName is the unspaced form and LongName the spaced display form; most descriptors below
    /// split the short name before each capital letter and leave digits attached to the preceding
    /// word, for example "LinkLenSingleMode100M" becomes "Link Len Single Mode100 M".
    /// </summary>
    public override string ShortName
    {
      get { return "GetLaserInformation"; }
    }

    public override string LongName
    {
      get { return "Get Laser Information"; }
    }

    /// <summary>
    /// Free text for display only; no code here parses it.
    /// </summary>
    public override string Description
    {
      get { return "Get information about a laser attached to an OLT for optical monitoring."; }
    }

    /// <summary>
    /// The category comes from Categories.OltLowLevel rather than being built here, so every
    /// instance reports whatever that member returns.
    /// </summary>
    public override ICategory Category
    {
      get { return Categories.OltLowLevel; }
    }

    /// <summary>
    /// No request converters are supplied; a new zero-length array is returned on each call, so
    /// callers can enumerate the result without a null check and get no items.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get { return new IMessageConverter[] { }; }
    }

    /// <summary>
    /// Same as RequestConverters: responses get no converters, and the result is an empty array
    /// rather than null.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new IMessageConverter[] { }; }
    }

    /// <summary>
    /// Holds 33 descriptors: Target followed by 32 response-only fields, each nested descriptor
    /// class appearing exactly once. The content and order match GetResponseFields entry for entry,
    /// so a new response field has to be added to both lists in the same position to keep them
    /// identical.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
       new TargetIDFieldDescriptor(),
       new TransceiverTypeResponseFieldDescriptor(),
       new ExtTransceiverTypeResponseFieldDescriptor(),
       new ConnectorTypeResponseFieldDescriptor(),
       new CompatibilityResponseFieldDescriptor(),
       new EncodingResponseFieldDescriptor(),
       new NominalSignallingRateResponseFieldDescriptor(),
       new RateIdentifierResponseFieldDescriptor(),
       new LinkLenSingleModeKMResponseFieldDescriptor(),
       new LinkLenSingleMode100MResponseFieldDescriptor(),
       new LinkLenOM2ResponseFieldDescriptor(),
       new LinkLenOM1ResponseFieldDescriptor(),
       new LinkLenCopperResponseFieldDescriptor(),
       new LinkLenOM3ResponseFieldDescriptor(),
       new VendorNameResponseFieldDescriptor(),
       new Reserved1ResponseFieldDescriptor(),
       new VendorOuiResponseFieldDescriptor(),
       new VendorPartNumberResponseFieldDescriptor(),
       new VendorRevisionResponseFieldDescriptor(),
       new WavelengthResponseFieldDescriptor(),
       new Reserved2ResponseFieldDescriptor(),
       new CheckCodeBaseIDResponseFieldDescriptor(),
       new OptionsResponseFieldDescriptor(),
       new UpperBitRateMarginResponseFieldDescriptor(),
       new LowerBitRateMarginResponseFieldDescriptor(),
       new VendorSerialNumberResponseFieldDescriptor(),
       new VendorDateCodeResponseFieldDescriptor(),
       new DiagMonitoringTypeResponseFieldDescriptor(),
       new EnhancedOptionsResponseFieldDescriptor(),
       new Sff8472ComplianceResponseFieldDescriptor(),
       new CheckCodeExtIDResponseFieldDescriptor(),
       new VendorSpecificResponseFieldDescriptor(),
       new ReservedSff8079ResponseFieldDescriptor(),
      };
    }

    /// <summary>
    /// Target is the only identifying field; the same single descriptor is also the whole request
    /// field list, so the value that identifies a message is also the only described input.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] {
       new TargetIDFieldDescriptor(),
      };
    }

    /// <summary>
    /// The request carries no described data other than Target; TargetIDFieldDescriptor is the only
    /// descriptor whose type checks accept a GetLaserInformationRequest, so this list matches what
    /// can be read from a request.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
       new TargetIDFieldDescriptor(),
      };
    }

    /// <summary>
    /// Starts with Target, because the response also carries a Target property, then lists the 32
    /// response-only fields in the same order as GetAllFields; any descriptor listed here must
    /// accept a GetLaserInformationResponse, which all 33 do.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
       new TargetIDFieldDescriptor(),
       new TransceiverTypeResponseFieldDescriptor(),
       new ExtTransceiverTypeResponseFieldDescriptor(),
       new ConnectorTypeResponseFieldDescriptor(),
       new CompatibilityResponseFieldDescriptor(),
       new EncodingResponseFieldDescriptor(),
       new NominalSignallingRateResponseFieldDescriptor(),
       new RateIdentifierResponseFieldDescriptor(),
       new LinkLenSingleModeKMResponseFieldDescriptor(),
       new LinkLenSingleMode100MResponseFieldDescriptor(),
       new LinkLenOM2ResponseFieldDescriptor(),
       new LinkLenOM1ResponseFieldDescriptor(),
       new LinkLenCopperResponseFieldDescriptor(),
       new LinkLenOM3ResponseFieldDescriptor(),
       new VendorNameResponseFieldDescriptor(),
       new Reserved1ResponseFieldDescriptor(),
       new VendorOuiResponseFieldDescriptor(),
       new VendorPartNumberResponseFieldDescriptor(),
       new VendorRevisionResponseFieldDescriptor(),
       new WavelengthResponseFieldDescriptor(),
       new Reserved2ResponseFieldDescriptor(),
       new CheckCodeBaseIDResponseFieldDescriptor(),
       new OptionsResponseFieldDescriptor(),
       new UpperBitRateMarginResponseFieldDescriptor(),
       new LowerBitRateMarginResponseFieldDescriptor(),
       new VendorSerialNumberResponseFieldDescriptor(),
       new VendorDateCodeResponseFieldDescriptor(),
       new DiagMonitoringTypeResponseFieldDescriptor(),
       new EnhancedOptionsResponseFieldDescriptor(),
       new Sff8472ComplianceResponseFieldDescriptor(),
       new CheckCodeExtIDResponseFieldDescriptor(),
       new VendorSpecificResponseFieldDescriptor(),
       new ReservedSff8079ResponseFieldDescriptor(),
      };
    }

    #endregion Properties

    #endregion Internal Methods

    #region Field Descriptors

    /// <summary>
    /// The only descriptor that works on both message types: it dispatches on the parent's runtime
    /// type and reaches the Target property of whichever one it gets.
    /// </summary>
    private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Target"; }
      }

      public override string LongName
      {
        get { return "Target"; }
      }

      public override string Description
      {
        get { return "Target OLT EPON port"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      /// <summary>
      /// Checks in three steps: null throws ArgumentNullException, a request or a response returns
      /// that object's Target, and anything else throws ArgumentException. IsAssignableFrom is used
      /// instead of an exact type comparison, so an instance of a class derived from either type
      /// also passes.
      /// </summary>
      public override TaggedLabelBase GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationRequest).IsAssignableFrom(parent.GetType())))
        {
          // The cast cannot fail here because the IsAssignableFrom check just above proved that
          // the parent's runtime type is, or derives from, the request type.
          return ((GetLaserInformationRequest)parent).Target;
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          // Reached only when the parent is not a request, so a response object takes this branch
          // and returns its own Target.
          return ((GetLaserInformationResponse)parent).Target;
        }
        else
        {
          // For example, passing a plain string or any unrelated object ends here; the message
          // names no parameter, unlike the null case above.
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      /// <summary>
      /// Uses the same type dispatch as GetValue, so it accepts exactly the same parents. The value
      /// argument is handed to the property without any check in this method, so a null label
      /// reaches the Target setter unchanged.
      /// </summary>
      public override void SetValue(object parent, TaggedLabelBase value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationRequest).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationRequest)parent).Target = value;
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Target = value;
        }
        else
        {
          // Thrown for any parent that is neither message type, so an object of the wrong type is
          // never partly written.
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// The first of the response-only descriptors: like every class after it, it tests only against
    /// GetLaserInformationResponse, so passing a GetLaserInformationRequest throws
    /// ArgumentException rather than returning a default value.
    /// </summary>
    private class TransceiverTypeResponseFieldDescriptor : FieldDescriptor<LaserInfoTransceiverType>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "TransceiverType"; }
      }

      public override string LongName
      {
        get { return "Transceiver Type"; }
      }

      public override string Description
      {
        get { return "Type of transceiver"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      /// <summary>
      /// Returns the response's TransceiverType property as is; this method performs no conversion
      /// or range check on it.
      /// </summary>
      public override LaserInfoTransceiverType GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).TransceiverType;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      /// <summary>
      /// Writes the given value straight into the response; a request parent falls through to the
      /// ArgumentException branch.
      /// </summary>
      public override void SetValue(object parent, LaserInfoTransceiverType value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).TransceiverType = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Reads and writes the extended transceiver identifier as a LaserInfoExtTransceiverType, kept
    /// separate from the basic TransceiverType field above.
    /// </summary>
    private class ExtTransceiverTypeResponseFieldDescriptor : FieldDescriptor<LaserInfoExtTransceiverType>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "ExtTransceiverType"; }
      }

      public override string LongName
      {
        get { return "Ext Transceiver Type"; }
      }

      public override string Description
      {
        get { return "Extended identifier of type of transceiver"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      /// <summary>
      /// Same null, response and wrong-type handling as the other response-only getters; only the
      /// property read differs.
      /// </summary>
      public override LaserInfoExtTransceiverType GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).ExtTransceiverType;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoExtTransceiverType value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).ExtTransceiverType = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the ConnectorType property of a response; the value is typed as LaserInfoConnector, not
    /// as a raw byte.
    /// </summary>
    private class ConnectorTypeResponseFieldDescriptor : FieldDescriptor<LaserInfoConnector>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "ConnectorType"; }
      }

      public override string LongName
      {
        get { return "Connector Type"; }
      }

      public override string Description
      {
        get { return "Code for connector type"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      /// <summary>
      /// Returns the ConnectorType of a response; a request or any other object throws
      /// ArgumentException.
      /// </summary>
      public override LaserInfoConnector GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).ConnectorType;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoConnector value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).ConnectorType = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the Compatibility property, typed as LaserInfoCompatibility; the description string
    /// covers both electronic and optical compatibility in the one field.
    /// </summary>
    private class CompatibilityResponseFieldDescriptor : FieldDescriptor<LaserInfoCompatibility>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Compatibility"; }
      }

      public override string LongName
      {
        get { return "Compatibility"; }
      }

      public override string Description
      {
        get { return "Code for electronic compatibility or optical compatibility"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoCompatibility GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Compatibility;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoCompatibility value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Compatibility = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the serial encoding code, typed as LaserInfoSerialEncoding; nothing in this descriptor
    /// converts between that type and a byte.
    /// </summary>
    private class EncodingResponseFieldDescriptor : FieldDescriptor<LaserInfoSerialEncoding>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Encoding"; }
      }

      public override string LongName
      {
        get { return "Encoding"; }
      }

      public override string Description
      {
        get { return "Code for high speed serial encoding algorithm"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoSerialEncoding GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Encoding;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoSerialEncoding value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Encoding = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Holds the nominal signalling rate as a raw Byte; the unit of 100 MBd appears only in the
    /// description, and no scaling happens here. For example, a stored value of 12 means 1200 MBd,
    /// and the largest value, 255, means 25.5 GBd.
    /// </summary>
    private class NominalSignallingRateResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "NominalSignallingRate"; }
      }

      public override string LongName
      {
        get { return "Nominal Signalling Rate"; }
      }

      public override string Description
      {
        get { return "Nominal signalling rate, units of 100MBd"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      /// <summary>
      /// Returns the unscaled byte, so any caller that shows a rate must multiply by 100 MBd
      /// itself.
      /// </summary>
      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).NominalSignallingRate;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).NominalSignallingRate = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the rate select capability, typed as LaserInfoRateIdentifier; this field sits after
    /// NominalSignallingRate in both field lists.
    /// </summary>
    private class RateIdentifierResponseFieldDescriptor : FieldDescriptor<LaserInfoRateIdentifier>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "RateIdentifier"; }
      }

      public override string LongName
      {
        get { return "Rate Identifier"; }
      }

      public override string Description
      {
        get { return "Type of rate select functionality"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoRateIdentifier GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).RateIdentifier;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoRateIdentifier value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).RateIdentifier = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// The first of six link length fields, each a raw Byte whose unit is stated only in its
    /// description. This one counts kilometres, so the range is 0 to 255 km and a value of 10 means
    /// 10 km.
    /// </summary>
    private class LinkLenSingleModeKMResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenSingleModeKM"; }
      }

      public override string LongName
      {
        get { return "Link Len Single Mode K M"; }
      }

      public override string Description
      {
        get { return "Link length supported for single mode fiber, units of km"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenSingleModeKM;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenSingleModeKM = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Counts in units of 100 m, so a value of 20 means 2 km and the maximum of 255 means 25.5 km;
    /// the km field above and this one describe the same fibre type at different resolutions.
    /// </summary>
    private class LinkLenSingleMode100MResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenSingleMode100M"; }
      }

      public override string LongName
      {
        get { return "Link Len Single Mode100 M"; }
      }

      public override string Description
      {
        // The unit lives only in this string; GetValue and SetValue move the byte without
        // multiplying it.
        get { return "Link length supported for single mode fiber, units of 100m"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenSingleMode100M;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenSingleMode100M = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Counts in units of 10 m, so a value of 30 means 300 m and 255 means 2550 m.
    /// </summary>
    private class LinkLenOM2ResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenOM2"; }
      }

      public override string LongName
      {
        get { return "Link Len O M2"; }
      }

      public override string Description
      {
        // Same 10 m unit as the OM1 and OM3 fields; only the fibre type differs.
        get { return "Link length supported for 50um OM2 fiber, units of 10m"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenOM2;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenOM2 = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Also counts in units of 10 m: a stored 8 means 80 m.
    /// </summary>
    private class LinkLenOM1ResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenOM1"; }
      }

      public override string LongName
      {
        get { return "Link Len O M1"; }
      }

      public override string Description
      {
        get { return "Link length supported for 62.5um OM1 fiber, units of 10m"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenOM1;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenOM1 = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Counts whole metres, unlike the fibre fields, so the range is 0 to 255 m and a value of 5
    /// means 5 m.
    /// </summary>
    private class LinkLenCopperResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenCopper"; }
      }

      public override string LongName
      {
        get { return "Link Len Copper"; }
      }

      public override string Description
      {
        get { return "Link length supported for copper, units of meters"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenCopper;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenCopper = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Counts in units of 10 m like OM1 and OM2, but in both field lists it comes after
    /// LinkLenCopper, not next to them.
    /// </summary>
    private class LinkLenOM3ResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LinkLenOM3"; }
      }

      public override string LongName
      {
        get { return "Link Len O M3"; }
      }

      public override string Description
      {
        get { return "Link length supported for 50um OM3 fiber, units of 10m"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LinkLenOM3;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LinkLenOM3 = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Holds the vendor name as a BoundedList of raw bytes; the description calls them ASCII, but
    /// nothing here converts bytes to text, so any decoding is left to the caller.
    /// </summary>
    private class VendorNameResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorName"; }
      }

      public override string LongName
      {
        get { return "Vendor Name"; }
      }

      public override string Description
      {
        get { return "SFP vendor name (ASCII)"; }
      }

      #endregion Properties

      #region List Methods

      /// <summary>
      /// Reports the list size by passing 16 for both arguments of ListFieldInfo&lt;Byte&gt;; a new
      /// info object is built on every call.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<Byte>(16, 16);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          // Returns the response's list property; this method does not check how many bytes the
          // list holds against the 16 given in GetListInfo.
          return ((GetLaserInformationResponse)parent).VendorName;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorName = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps a single unallocated byte; the value is stored and returned like any other field, with
    /// no forced value of its own.
    /// </summary>
    private class Reserved1ResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Reserved1"; }
      }

      public override string LongName
      {
        get { return "Reserved1"; }
      }

      public override string Description
      {
        get { return "Unallocated"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Reserved1;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Reserved1 = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the vendor identifier as an Oui value instead of a byte list, so it has no GetListInfo
    /// override, unlike the text fields around it.
    /// </summary>
    private class VendorOuiResponseFieldDescriptor : FieldDescriptor<Oui>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorOui"; }
      }

      public override string LongName
      {
        get { return "Vendor OUI"; }
      }

      public override string Description
      {
        get { return "SFP vendor IEEE company ID"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Oui GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorOui;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Oui value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorOui = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Part number bytes, described as ASCII; like VendorName, this is a byte list with no text
    /// conversion here.
    /// </summary>
    private class VendorPartNumberResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorPartNumber"; }
      }

      public override string LongName
      {
        get { return "Vendor Part Number"; }
      }

      public override string Description
      {
        get { return "Part number provided by SFP vendor (ASCII)"; }
      }

      #endregion Properties

      #region List Methods

      /// <summary>
      /// Passes 16 for both arguments, the same as VendorName and VendorSerialNumber.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<Byte>(16, 16);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorPartNumber;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorPartNumber = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Revision bytes, described as ASCII; this is the shortest of the byte list fields in this
    /// descriptor.
    /// </summary>
    private class VendorRevisionResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorRevision"; }
      }

      public override string LongName
      {
        get { return "Vendor Revision"; }
      }

      public override string Description
      {
        get { return "Revision level for part number provided by vendor (ASCII)"; }
      }

      #endregion Properties

      #region List Methods

      /// <summary>
      /// Passes 4 for both arguments, so this list is given a quarter of the size of the part
      /// number list.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<Byte>(4, 4);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorRevision;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorRevision = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Holds the wavelength as a UInt16, the only 16-bit numeric field in this message; the
    /// description gives no unit, and the value passes through unscaled, covering 0 to 65535.
    /// </summary>
    private class WavelengthResponseFieldDescriptor : FieldDescriptor<UInt16>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Wavelength"; }
      }

      public override string LongName
      {
        get { return "Wavelength"; }
      }

      public override string Description
      {
        get { return "Laser wavelength"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override UInt16 GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Wavelength;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, UInt16 value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Wavelength = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// A second unallocated byte; it sits between Wavelength and CheckCodeBaseID in both field
    /// lists.
    /// </summary>
    private class Reserved2ResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Reserved2"; }
      }

      public override string LongName
      {
        get { return "Reserved2"; }
      }

      public override string Description
      {
        get { return "Unallocated"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Reserved2;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Reserved2 = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Stores and returns the check byte only; nothing in this descriptor computes or verifies it,
    /// so writing other fields through SetValue leaves this value as it was.
    /// </summary>
    private class CheckCodeBaseIDResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "CheckCodeBaseID"; }
      }

      public override string LongName
      {
        get { return "Check Code Base I D"; }
      }

      public override string Description
      {
        get { return "Check code for base ID fields"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).CheckCodeBaseID;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).CheckCodeBaseID = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps which optional transceiver signals are present, typed as LaserInfoOptions.
    /// </summary>
    private class OptionsResponseFieldDescriptor : FieldDescriptor<LaserInfoOptions>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Options"; }
      }

      public override string LongName
      {
        get { return "Options"; }
      }

      public override string Description
      {
        get { return "Indicates which optional transceiver signals are implemented"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoOptions GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Options;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoOptions value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Options = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// A raw Byte percentage with no scaling: a stored 5 means an upper margin of 5 percent above
    /// the nominal rate, and the type limits it to 0 to 255.
    /// </summary>
    private class UpperBitRateMarginResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "UpperBitRateMargin"; }
      }

      public override string LongName
      {
        get { return "Upper Bit Rate Margin"; }
      }

      public override string Description
      {
        // Unlike the link lengths, the unit here is whole percent, so the stored number is the
        // displayed number.
        get { return "Upper bit rate margin, units of %"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).UpperBitRateMargin;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).UpperBitRateMargin = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Lower counterpart of the upper margin, also a raw percentage byte: 3 means 3 percent below
    /// the nominal rate.
    /// </summary>
    private class LowerBitRateMarginResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "LowerBitRateMargin"; }
      }

      public override string LongName
      {
        get { return "Lower Bit Rate Margin"; }
      }

      public override string Description
      {
        get { return "Lower bit rate margin, units of %"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).LowerBitRateMargin;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).LowerBitRateMargin = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Serial number bytes, described as ASCII, handled like the other vendor text fields, with no
    /// conversion to text here.
    /// </summary>
    private class VendorSerialNumberResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorSerialNumber"; }
      }

      public override string LongName
      {
        get { return "Vendor Serial Number"; }
      }

      public override string Description
      {
        get { return "Serial number provided by vendor (ASCII)"; }
      }

      #endregion Properties

      #region List Methods

      /// <summary>
      /// Passes 16 for both arguments, matching VendorName and VendorPartNumber.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<Byte>(16, 16);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorSerialNumber;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorSerialNumber = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Date code kept as raw bytes; this descriptor does not parse it into a date, so its format is
    /// left entirely to the caller.
    /// </summary>
    private class VendorDateCodeResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorDateCode"; }
      }

      public override string LongName
      {
        get { return "Vendor Date Code"; }
      }

      public override string Description
      {
        get { return "Vendor's manufacturing date code"; }
      }

      #endregion Properties

      #region List Methods

      public override IListFieldInfo GetListInfo()
      {
        // Passes 8 for both arguments, so this list is half the size of the vendor name list.
        return new ListFieldInfo<Byte>(8, 8);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorDateCode;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorDateCode = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the diagnostic monitoring type, typed as LaserInfoDiagMonitoringType; the description
    /// allows for the case where no monitoring is implemented.
    /// </summary>
    private class DiagMonitoringTypeResponseFieldDescriptor : FieldDescriptor<LaserInfoDiagMonitoringType>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "DiagMonitoringType"; }
      }

      public override string LongName
      {
        get { return "Diag Monitoring Type"; }
      }

      public override string Description
      {
        get { return "Indicates which type of diagnostic monitoring is implemented (if any) in the transceiver"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoDiagMonitoringType GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).DiagMonitoringType;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoDiagMonitoringType value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).DiagMonitoringType = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the enhanced feature flags, typed as LaserInfoEnhancedOptions, separately from the
    /// plain Options field.
    /// </summary>
    private class EnhancedOptionsResponseFieldDescriptor : FieldDescriptor<LaserInfoEnhancedOptions>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "EnhancedOptions"; }
      }

      public override string LongName
      {
        get { return "Enhanced Options"; }
      }

      public override string Description
      {
        get { return "Indicates which optional enhanced features are implemented (if any) in the transceiver"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoEnhancedOptions GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).EnhancedOptions;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoEnhancedOptions value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).EnhancedOptions = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Maps the reported SFF-8472 revision, typed as LaserInfoSff8472Compliance; it is the last
    /// enum-typed field in the lists.
    /// </summary>
    private class Sff8472ComplianceResponseFieldDescriptor : FieldDescriptor<LaserInfoSff8472Compliance>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "Sff8472Compliance"; }
      }

      public override string LongName
      {
        get { return "Sff8472 Compliance"; }
      }

      public override string Description
      {
        get { return "Indicates which revision of SFF-8472 the transceiver complies with"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override LaserInfoSff8472Compliance GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).Sff8472Compliance;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, LaserInfoSff8472Compliance value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).Sff8472Compliance = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Second check byte, for the extended fields; like CheckCodeBaseID, it is only stored and
    /// returned, never recalculated in this class.
    /// </summary>
    private class CheckCodeExtIDResponseFieldDescriptor : FieldDescriptor<Byte>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "CheckCodeExtID"; }
      }

      public override string LongName
      {
        get { return "Check Code Ext I D"; }
      }

      public override string Description
      {
        get { return "Check code for the extended ID fields"; }
      }

      #endregion Properties

      #region Get And Set Field Value

      public override Byte GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).CheckCodeExtID;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, Byte value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).CheckCodeExtID = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// Holds vendor specific content as an uninterpreted byte list; this descriptor gives the bytes
    /// no meaning.
    /// </summary>
    private class VendorSpecificResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "VendorSpecific"; }
      }

      public override string LongName
      {
        get { return "Vendor Specific"; }
      }

      public override string Description
      {
        get { return "Vendor specific EEPROM"; }
      }

      #endregion Properties

      #region List Methods

      public override IListFieldInfo GetListInfo()
      {
        // Passes 32 for both arguments, twice the size of the vendor text fields.
        return new ListFieldInfo<Byte>(32, 32);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          return ((GetLaserInformationResponse)parent).VendorSpecific;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).VendorSpecific = value;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    /// <summary>
    /// The last field in both lists: a reserved block of raw bytes that is carried along without
    /// interpretation.
    /// </summary>
    private class ReservedSff8079ResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
    {
      #region Internal Methods

      #region Properties

      public override string ShortName
      {
        get { return "ReservedSff8079"; }
      }

      public override string LongName
      {
        get { return "Reserved Sff8079"; }
      }

      public override string Description
      {
        get { return "Reserved for SFF-8079"; }
      }

      #endregion Properties

      #region List Methods

      public override IListFieldInfo GetListInfo()
      {
        // Passes 128 for both arguments, which makes this the largest list in the message, four
        // times the vendor specific block.
        return new ListFieldInfo<Byte>(128, 128);
      }

      #endregion List Methods

      #region Get And Set Field Value

      public override BoundedList<Byte> GetValue(object parent)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          // Returns the response's reserved list as held by the property; no length check against
          // the 128 from GetListInfo happens here.
          return ((GetLaserInformationResponse)parent).ReservedSff8079;
        }
        else
        {
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      public override void SetValue(object parent, BoundedList<Byte> value)
      {
        if (parent == null)
        {
          throw new ArgumentNullException("parent");
        }
        else if ((parent != null) &&
                 (typeof(GetLaserInformationResponse).IsAssignableFrom(parent.GetType())))
        {
          ((GetLaserInformationResponse)parent).ReservedSff8079 = value;
        }
        else
        {
          // As in every response-only setter, a request or unrelated object ends here, so this
          // field can never be written on a GetLaserInformationRequest.
          throw new ArgumentException("parent was not of correct type for this field");
        }
      }

      #endregion Get And Set Field Value
      #endregion Internal Methods
    }

    #endregion Field Descriptors
  }

  #endregion GetLaserInformationDescriptor

} // Ixnedex.Host.Messages.Tip
