/*
 * Describes message 89 to the message framework. The constructor registers the request and
 * response types with the ID, the names and the Classification category. Each field descriptor
 * reads or writes one property on the request or response base class. The converters turn a Get
 * request into a Set response, and a Get response into a Set request, both under ID 90, by
 * delegating to conversion methods on the message classes that clone the list fields. GetAllFields
 * is the request list followed by the response list, in the same order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	///    Message ID #89: Get OLT Priority Copy Mapping
	/// </summary>
	internal class GetOltPriorityCopyMappingDescriptor : MessageDescriptor 
	{
    /// <summary>
    /// Arguments are request type, response type, message ID, short name, display name, description
    /// and category. Both message classes report 89 through IMessagePart.MessageID, which matches
    /// the ID given here.
    /// </summary>
    public GetOltPriorityCopyMappingDescriptor() : base( typeof(GetOltPriorityCopyMappingRequest), typeof(GetOltPriorityCopyMappingResponse), 
      89, "GetOltPriorityCopyMapping", "Get OLT Priority Copy Mapping", "OLT priority copy mapping", 
      Categories.Classification ) { }

    /// <summary>
    /// A new array is built on every read, so each caller gets fresh converter instances. The
    /// single converter maps a GetOltPriorityCopyMappingRequest to a
    /// SetOltPriorityCopyMappingResponse labelled with ID 90.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters 
    {
      get 
      {
        return new IMessageConverter[] 
        {
          new MessageConverter<GetOltPriorityCopyMappingRequest, SetOltPriorityCopyMappingResponse>("Set OLT Priority Copy Mapping Response", (ushort) 90, 
          ToSetResponse)
        }; 
      }
    }

    /// <summary>
    /// Mirror of RequestConverters for the response side. A fetched mapping becomes a Set request
    /// (ID 90) carrying the same mode, precedence, default and map values, so a read configuration
    /// can be sent back.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters 
    {
      get 
      {
        return new IMessageConverter[] 
        {
          new MessageConverter<GetOltPriorityCopyMappingResponse, SetOltPriorityCopyMappingRequest>("Set OLT Priority Copy Mapping Request", (ushort) 90, 
          ToSetRequest)
        }; 
      }
    }
    /// <summary>
    /// Adapter with the delegate shape the converter takes. The request's ToSetResponse copies only
    /// SetToZero, cloning the list so the two messages do not share it.
    /// </summary>
    private static SetOltPriorityCopyMappingResponse ToSetResponse(GetOltPriorityCopyMappingRequest source) {
      return source.ToSetResponse();
    }
    /// <summary>
    /// ToSetRequest copies ModeA, ModeB, Prec and DefaultCos directly and clones SetToZero, MapA
    /// and MapB. MapACount and MapBCount are not assigned.
    /// </summary>
    private static SetOltPriorityCopyMappingRequest ToSetRequest(GetOltPriorityCopyMappingResponse source) {
      return source.ToSetRequest();
    }


		/// <summary>
    ///   Gets a list of all of the fields in the GetOltPriorityCopyMapping message
		/// </summary>
		/// <returns>List of field descriptors</returns>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      // Request fields come first, then every response field in the same order as
      // GetResponseFields. The two SetToZero descriptors are separate types because each binds to
      // a different base class.
      var retVal = new IFieldDescriptor[] 
      {
        new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor(),
      };

      return retVal;
		}

		/// <summary>
    ///   Gets a list of fields in the GetOltPriorityCopyMapping message request
		/// </summary>
		/// <returns>List of field descriptors</returns>
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {

      // The request carries only the reserved SetToZero byte list.
      var retVal = new IFieldDescriptor[] 
      {
        new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor(),
      };

      return retVal;
		}

		/// <summary>
    ///   Gets a list of fields in the GetOltPriorityCopyMapping message response
		/// </summary>
		/// <returns>List of field descriptors</returns>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {

      // Each count descriptor sits directly before its list: MapACount before MapA, and MapBCount
      // before MapB.
      var retVal = new IFieldDescriptor[] 
      {
        new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(),
        new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor(),
      };

      return retVal;
		}
	}

  #region Request Field Descriptors


  /// <summary>
  /// Binds the request's SetToZero list. SetValue replaces the list object itself rather than
  /// copying entries into it.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetOltPriorityCopyMappingRequestBase> 
  {
    public GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor() : base("SetToZero", "Set To Zero", "Reserved set to zero") {}

    /// <summary>
    /// Shows the reserved bytes in hex; the response-side SetToZero descriptor does the same.
    /// </summary>
    public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

    /// <summary>
    /// Passes 10 for both of the first two arguments and no count descriptor, unlike MapA and MapB,
    /// which pass a count descriptor.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>( 10, 10, null, null ); }

    public override BoundedList<Byte> GetValue(GetOltPriorityCopyMappingRequestBase parent) { return parent.SetToZero; }
    public override void SetValue(GetOltPriorityCopyMappingRequestBase parent, BoundedList<Byte> value) { parent.SetToZero = value; }
  }
  #endregion


  #region Response Field Descriptors


  /// <summary>
  /// Same shape as the request SetToZero descriptor, but bound to
  /// GetOltPriorityCopyMappingResponseBase so it reaches the response's own reserved list.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor() : base("SetToZero", "Set To Zero", "Reserved set to zero") {}

    public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>( 10, 10, null, null ); }

    public override BoundedList<Byte> GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.SetToZero; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, BoundedList<Byte> value) { parent.SetToZero = value; }
  }

  /// <summary>
  /// No DisplayMode or GetListInfo override, so the base class defaults apply to this PriCopySelect
  /// value. ModeB below differs only in the property it binds.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor : FieldDescriptor<PriCopySelect, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor() : base("ModeA", "Mode A", "Set to TOS") {}



    public override PriCopySelect GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.ModeA; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, PriCopySelect value) { parent.ModeA = value; }
  }

  internal class GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor : FieldDescriptor<PriCopySelect, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor() : base("ModeB", "Mode B", "Set to COS") {}



    public override PriCopySelect GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.ModeB; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, PriCopySelect value) { parent.ModeB = value; }
  }

  /// <summary>
  /// Binds Prec as a single PriCopyPrec value, with the base class defaults for display.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_PrecFieldDescriptor : FieldDescriptor<PriCopyPrec, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_PrecFieldDescriptor() : base("Prec", "Prec", "Precedence for copy") {}



    public override PriCopyPrec GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.Prec; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, PriCopyPrec value) { parent.Prec = value; }
  }

  /// <summary>
  /// Binds DefaultCos as a single TosCos value, the same element type that MapA and MapB hold in
  /// their lists.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor : FieldDescriptor<TosCos, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor() : base("DefaultCos", "Default Cos", "Default COS") {}



    public override TosCos GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.DefaultCos; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, TosCos value) { parent.DefaultCos = value; }
  }

  /// <summary>
  /// Read-only: there is no SetValue override and CanSetValue is false, so MapACount can be shown
  /// but not assigned through this descriptor.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor : FieldDescriptor<Byte, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor() : base("MapACount", "Map A Count", "Number of elements in Map A") {}


    public override Boolean CanSetValue { get { return false; } }

    public override Byte GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.MapACount; }
  }

  internal class GetOltPriorityCopyMapping_Response_MapAFieldDescriptor : FieldDescriptor<BoundedList<TosCos>, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_MapAFieldDescriptor() : base("MapA", "Map A", "Map for A") {}

    /// <summary>
    /// The first argument is null where SetToZero passes 10, and the second is 8. A new MapACount
    /// descriptor is passed so the list info refers to the matching count field.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TosCos>( null, 8, new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(), null ); }

    public override BoundedList<TosCos> GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.MapA; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, BoundedList<TosCos> value) { parent.MapA = value; }
  }

  /// <summary>
  /// Read-only counterpart of MapACount for Map B.
  /// </summary>
  internal class GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor : FieldDescriptor<Byte, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor() : base("MapBCount", "Map B Count", "Number of elements in Map B") {}


    public override Boolean CanSetValue { get { return false; } }

    public override Byte GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.MapBCount; }
  }

  internal class GetOltPriorityCopyMapping_Response_MapBFieldDescriptor : FieldDescriptor<BoundedList<TosCos>, GetOltPriorityCopyMappingResponseBase> 
  {
    public GetOltPriorityCopyMapping_Response_MapBFieldDescriptor() : base("MapB", "Map B", "Map for B") {}

    /// <summary>
    /// Same arguments as MapA's list info, with the MapBCount descriptor in place of MapACount.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<TosCos>( null, 8, new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(), null ); }

    public override BoundedList<TosCos> GetValue(GetOltPriorityCopyMappingResponseBase parent) { return parent.MapB; }
    public override void SetValue(GetOltPriorityCopyMappingResponseBase parent, BoundedList<TosCos> value) { parent.MapB = value; }
  }
  #endregion


}
