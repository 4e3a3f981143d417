/*
 * Defines the reply to message 195, whose only content is the target ONU's MAC address, and the
 * descriptor that registers the set request and this reply under that ID. The descriptor supplies
 * display names, the Rstp category, and converters that turn a set request or set reply into the
 * matching get-side message. It also supplies a set of field descriptors. Each field descriptor
 * reads or writes one property on whichever RSTP control message class it recognizes. It tests the
 * parent's type in turn and throws ArgumentException when none match. The request field list holds
 * the full bridge and port settings, while the reply and ID lists hold only Target.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The whole payload of this reply is the Target MAC, so equality, cloning, packing and byte
	/// length all reduce to that one field.
	/// </summary>
	public sealed class SetOnuRstpControlResponse : PackableBase,
						   IMessageResponse,
						   IHasByteLength,
						   ICloneable,
						   IEquatable<SetOnuRstpControlResponse>
	{
		private MacAddress target;

		public SetOnuRstpControlResponse()
		{
			target = new MacAddress();
		}

		public MacAddress Target
		{
			get
			{
				return target;
			}
			// Rejecting null here lets Pack, Unpack, Equals, Clone and ToGetRequest dereference
			// Target without checking it first.
			set
			{
				if (Object.Equals(value, null))
				{
					throw new ArgumentNullException();
				}
				target = value;
			}
		}

		ushort IMessagePart.MessageID 
		{ 
			get 
			{ 
				return 195; 
			} 
		}

		public bool Equals(SetOnuRstpControlResponse other)
		{
			if (Object.Equals(other, null))
			{
				return false;
			}
			return Target.Equals(other.Target);
		}

		/// <summary>
		/// Writes only the Target MAC; with GetByteLength returning 6, a packed reply is 6 bytes
		/// long.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks into the MacAddress instance the constructor created rather than assigning a new
		/// one.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Target.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int length = 0;
			length += 6;//Target
			return length;
		}
		
		public SetOnuRstpControlResponse Clone()
		{
			SetOnuRstpControlResponse copy = new SetOnuRstpControlResponse();
			copy.Target = this.Target.Clone();
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
	
		/// <summary>
		/// Builds a GetOnuRstpControlRequest aimed at the same ONU by giving it a clone of Target;
		/// the descriptor's ResponseConverters reaches this through its static ToGetRequest.
		/// </summary>
		public GetOnuRstpControlRequest ToGetRequest()
		{
			GetOnuRstpControlRequest converted = new GetOnuRstpControlRequest();
			converted.Target = this.Target.Clone();
			return converted;
		}
	}
	
	/// <summary>
	/// Ties message ID 195 to SetOnuRstpControlRequest and SetOnuRstpControlResponse and tells the
	/// framework how to name, categorize, convert and inspect them.
	/// </summary>
	internal sealed class SetOnuRstpControlDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof(SetOnuRstpControlRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(SetOnuRstpControlResponse);
			}
		}

		/// <summary>
		/// Matches the 195 that SetOnuRstpControlResponse reports through IMessagePart.MessageID,
		/// since both identify the same message.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 195;
			}
		}
		
		/// <summary>
		/// ShortName repeats the class-name stem, while LongName and Description are free display
		/// text.
		/// </summary>
		public override string ShortName
		{
			get
			{
				return "SetOnuRstpControl";
			}
		}

		public override string LongName
		{
			get
			{
				return "Set ONU RSTP Control";
			}
		}

		public override string Description
		{
			get
			{
				return "ONU RSTP control";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Rstp;
			}
		}
		
		/// <summary>
		/// Every read of this property builds a new converter array. Its single converter turns a
		/// set request into a GetOnuRstpControlResponse through the static ToGetResponse below,
		/// which forwards to the request's own ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuRstpControlRequest, GetOnuRstpControlResponse>("To Get ONU RSTP Control Response", 194, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Mirrors RequestConverters for the reply side: a set reply becomes a
		/// GetOnuRstpControlRequest aimed at the same Target, through ToGetRequest below.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuRstpControlResponse, GetOnuRstpControlRequest>("To Get ONU RSTP Control Request", 194, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Static adapters with the source-to-target shape the converters take, each forwarding to
		/// the instance method of the same name.
		/// </summary>
		static private GetOnuRstpControlResponse ToGetResponse(SetOnuRstpControlRequest source)
		{
			return source.ToGetResponse();
		}

		static private GetOnuRstpControlRequest ToGetRequest(SetOnuRstpControlResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Lists all nine field descriptors; GetRequestFields returns the same nine in the same
		/// order, because the set request carries the whole RSTP configuration.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
				new BridgePriResponseFieldDescriptor(),
				new BridgeModeResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new MaxAgeWhenRootResponseFieldDescriptor(),
				new HelloTimeWhenRootResponseFieldDescriptor(),
				new ForwardDelayWhenRootResponseFieldDescriptor(),
				new PortsCountResponseFieldDescriptor(),
				new PortsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Target alone identifies which ONU a message concerns, so it is the only ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
				new BridgePriResponseFieldDescriptor(),
				new BridgeModeResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new MaxAgeWhenRootResponseFieldDescriptor(),
				new HelloTimeWhenRootResponseFieldDescriptor(),
				new ForwardDelayWhenRootResponseFieldDescriptor(),
				new PortsCountResponseFieldDescriptor(),
				new PortsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The reply carries nothing but Target, so only that descriptor applies to it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Target exists on all four RSTP control message classes, so this descriptor checks each
		/// in turn. The other field descriptors here accept only GetOnuRstpControlResponse and
		/// SetOnuRstpControlRequest.
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get
				{
					return "Target";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Target";
				}
			}

			public override string Description
			{
				get
				{
					return "Target ONU MAC address";
				}
			}

			/// <summary>
			/// Example: a SetOnuRstpControlResponse fails the first three type tests and returns
			/// its Target from the fourth; a parent of any other type falls through to the
			/// ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlRequest)parent).Target;
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).Target;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).Target;
				}
				if ((parent != null) && typeof(SetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlResponse)parent).Target;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Hands value to the parent's Target setter; on SetOnuRstpControlResponse that setter
			/// throws ArgumentNullException for null, so a null value fails there rather than in
			/// this method.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlRequest)parent).Target = value;
					return;
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).Target = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).Target = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlResponse)parent).Target = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Bridge priority is read and written as a raw UInt16 on the get reply or the set request
		/// only. Passing a SetOnuRstpControlResponse or GetOnuRstpControlRequest throws
		/// ArgumentException, since neither appears in the type tests.
		/// </summary>
		private class BridgePriResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get
				{
					return "BridgePri";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Bridge Pri";
				}
			}

			public override string Description
			{
				get
				{
					return "Bridge priority";
				}
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).BridgePri;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).BridgePri;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).BridgePri = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).BridgePri = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Follows the same two-class pattern for the OnuRstpBridgeMode value; no range check
		/// happens in this descriptor, so whatever the parent's property accepts is stored.
		/// </summary>
		private class BridgeModeResponseFieldDescriptor : FieldDescriptor<OnuRstpBridgeMode>
		{
			public override string ShortName
			{
				get
				{
					return "BridgeMode";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Bridge Mode";
				}
			}

			public override string Description
			{
				get
				{
					return "RSTP bridge mode";
				}
			}

			public override OnuRstpBridgeMode GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).BridgeMode;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).BridgeMode;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, OnuRstpBridgeMode value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).BridgeMode = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).BridgeMode = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The Reserved byte has a working SetValue and CanSetValue is not overridden here. Only
		/// the Description text warns against using it.
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName
			{
				get
				{
					return "Reserved";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Reserved";
				}
			}

			public override string Description
			{
				get
				{
					return "Reserved -- do not use";
				}
			}

			public override Byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).Reserved;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).Reserved;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, Byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).Reserved = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).Reserved = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Returns and stores the UInt16 unchanged; unlike the hello-time and forward-delay fields,
		/// its Description names no unit.
		/// </summary>
		private class MaxAgeWhenRootResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get
				{
					return "MaxAgeWhenRoot";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Max Age When Root";
				}
			}

			public override string Description
			{
				get
				{
					return "Maximum age when root";
				}
			}

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).MaxAgeWhenRoot;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).MaxAgeWhenRoot;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).MaxAgeWhenRoot = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).MaxAgeWhenRoot = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class HelloTimeWhenRootResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get
				{
					return "HelloTimeWhenRoot";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Hello Time When Root";
				}
			}

			public override string Description
			{
				get
				{
					return "Hello time when root (x 10ms)";
				}
			}

			/// <summary>
			/// Returns the stored count with no scaling. By the Description's unit of 10 ms, a
			/// value of 200 would mean 2 seconds.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).HelloTimeWhenRoot;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).HelloTimeWhenRoot;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).HelloTimeWhenRoot = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).HelloTimeWhenRoot = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class ForwardDelayWhenRootResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get
				{
					return "ForwardDelayWhenRoot";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Forward Delay When Root";
				}
			}

			public override string Description
			{
				get
				{
					return "Forward delay when root (x 10ms)";
				}
			}

			/// <summary>
			/// Same raw pass-through as HelloTimeWhenRoot; by the Description's unit, 1500 stands
			/// for 15 seconds.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).ForwardDelayWhenRoot;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).ForwardDelayWhenRoot;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).ForwardDelayWhenRoot = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).ForwardDelayWhenRoot = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes the number of Ports entries as a Byte. CanSetValue returns false and there is no
		/// SetValue override, so the framework is told this field is read-only.
		/// </summary>
		private class PortsCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName
			{
				get
				{
					return "PortsCount";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Ports Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Ports";
				}
			}

			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}


			public override Byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).PortsCount;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).PortsCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes the Ports list, a BoundedList of OnuRstpControlPort, for the same two message
		/// classes as the other settings fields.
		/// </summary>
		private class PortsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpControlPort>>
		{
			public override string ShortName
			{
				get
				{
					return "Ports";
				}
			}
	
			public override string LongName
			{
				get
				{
					return "Ports";
				}
			}

			public override string Description
			{
				get
				{
					return "RSTP port information (x 10ms)";
				}
			}

			public override IListFieldInfo GetListInfo()
			{
				// The count field handed to the list info is PortsCount, which holds the length of
				// this list.
				return new ListFieldInfo<OnuRstpControlPort>(null, null, new PortsCountResponseFieldDescriptor(), null);
			}

			public override BoundedList<OnuRstpControlPort> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetOnuRstpControlResponse)parent).Ports;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetOnuRstpControlRequest)parent).Ports;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Assigns the given BoundedList object to the parent's Ports property; this descriptor
			/// makes no check of its length against PortsCount.
			/// </summary>
			public override void SetValue(object parent, BoundedList<OnuRstpControlPort> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if ((parent != null) && typeof(GetOnuRstpControlResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetOnuRstpControlResponse)parent).Ports = value;
					return;
				}
				if ((parent != null) && typeof(SetOnuRstpControlRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetOnuRstpControlRequest)parent).Ports = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
#pragma warning restore 1591
