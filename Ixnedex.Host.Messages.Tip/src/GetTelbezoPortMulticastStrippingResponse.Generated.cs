/*
 * Holds the reply to a port multicast stripping query: a port label, a reserved byte and a
 * strip-VLAN-tag flag. These are packed to and unpacked from a binary stream in that fixed order.
 * A separate descriptor class links message ID 306 to this response and to
 * GetTelbezoPortMulticastStrippingRequest, and lists which fields identify the message and which
 * belong to the request or the response. Its per-field getters and setters work on a message
 * object by checking its runtime type. Its converters, under ID 307, turn a Get request into a Set
 * response and this response into a Set request, so values read back can be sent as a Set request.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
#region Message/Response

	/// <summary>
	/// TargetPort is never null, because the constructor fills it with a new label and the setter
	/// rejects null, so Pack, Unpack, Equals, Clone and GetByteLength call into it without checks.
	/// </summary>
	public sealed class GetTelbezoPortMulticastStrippingResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoPortMulticastStrippingResponse>
	{
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel targetPort;
		private byte reserved;
		private bool stripVlanTag;
		

		public GetTelbezoPortMulticastStrippingResponse()
			:base()

		{
			targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel();
			reserved  = 0;
			stripVlanTag  = false;
		}
		
		#region Field Properties

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				// Refusing null here is what keeps the non-null rule that the other members rely
				// on; the field descriptors' SetValue also goes through this setter.
				if (value == null)
					throw new ArgumentNullException();

				targetPort = value;
			}
		}

		public byte Reserved
		{
			get { return reserved; }
			set { reserved  = value; }
		}

		public bool StripVlanTag
		{
			get { return stripVlanTag; }
			set { stripVlanTag  = value; }
		}
		
		#endregion

		ushort IMessagePart.MessageID
		{
			// Returns 306, the same value the descriptor below reports as this message's ID.
			get { return (ushort)306; }
		}
		
		/// <summary>
		/// Compares field by field and stops at the first difference, using
		/// TelbezoOnuPortLabel.Equals for the port; a null argument gives false rather than an
		/// exception.
		/// </summary>
		public bool Equals(GetTelbezoPortMulticastStrippingResponse other)
		{
			if (other == null)
				return false;

			if (!this.TargetPort.Equals(other.TargetPort)) return false; 
			if (!this.Reserved.Equals(other.Reserved)) return false; 
			if (!this.StripVlanTag.Equals(other.StripVlanTag)) return false; 
			return true;
		}

		/// <summary>
		/// Writes the label first, then one byte for Reserved, then the flag, which BinaryWriter
		/// stores as one byte of 0 or 1; Unpack must read in exactly this order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack((BinaryWriter)writer);
			writer.Write((byte)this.Reserved);
			writer.Write((bool)this.StripVlanTag);
		}

		/// <summary>
		/// Reads into the existing TargetPort label instead of creating a new one. ReadBoolean
		/// treats any nonzero byte as true, so a received 2 becomes true and is packed again as 1.
		/// Reserved keeps whatever byte arrives, not only 0.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.TargetPort.Unpack((BinaryReader)reader);
			this.Reserved = (byte)reader.ReadByte();
			this.StripVlanTag = (bool)reader.ReadBoolean();
		}
		
		/// <summary>
		/// Adds the label's own length to one byte for Reserved and one for the bool, so a label
		/// reporting 4 bytes gives 6; this must stay in step with what Pack writes.
		/// </summary>
		public int GetByteLength()
		{
			int retVal = 0;
			retVal += this.TargetPort.GetByteLength();
			retVal += sizeof(byte);
			retVal += sizeof(byte);
			return retVal;
		}
		
		/// <summary>
		/// Builds a fresh instance and gives it the result of TargetPort.Clone() rather than this
		/// instance's label reference.
		/// </summary>
		public GetTelbezoPortMulticastStrippingResponse Clone()
		{
			var clone = new GetTelbezoPortMulticastStrippingResponse();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Reserved = this.Reserved;
			clone.StripVlanTag = this.StripVlanTag;
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
#region Request/Response Specific
		/// <summary>
		/// Copies all three fields into a new Set request, with the port label taken through
		/// Clone(); the descriptor's response converter calls this.
		/// </summary>
		public SetTelbezoPortMulticastStrippingRequest ToSetRequest()
		{
			var request = new SetTelbezoPortMulticastStrippingRequest();
			request.TargetPort= this.TargetPort.Clone();
			request.Reserved= this.Reserved;
			request.StripVlanTag= this.StripVlanTag;
			return request;
		}
#endregion

	}
	
#endregion
	
#region Descriptor

	/// <summary>
	/// Supplies metadata for message 306, such as the request and response types, names, category,
	/// converters and field lists, so that fields can be read or written without knowing the
	/// concrete class.
	/// </summary>
	internal sealed class GetTelbezoPortMulticastStrippingDescriptor : MessageDescriptor
	{
#region Refelction Properties
		public override Type RequestType
		{
			get { return typeof (GetTelbezoPortMulticastStrippingRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof (GetTelbezoPortMulticastStrippingResponse); }
		}

		public override ushort MessageID
		{
			get { return (ushort)306; }
		}

		public override string ShortName
		{
			get { return "GetTelbezoPortMulticastStripping"; }
		}

		public override string LongName
		{
			get { return "TELBEZO Get Port Multicast Stripping"; }
		}

		public override string Description
		{
			get { return "Manage TELBEZO ONU port multicast parameters"; }
		}

		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}

		/// <summary>
		/// The one converter maps a Get request to a Set response with message ID 307 by calling
		/// the request's own ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezoPortMulticastStrippingRequest, SetTelbezoPortMulticastStrippingResponse>("To TELBEZO Set Port Multicast Stripping Response",(ushort)307, ToSetResponse)
				};
			}
		}

		/// <summary>
		/// Maps this response to a Set request with ID 307 through ToSetRequest, which carries over
		/// all three fields.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezoPortMulticastStrippingResponse, SetTelbezoPortMulticastStrippingRequest>("To TELBEZO Set Port Multicast Stripping Request",(ushort)307, ToSetRequest)
				};
			}
		}

		private static SetTelbezoPortMulticastStrippingResponse ToSetResponse(GetTelbezoPortMulticastStrippingRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoPortMulticastStrippingRequest ToSetRequest(GetTelbezoPortMulticastStrippingResponse source)
		{
			return source.ToSetRequest();
		}
		
		/// <summary>
		/// Each call returns a new array holding new descriptor objects, listed in the same order
		/// that Pack writes the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new StripVlanTagResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// TargetPort is the only ID field; the Set request's SendResult checks this same field for
		/// a match between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor()
			};
		}

		/// <summary>
		/// The request side carries only the port, while the response list below adds Reserved and
		/// StripVlanTag.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new StripVlanTagResponseFieldDescriptor()
			};
		}
#endregion	
	
		/// <summary>
		/// Accepts all four Get and Set request and response types, since each of them has a
		/// TargetPort property.
		/// </summary>
		private class TargetPortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel>
		{
			public override string ShortName { get { return "TargetPort"; } }

			public override string LongName { get { return "Target Port"; } }

			

			public override string Description { get { return "Target ONU port"; } }

			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Checks the types in a fixed order and casts. Any other object type raises
				// ArgumentException, while a null value reaches the property setter, which throws
				// ArgumentNullException.
				if (parent is GetTelbezoPortMulticastStrippingRequest)
					((GetTelbezoPortMulticastStrippingRequest)parent).TargetPort = value;
				else if (parent is GetTelbezoPortMulticastStrippingResponse)
					((GetTelbezoPortMulticastStrippingResponse)parent).TargetPort = value;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					((SetTelbezoPortMulticastStrippingRequest)parent).TargetPort = value;
				else if (parent is SetTelbezoPortMulticastStrippingResponse)
					((SetTelbezoPortMulticastStrippingResponse)parent).TargetPort = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetTelbezoPortMulticastStrippingRequest)
					return ((GetTelbezoPortMulticastStrippingRequest)parent).TargetPort;
				else if (parent is GetTelbezoPortMulticastStrippingResponse)
					return ((GetTelbezoPortMulticastStrippingResponse)parent).TargetPort;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					return ((SetTelbezoPortMulticastStrippingRequest)parent).TargetPort;
				else if (parent is SetTelbezoPortMulticastStrippingResponse)
					return ((SetTelbezoPortMulticastStrippingResponse)parent).TargetPort;
				else
					throw new ArgumentException("parent was not of correct type for this field");
				
			}// GetValue
		}
		/// <summary>
		/// Only the Get response and the Set request have a Reserved property, so only those two
		/// types are accepted, and a Set response falls to the ArgumentException branch.
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "Reserved"; } }

			public override string LongName { get { return "Reserved"; } }

			

			public override string Description { get { return "Reserved -- set to 0"; } }

			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetTelbezoPortMulticastStrippingResponse)
					((GetTelbezoPortMulticastStrippingResponse)parent).Reserved = value;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					((SetTelbezoPortMulticastStrippingRequest)parent).Reserved = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetTelbezoPortMulticastStrippingResponse)
					return ((GetTelbezoPortMulticastStrippingResponse)parent).Reserved;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					return ((SetTelbezoPortMulticastStrippingRequest)parent).Reserved;
				else
					throw new ArgumentException("parent was not of correct type for this field");
				
			}// GetValue
		}
		/// <summary>
		/// Follows the same two-type rule as Reserved, because the flag exists only on the Get
		/// response and the Set request.
		/// </summary>
		private class StripVlanTagResponseFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName { get { return "StripVlanTag"; } }

			public override string LongName { get { return "Strip Vlan Tag"; } }

			

			public override string Description { get { return "Whether or not to strip VLAN tags"; } }

			public override void SetValue(object parent, bool value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetTelbezoPortMulticastStrippingResponse)
					((GetTelbezoPortMulticastStrippingResponse)parent).StripVlanTag = value;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					((SetTelbezoPortMulticastStrippingRequest)parent).StripVlanTag = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override bool GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent is GetTelbezoPortMulticastStrippingResponse)
					return ((GetTelbezoPortMulticastStrippingResponse)parent).StripVlanTag;
				else if (parent is SetTelbezoPortMulticastStrippingRequest)
					return ((SetTelbezoPortMulticastStrippingRequest)parent).StripVlanTag;
				else
					throw new ArgumentException("parent was not of correct type for this field");
				
			}// GetValue
		}
	}
#endregion

}
