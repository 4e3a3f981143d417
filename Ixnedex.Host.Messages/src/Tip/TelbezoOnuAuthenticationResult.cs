/*
 * Defines the response half of the TELBEZO ONU authentication result message and the descriptor
 * that registers it with its request under message ID 570. The response carries only the target
 * link MAC, which is its whole packed body. The field descriptors let generic code read and write
 * Link on both request and response, while Result is reachable only on the request.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Message for setting a TELBEZO ONU received authentication result
/// </summary>
public class TelbezoOnuAuthenticationResultResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoOnuAuthenticationResultResponse> { // Create a response part
	/// <summary>
	/// Starts as a new MacAddress in the constructor and the setter rejects null, so Link is never
	/// null.
	/// </summary>
	private MacAddress link;
	public TelbezoOnuAuthenticationResultResponse()
	{
		this.link = new MacAddress();
	}

/// <summary>
/// Target link MAC
/// </summary>
	public MacAddress Link { get { return link; }
		set {
			// An equal value returns early, so no PropertyChanged event is raised for a no-op
			// assignment.
			if(value == this.Link) return;
			if(value == null) throw new ArgumentNullException();
			this.link = value;
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
		}
	}
	ushort IMessagePart.MessageID {
		// 0x023A is 570 in decimal, the same number the descriptor registers.
		get { return 0x023A; }
	}



	public bool Equals(TelbezoOnuAuthenticationResultResponse other)
	{
		// Null compares as unequal; only Link takes part, because it is the sole field of the
		// response.
		if((object)other == null) return false;
		return this.Link.Equals(other.Link);
	}





	public override void Pack(BinaryWriter writer)
	{
		this.Link.Pack(writer);
	}

	public override void Unpack(BinaryReader reader)
	{
		// Any failure inside MacAddress.Unpack is replaced by a MessageUnpackException naming
		// "Link", so the inner exception is not kept.
		try { this.Link.Unpack(reader); } catch(Exception) {
			throw new MessageUnpackException("Link");
		}
	}

	public virtual int GetByteLength()
	{
		int len = 0;
		// Fixed at six bytes, the length of a MAC address, matching what Pack writes.
		len += 6;
		return len;
	}

	public TelbezoOnuAuthenticationResultResponse Clone()
	{
		TelbezoOnuAuthenticationResultResponse ret = new TelbezoOnuAuthenticationResultResponse();
		// Assigns the result of Link.Clone() rather than the same reference.
		ret.Link = this.Link.Clone();
		return ret;
	}
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
}

#region Parts Descriptors
class TelbezoOnuAuthenticationResultDescriptor : MessageDescriptor {
	public TelbezoOnuAuthenticationResultDescriptor()
	: base(typeof(Ixnedex.Host.Messages.Tip.TelbezoOnuAuthenticationResultRequest), typeof(Ixnedex.Host.Messages.Tip.TelbezoOnuAuthenticationResultResponse), 570, "TelbezoOnuAuthenticationResult", "TELBEZO ONU Authentication Result", "Set TELBEZO ONU fast leave control", Categories.Telbezo)
	{
	}

	/// <summary>
	/// No converters are registered for either direction.
	/// </summary>
	public override IEnumerable<IMessageConverter> RequestConverters {
		get {
			return new IMessageConverter[] {
			} ;
		}
	}

	public override IEnumerable<IMessageConverter> ResponseConverters {
		get {
			return new IMessageConverter[] {
			} ;
		}
	}

	public override IEnumerable<IFieldDescriptor> GetAllFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
			new TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor(),
		};
	}
	/// <summary>
	/// Link alone is listed as an ID field, the value the request and response have in common.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetIDFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
		};
	}

	public override IEnumerable<IFieldDescriptor> GetRequestFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
			new TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor(),
		};
	}

	/// <summary>
	/// The response lists only Link, since Result is never sent back.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
		};
	}
}

/// <summary>
/// Has accessors for both request and response because Link appears in each.
/// </summary>
class TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuAuthenticationResultRequest, TelbezoOnuAuthenticationResultResponse>  {
	public TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor() : base("Link", "Link", "Target link MAC") {}
	public override MacAddress GetValue(TelbezoOnuAuthenticationResultRequest parent) { return parent.Link; }
	public override void SetValue(TelbezoOnuAuthenticationResultRequest parent, MacAddress value) { parent.Link = value; }
	public override MacAddress GetValue(TelbezoOnuAuthenticationResultResponse parent) { return parent.Link; }
	public override void SetValue(TelbezoOnuAuthenticationResultResponse parent, MacAddress value) { parent.Link = value; }
}

/// <summary>
/// Bound only to the request type, so Result cannot be read from a response.
/// </summary>
class TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAuthenticationResultCode, TelbezoOnuAuthenticationResultRequest>  {
	public TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor() : base("Result", "Result", "ONU TELBEZO authentication result") {}
	public override Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAuthenticationResultCode GetValue(TelbezoOnuAuthenticationResultRequest parent) { return parent.Result; }
	public override void SetValue(TelbezoOnuAuthenticationResultRequest parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAuthenticationResultCode value) { parent.Result = value; }
}
#endregion
} // namespace Ixnedex.Host.Messages.Tip
