/*
 * Describes message 0x00A4 (164) to the message framework: which request and response classes
 * carry it, its display names and category, how its halves convert to the matching get messages
 * (ID 0x00A3, 163), and which fields each side holds. Field access goes through four nested
 * descriptor classes. Each takes an untyped parent, tests it against the ONU ethertype message
 * classes in a fixed order, and reads or writes the matching property. ONU is the only ID field
 * and the only response field, while the request carries all four. Converters and field arrays are
 * built fresh on every call.
 */
#pragma warning disable 0419,1587,1571,1572,1573,1574,1580,1581,1584,1591,1658

using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip {
	
	
	///Descriptor class for SetOnuAdditionalVlanEthertype.
	internal sealed class SetOnuAdditionalVlanEthertypeDescriptor : MessageDescriptor {
		
		/// <summary>
		/// Pairs the request class with its response class. Both report message ID 164 through
		/// IMessagePart, the same value as MessageID below.
		/// </summary>
		public override System.Type RequestType {
			get {
				return typeof(SetOnuAdditionalVlanEthertypeRequest);
			}
		}
		
		public override System.Type ResponseType {
			get {
				return typeof(SetOnuAdditionalVlanEthertypeResponse);
			}
		}
		
		public override ushort MessageID {
			get {
				return 0x00A4;
			}
		}
		
		public override string ShortName {
			get {
				return "SetOnuAdditionalVlanEthertype";
			}
		}
		
		public override string LongName {
			get {
				return "Set ONU Additional VLAN Ethertype";
			}
		}
		
		public override string Description {
			get {
				return "Allows host to define VLAN type other than 0x8100 for ONU";
			}
		}
		
		public override ICategory Category {
			get {
				return Categories.NetworkParams;
			}
		}
		
		/// <summary>
		/// Each access builds a new one-element array. The single converter maps a set request to a
		/// get response (message 0x00A3) through ToGetResponse, so the values being set can be
		/// viewed as a get response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				IMessageConverter[] messageConverts = new IMessageConverter[1];
				messageConverts[0] = new MessageConverter<SetOnuAdditionalVlanEthertypeRequest, GetOnuAdditionalVlanEthertypeResponse>("To Get ONU Additional VLAN Ethertype Response", 0x00A3, ToGetResponse);
				return messageConverts;
			}
		}
		
		/// <summary>
		/// Maps a set response to a get request for the same ONU, giving a ready-made read-back
		/// request. Only the ONU is carried because the set response holds nothing else.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				IMessageConverter[] messageConverts = new IMessageConverter[1];
				messageConverts[0] = new MessageConverter<SetOnuAdditionalVlanEthertypeResponse, GetOnuAdditionalVlanEthertypeRequest>("To Get ONU Additional VLAN Ethertype Request", 0x00A3, ToGetRequest);
				return messageConverts;
			}
		}
		
		
		/// <summary>
		/// Adapts the instance method to the method form MessageConverter takes; the conversion
		/// itself lives in the request class.
		/// </summary>
		private static GetOnuAdditionalVlanEthertypeResponse ToGetResponse(SetOnuAdditionalVlanEthertypeRequest source) {
			return source.ToGetResponse();
		}
		
		private static GetOnuAdditionalVlanEthertypeRequest ToGetRequest(SetOnuAdditionalVlanEthertypeResponse source) {
			return source.ToGetRequest();
		}
		
		
		/// <summary>
		/// Lists every field of the message family in display order: the ONU ID first, then the
		/// three values being set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			IFieldDescriptor[] fieldDescs = new IFieldDescriptor[4];
			fieldDescs[0] = new OnuIDFieldDescriptor();
			fieldDescs[1] = new AltEthTypeResponseFieldDescriptor();
			fieldDescs[2] = new UseUpResponseFieldDescriptor();
			fieldDescs[3] = new UseDownResponseFieldDescriptor();
			return fieldDescs;
		}
		
		/// <summary>
		/// Only the ONU identifies an instance. SendResult in the request class checks this same
		/// field for a mismatch between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			IFieldDescriptor[] fieldDescs = new IFieldDescriptor[1];
			fieldDescs[0] = new OnuIDFieldDescriptor();
			return fieldDescs;
		}
		
		/// <summary>
		/// The request carries all four fields, the same list as GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			IFieldDescriptor[] fieldDescs = new IFieldDescriptor[4];
			fieldDescs[0] = new OnuIDFieldDescriptor();
			fieldDescs[1] = new AltEthTypeResponseFieldDescriptor();
			fieldDescs[2] = new UseUpResponseFieldDescriptor();
			fieldDescs[3] = new UseDownResponseFieldDescriptor();
			return fieldDescs;
		}
		
		/// <summary>
		/// The set response echoes only the ONU, so it is the sole response field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			IFieldDescriptor[] fieldDescs = new IFieldDescriptor[1];
			fieldDescs[0] = new OnuIDFieldDescriptor();
			return fieldDescs;
		}
		
		
		/// <summary>
		/// Reads and writes Onu on any of the four ONU ethertype message classes, since all of them
		/// carry the ID.
		/// </summary>
		private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress> {
			
			public override string ShortName {
				get {
					return "Onu";
				}
			}
			
			public override string LongName {
				get {
					return "ONU";
				}
			}
			
			public override string Description {
				get {
					return "ONU in question";
				}
			}
			
			/// <summary>
			/// Throws ArgumentNullException for null. It then tries get request, get response, set
			/// request and set response in that order and returns the Onu of the first match. Any
			/// other type raises ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					return ((GetOnuAdditionalVlanEthertypeRequest)(parent)).Onu;
				}
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					return ((GetOnuAdditionalVlanEthertypeResponse)(parent)).Onu;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					return ((SetOnuAdditionalVlanEthertypeRequest)(parent)).Onu;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					return ((SetOnuAdditionalVlanEthertypeResponse)(parent)).Onu;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Uses the same type order as GetValue. The assignment goes through the target's Onu
			/// setter, and for the set request and response classes that setter throws on a null
			/// MacAddress.
			/// </summary>
			public override void SetValue(object parent, MacAddress value) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					((GetOnuAdditionalVlanEthertypeRequest)(parent)).Onu = value;
					return;
				}
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					((GetOnuAdditionalVlanEthertypeResponse)(parent)).Onu = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					((SetOnuAdditionalVlanEthertypeRequest)(parent)).Onu = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					((SetOnuAdditionalVlanEthertypeResponse)(parent)).Onu = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Unlike the ONU descriptor, this accepts only the two classes that carry the ethertype
		/// value: the get response and the set request. Passing a get request or a set response
		/// throws ArgumentException.
		/// </summary>
		private class AltEthTypeResponseFieldDescriptor : FieldDescriptor<ushort> {
			
			public override string ShortName {
				get {
					return "AltEthType";
				}
			}
			
			public override string LongName {
				get {
					return "Alt Eth Type";
				}
			}
			
			public override string Description {
				get {
					return "Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN";
				}
			}
			
			/// <summary>
			/// Checks the get response first, then the set request. For example, a
			/// SetOnuAdditionalVlanEthertypeResponse fails both tests and reaches the throw.
			/// </summary>
			public override ushort GetValue(object parent) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					return ((GetOnuAdditionalVlanEthertypeResponse)(parent)).AltEthType;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					return ((SetOnuAdditionalVlanEthertypeRequest)(parent)).AltEthType;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Writes through the matched class's AltEthType property. Any ushort is passed on as
			/// given.
			/// </summary>
			public override void SetValue(object parent, ushort value) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					((GetOnuAdditionalVlanEthertypeResponse)(parent)).AltEthType = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					((SetOnuAdditionalVlanEthertypeRequest)(parent)).AltEthType = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Shares the two accepted parent types with AltEthTypeResponseFieldDescriptor; only the
		/// boolean property differs.
		/// </summary>
		private class UseUpResponseFieldDescriptor : FieldDescriptor<bool> {
			
			public override string ShortName {
				get {
					return "UseUp";
				}
			}
			
			public override string LongName {
				get {
					return "Use Up";
				}
			}
			
			public override string Description {
				get {
					return "Use this VLAN type to tag upstream";
				}
			}
			
			/// <summary>
			/// Returns UseUp from a get response or set request, tested in that order; other types
			/// throw.
			/// </summary>
			public override bool GetValue(object parent) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					return ((GetOnuAdditionalVlanEthertypeResponse)(parent)).UseUp;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					return ((SetOnuAdditionalVlanEthertypeRequest)(parent)).UseUp;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, bool value) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					((GetOnuAdditionalVlanEthertypeResponse)(parent)).UseUp = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					((SetOnuAdditionalVlanEthertypeRequest)(parent)).UseUp = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Mirrors UseUpResponseFieldDescriptor for the downstream flag, with the same two accepted
		/// parent types and the same exceptions.
		/// </summary>
		private class UseDownResponseFieldDescriptor : FieldDescriptor<bool> {
			
			public override string ShortName {
				get {
					return "UseDown";
				}
			}
			
			public override string LongName {
				get {
					return "Use Down";
				}
			}
			
			public override string Description {
				get {
					return "Use this VLAN type to tag downstream";
				}
			}
			
			public override bool GetValue(object parent) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					return ((GetOnuAdditionalVlanEthertypeResponse)(parent)).UseDown;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					return ((SetOnuAdditionalVlanEthertypeRequest)(parent)).UseDown;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Sets UseDown on a get response or set request. A null parent throws
			/// ArgumentNullException and any other type throws ArgumentException, leaving the
			/// parent unchanged.
			/// </summary>
			public override void SetValue(object parent, bool value) {
				if (parent == null) { throw new System.ArgumentNullException("parent"); }
				if (((parent != null) 
							&& typeof(GetOnuAdditionalVlanEthertypeResponse).IsAssignableFrom(parent.GetType()))) {
					((GetOnuAdditionalVlanEthertypeResponse)(parent)).UseDown = value;
					return;
				}
				if (((parent != null) 
							&& typeof(SetOnuAdditionalVlanEthertypeRequest).IsAssignableFrom(parent.GetType()))) {
					((SetOnuAdditionalVlanEthertypeRequest)(parent)).UseDown = value;
					return;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
