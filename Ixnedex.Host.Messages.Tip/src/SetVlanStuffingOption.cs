/*
 * Describes message 357 for managing VLAN stuffing on an OLT EPON port: a response type that
 * carries only a port label, and a descriptor that tells the message framework which types,
 * converters and fields belong to the message. The response keeps a non-null PortLabel from
 * construction onward, and packs, sizes, compares and clones itself through that one field. The
 * descriptor pairs the Set request and response with the Get message 356 through converters that
 * call the messages' own To methods. Its nested field descriptors read and write Port, StuffTags
 * and Reserved on any message object whose runtime type holds that field.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#pragma warning disable 1591 // disable warnings for xml documentation tags
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// SetVlanStuffingOption Response Message.
	/// </summary>
	public sealed class SetVlanStuffingOptionResponse : PackableBase, IMessageResponse, IEquatable<SetVlanStuffingOptionResponse>
	{
#pragma warning restore 1591
		#region SetVlanStuffingOption Response Field Allocation
		/// <summary>
		/// The port label is the whole payload of this response, and it is also the one ID field
		/// that the descriptor lists.
		/// </summary>
		private Structures.PortLabel port;

		#endregion SetVlanStuffingOption Response Field Allocation

		#region Constructor(s)
		/// <summary>
		/// Creates a new SetVlanStuffingOption Response. with all values set to default values.
		/// </summary>
		public SetVlanStuffingOptionResponse()
		{
			// Created here so that Port is never null; Equals, Pack, Unpack and GetByteLength
			// dereference it without a check.
			port = new Structures.PortLabel();
		}

		#endregion Constructor(s)

		#region SetVlanStuffingOption Response Fields

		/// <summary>
		/// OLT EPON port to control.
		/// </summary>
		public Structures.PortLabel Port
		{
			get { return port; }
			// Rejecting null keeps the invariant set up by the constructor, so a null port fails
			// here and not later during packing.
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				port = value;
			}
		}
		#endregion SetVlanStuffingOption Response Fields

		#region Methods

		/// <summary>
		/// Must equal the MessageID that SetVlanStuffingOptionDescriptor returns; the matching Get
		/// message uses 356.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 357; } }
		#region IEquatable implementations
		/// <summary>
		/// Checks Equality.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>True, if Equal.</returns>
		public bool Equals(SetVlanStuffingOptionResponse other)
		{
			// A null other gives false; otherwise equality rests on the port label alone, since
			// the response has no other field.
			if(other == null)
				return false;
			if(!Port.Equals(other.Port))
				return false;
			return true;
		}

		#endregion IEquatable implementations

		#region IPackable Methods
		/// <summary>
		/// Packs to the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire form is just the port label's own packed bytes, so Unpack must read the
			// same layout in the same order.
			Port.Pack(writer);
		}
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(System.IO.BinaryReader reader)
		{
			// Reads into the PortLabel instance already held, not into a new one, so any reference
			// taken from Port before the call sees the unpacked values.
			Port.Unpack(reader);
		}
		#endregion IPackable Methods

		#region IHasByteLength Methods

		/// <summary>
		/// Gets the length in bytes.
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			int result = 0;
			// The total is the port label's length alone; any field added to Pack must also be
			// added here, or the framework's size will not match the bytes written.
			result += Port.GetByteLength();
			return result;
		}
		#endregion IHasByteLength Methods

		#region IClonable<T> Methods
		/// <summary>
		/// Returns a copy of this Instance.
		/// </summary>
		/// <returns>
		/// A copy of SetVlanStuffingOption Response.
		/// </returns>
		public SetVlanStuffingOptionResponse Clone()
		{
			SetVlanStuffingOptionResponse result = new SetVlanStuffingOptionResponse();
			// The copy gets the result of Port.Clone(), not this instance's reference, so setting
			// Port on one object does not change which label the other holds.
			result.Port = Port.Clone();
			return result;
		}

		/// <summary>
		/// The explicit ICloneable member forwards to the typed Clone, so both return the same kind
		/// of copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion // IClonable<SetVlanStuffingOption Response> Methods

		#region ToMethods

		/// <summary>
		/// Converts a SetVlanStuffingOption Response to a GetVlanStuffingOption Request.
		/// </summary>
		/// <returns>
		/// A GetVlanStuffingOption Request.
		/// </returns>
		public GetVlanStuffingOptionRequest ToGetRequest()
		{
			// Only Port is carried over; everything else on the new Get request keeps the values
			// its constructor gives.
			GetVlanStuffingOptionRequest result = new GetVlanStuffingOptionRequest();
			result.Port = Port.Clone();
			return result;
		}
		#endregion ToMethods
		#endregion Methods
	}
}
#pragma warning restore 1591 // re-enable warnings for xml documentation tags
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Metadata for message 357 that the framework reads to build, convert and show Set VLAN
	/// Stuffing Option messages without referring to the classes directly.
	/// </summary>
	internal sealed class SetVlanStuffingOptionDescriptor : MessageDescriptor
	{
#pragma warning restore 1591 // re-enable warnings for xml documentation tags
		#region RequestType override

		public override Type RequestType
		{
			get { return typeof(SetVlanStuffingOptionRequest); }
		}

		#endregion
		#region ResponseType override

		public override Type ResponseType
		{
			get { return typeof(SetVlanStuffingOptionResponse); }
		}

		#endregion
		#region MessageID override

		/// <summary>
		/// Has to match the value in SetVlanStuffingOptionResponse's IMessagePart.MessageID.
		/// </summary>
		public override ushort MessageID
		{
			get { return 357; }
		}
		#endregion
		#region ShortName override

		public override string ShortName
		{
			get { return "SetVlanStuffingOption"; }
		}
		#endregion
		#region LongName override

		public override string LongName
		{
			get { return "Set VLAN Stuffing Option"; }
		}
		#endregion
		#region Description override

		public override string Description
		{
			get { return "Manage OLT VLAN stuffing"; }
		}
		#endregion
		#region MessageCategory override

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		#endregion
		#region RequestConverters override

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each get builds a new array. Its one converter turns a Set request into a Get
				// response, tagged with the target message ID 356.
				return new IMessageConverter[]
				{
					new MessageConverter<SetVlanStuffingOptionRequest, GetVlanStuffingOptionResponse>("To Get VLAN Stuffing Option Response", 356, ToGetResponse),
				};
			}
		}
		#endregion
		#region ResponseConverters override

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Mirrors the request converter: a Set response becomes a Get request for message
				// 356, and only the port goes with it.
				return new IMessageConverter[]
				{
					new MessageConverter<SetVlanStuffingOptionResponse, GetVlanStuffingOptionRequest>("To Get VLAN Stuffing Option Request", 356, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Static adapters that hand each conversion to the message's own method, so the converters
		/// hold a plain delegate.
		/// </summary>
		private static GetVlanStuffingOptionResponse ToGetResponse(SetVlanStuffingOptionRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetVlanStuffingOptionRequest ToGetRequest(SetVlanStuffingOptionResponse source)
		{
			return source.ToGetRequest();
		}
		#endregion
		#region GetAllFields override

		/// <summary>
		/// Port, StuffTags and Reserved, in that order; the request list below repeats the same
		/// three.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new PortIDFieldDescriptor(),
				new StuffTagsResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
			};
		}
		#endregion
		#region GetIDFields override

		/// <summary>
		/// Port is the only field that identifies which instance of the message this is.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new PortIDFieldDescriptor(),
			};
		}
		#endregion
		#region GetRequestFields override

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new PortIDFieldDescriptor(),
				new StuffTagsResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
			};
		}
		#endregion
		#region GetResponseFields override

		/// <summary>
		/// Only Port, which matches SetVlanStuffingOptionResponse, the class whose sole field is
		/// the port label.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new PortIDFieldDescriptor(),
			};
		}
		#endregion
		#region MessageFieldDescriptors
		/// <summary>
		/// The only field descriptor here that accepts all four VLAN stuffing message classes as
		/// parent.
		/// </summary>
		private class PortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
		{
			#region ShortName override

			public override string ShortName
			{
				get { return "Port"; }
			}
			#endregion
			#region LongName override

			public override string LongName
			{
				get { return "Port"; }
			}
			#endregion
			#region Description override

			public override string Description
			{
				get { return "OLT EPON port to control"; }
			}
			#endregion
			#region GetValue/SetValue methods

			public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				// The types are tested in order and the first match wins; a
				// SetVlanStuffingOptionResponse fails the first three checks and returns its Port
				// at the fourth. Any other type falls through to the ArgumentException.
				if(parent != null && typeof(GetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
					return ((GetVlanStuffingOptionRequest)parent).Port;
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
					return ((GetVlanStuffingOptionResponse)parent).Port;
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
					return ((SetVlanStuffingOptionRequest)parent).Port;
				if(parent != null && typeof(SetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
					return ((SetVlanStuffingOptionResponse)parent).Port;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Each branch goes through the target class's Port setter; for
			/// SetVlanStuffingOptionResponse a null value makes that setter throw
			/// ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetVlanStuffingOptionRequest)parent).Port = value;
					return;
				}
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetVlanStuffingOptionResponse)parent).Port = value;
					return;
				}
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetVlanStuffingOptionRequest)parent).Port = value;
					return;
				}
				if(parent != null && typeof(SetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetVlanStuffingOptionResponse)parent).Port = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion GetValue/SetValue methods

		}
		/// <summary>
		/// StuffTags is reached only on GetVlanStuffingOptionResponse and
		/// SetVlanStuffingOptionRequest; any other parent, SetVlanStuffingOptionResponse included,
		/// ends in ArgumentException.
		/// </summary>
		private class StuffTagsResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region ShortName override

			public override string ShortName
			{
				get { return "StuffTags"; }
			}
			#endregion
			#region LongName override

			public override string LongName
			{
				get { return "Stuff Tags"; }
			}
			#endregion
			#region Description override

			public override string Description
			{
				get { return "Stuff tags"; }
			}
			#endregion
			#region GetValue/SetValue methods

			public override System.Boolean GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
					return ((GetVlanStuffingOptionResponse)parent).StuffTags;
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
					return ((SetVlanStuffingOptionRequest)parent).StuffTags;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, System.Boolean value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetVlanStuffingOptionResponse)parent).StuffTags = value;
					return;
				}
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetVlanStuffingOptionRequest)parent).StuffTags = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion GetValue/SetValue methods

		}
		/// <summary>
		/// Reserved is a ushort found on the same two classes as StuffTags, so any other parent
		/// ends in ArgumentException.
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			#region ShortName override

			public override string ShortName
			{
				get { return "Reserved"; }
			}
			#endregion
			#region LongName override

			public override string LongName
			{
				get { return "Reserved"; }
			}
			#endregion
			#region Description override

			public override string Description
			{
				get { return "Set to 0"; }
			}
			#endregion
			#region GetValue/SetValue methods

			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
					return ((GetVlanStuffingOptionResponse)parent).Reserved;
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
					return ((SetVlanStuffingOptionRequest)parent).Reserved;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The value is written as given; nothing here forces it to 0, whatever the description
			/// says.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetVlanStuffingOptionResponse)parent).Reserved = value;
					return;
				}
				if(parent != null && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetVlanStuffingOptionRequest)parent).Reserved = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion GetValue/SetValue methods

		}
		#endregion MessageFieldDescriptors
	}
}
