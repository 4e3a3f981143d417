using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.Drawing.Design;
using System.Linq;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response to the set message 0x240. It derives from the Get request base, so it carries only
	/// the ONU MAC ID field and no bypass value; equality, packing and cloning all defer to that
	/// base.
	/// </summary>
	public class SetOnuSwitchBypassSoftwareLearningResponse : GetOnuSwitchBypassSoftwareLearningRequestBase, IMessageResponse, ICloneable,IEquatable<SetOnuSwitchBypassSoftwareLearningResponse>
	{
		#region Construction
		/// <summary>
		/// Incomplete message, please fill in the required fields.
		/// </summary>
		public SetOnuSwitchBypassSoftwareLearningResponse()
			: base()
		{}
		#endregion
		#region IMessagePart Members

		/// <summary>
		/// Shares ID 0x240 with the set request; the descriptor pairs the two types, so changing
		/// one ID without the other breaks matching.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get{return 0x240;}
		}

		#endregion
		#region IEquatable<SetOnuSwitchBypassSoftwareLearningResponse> Members

		/// <summary>
		/// Indicates whether whether the passed message has equivalent data fields.
		/// </summary>
		/// <param name="other">The other message to compare.</param>
		/// <returns>True: Values match, False: Values don't match. Null also returns false. </returns>
		public bool Equals(SetOnuSwitchBypassSoftwareLearningResponse other)
		{
			if (((object)other) == null)
				return false;
			// Compares only the fields held by the Get request base, so two responses for the same
			// ONU MAC are equal.
			return base.Equals((GetOnuSwitchBypassSoftwareLearningRequestBase)other);
		}

		#endregion
						#region Byte pack/unpack

		///<summary>
		/// Packs the message into its byte form using the given writer.
		///</summary>
		///<param name="writer">The writer to use use to pack this message.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		///<summary>
		/// Unpacks the message from it's byte form using the given reader.
		///</summary>
		///<param name="reader">The reader to use use to for parsing this message.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the fully packed message.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			// Adds no bytes of its own, so the wire length is exactly that of the Get request
			// body.
			int size = base.GetByteLength();
			return size;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Copies only the ONU MAC, as it is the only field this type holds; the MAC is cloned so
		/// the copy does not share it with the original.
		/// </summary>
		public new SetOnuSwitchBypassSoftwareLearningResponse Clone()
		{
			SetOnuSwitchBypassSoftwareLearningResponse clone = new SetOnuSwitchBypassSoftwareLearningResponse();
			clone.OnuMac = OnuMac.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
// ToRequest methods
		/// <summary>
		/// Converts this Response to a Request.
		/// </summary>
		/// <returns>This Response as a Request.</returns>
		public GetOnuSwitchBypassSoftwareLearningRequest ToGetRequest()
		{
			// Reuses the ONU MAC so the follow-up query targets the same unit that was just set.
			GetOnuSwitchBypassSoftwareLearningRequest clone = new GetOnuSwitchBypassSoftwareLearningRequest();
			clone.OnuMac = OnuMac.Clone();
			return clone;
		}

		}

	/// <summary>
	/// Registers message 0x240 and links it to the Get message 0x23f through the converters below.
	/// </summary>
	internal class SetOnuSwitchBypassSoftwareLearningDescriptor : MessageDescriptor
	{
		private static GetOnuSwitchBypassSoftwareLearningResponse ToGetResponse(SetOnuSwitchBypassSoftwareLearningRequest source)
		{	return source.ToGetResponse();	}
		private static GetOnuSwitchBypassSoftwareLearningRequest ToGetRequest(SetOnuSwitchBypassSoftwareLearningResponse source)
		{	return source.ToGetRequest();	}
		
		public SetOnuSwitchBypassSoftwareLearningDescriptor()
			: base(typeof(SetOnuSwitchBypassSoftwareLearningRequest), typeof(SetOnuSwitchBypassSoftwareLearningResponse), 
			0x240, "SetOnuSwitchBypassSoftwareLearning", "Set ONU Switch Bypass Software Learning", "Manage whether or not to bypass software learning on switch ONUs", Categories.SwitchProvisioning)
		{}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOnuSwitchBypassSoftwareLearningRequest, GetOnuSwitchBypassSoftwareLearningResponse>(
					"Get ONU Switch Bypass Software Learning Response", 0x23f,
					ToGetResponse)
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOnuSwitchBypassSoftwareLearningResponse, GetOnuSwitchBypassSoftwareLearningRequest>(
					"Get ONU Switch Bypass Software Learning Request", 0x23f,
					ToGetRequest)
				};
			}
		}		

		/// <summary>
		/// The bypass field here is a Get response descriptor, because the set request reuses the
		/// Get response layout.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor(),new GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor()			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor()			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor(),new GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor()			};
		}

		/// <summary>
		/// Lists only the ONU MAC, matching the fields the response type carries.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor()			};
		}
	}
}
