using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	///    Message ID #89: Get OLT Priority Copy Mapping
	/// </summary>
	public class GetOltPriorityCopyMappingResponse : GetOltPriorityCopyMappingResponseBase, IMessageResponse, IEquatable<GetOltPriorityCopyMappingResponse> 
	{

		/// <summary>
		/// Message ID for response message
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 89; } }

		/// <summary>
		/// Determines if the specified object is equal to the current object
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if they are equal, otherwise false</returns>
    public bool Equals(GetOltPriorityCopyMappingResponse other) {
      if (other == null) return false;
      return base.Equals(other );	    
		}

		/// <summary>
		/// Serializes the GetOltPriorityCopyMappingResponse to a byte array.
		/// </summary>
		/// <param name="writer">BinaryWriter to use for serialization</param>
		/// 
    public override void Pack(BinaryWriter writer) {
      base.Pack(writer);
		}

		/// <summary>
		/// Deserializes the GetOltPriorityCopyMappingResponse from a byte array.
		/// </summary>
		/// <param name="reader">BinaryReader to use for deserialization</param>
	    public override void Unpack(BinaryReader reader) {
      base.Unpack(reader);
		}

    /// <summary>
    /// Gets the number of bytes required to serialize the GetOltPriorityCopyMappingResponse
    /// </summary>
    /// <returns>Number of bytes</returns>
    public override int GetByteLength() {
      int retVal = base.GetByteLength();
      return retVal;
		}

		/// <summary>
    /// Clones the GetOltPriorityCopyMappingResponse object
    /// </summary>
    /// <returns></returns>
    public new GetOltPriorityCopyMappingResponse Clone() {
      var result = new GetOltPriorityCopyMappingResponse();
      // The lists are cloned and the scalar fields copied. MapACount and MapBCount are not copied
      // because they are read-only and follow the lists.
      result.SetToZero = SetToZero.Clone();
      result.ModeA = ModeA;
      result.ModeB = ModeB;
      result.Prec = Prec;
      result.DefaultCos = DefaultCos;
      result.MapA = MapA.Clone();
      result.MapB = MapB.Clone();
      return result;
    }

    object ICloneable.Clone() {
      return Clone();
    }

    /// <summary>
    /// Converts the GetOltPriorityCopyMappingResponse to a SetOltPriorityCopyMappingRequest
    /// </summary>
    public new SetOltPriorityCopyMappingRequest ToSetRequest() {
     // This turns a read result into a set request (message 90) carrying the same mapping, so the
     // values read can be written back.
     SetOltPriorityCopyMappingRequest result = new SetOltPriorityCopyMappingRequest(); 
      result.SetToZero = SetToZero.Clone();
      result.ModeA = ModeA;
      result.ModeB = ModeB;
      result.Prec = Prec;
      result.DefaultCos = DefaultCos;
      result.MapA = MapA.Clone();
      result.MapB = MapB.Clone();
      return result;
    }

	}
}
