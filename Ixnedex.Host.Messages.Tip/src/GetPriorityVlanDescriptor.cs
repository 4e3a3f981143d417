/*
 * Describes the GetPriorityVlan message to the message framework: its request and response types,
 * ID 125, names, Classification category and the field descriptors for each side. A request
 * carries only the Link MAC address. A response also carries NetVid, UpCos, PriSelect, MinPri,
 * MaxPri and TransmitNonTos. Two converters tie the message to SetPriorityVlan. One turns a
 * request into a SetPriorityVlanResponse that keeps just the Link. The other turns a response into
 * a SetPriorityVlanRequest that carries every setting. The private field descriptors read and
 * write those properties on whichever message object is passed in, choosing the branch by runtime
 * type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetPriorityVlanDescriptor : MessageDescriptor
	{
		#region Properties

        public override Type RequestType
        {
            get { return typeof(GetPriorityVlanRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetPriorityVlanResponse); }
        }

        /// <summary>
        /// The request and response classes return the same 125 from IMessagePart.MessageID, so
        /// this value has to be kept in step with them.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 125; }
        }

        public override String ShortName
        {
            get { return "GetPriorityVlan"; }
         }

        public override String LongName
        {
            get { return "Get Priority VLAN"; }
         }

        public override String Description
        {
            get { return "Link Priority VLAN"; }
         }

        public override ICategory Category
        {
            get { return Categories.Classification; }
         }

        /// <summary>
        /// Offers one conversion of a request into a SetPriorityVlanResponse.
        /// GetPriorityVlanRequest.ToSetResponse copies only a clone of Link into the new message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetPriorityVlanRequest, SetPriorityVlanResponse>("To Set Priority VLAN Response",126, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Offers one conversion of a read-back response into a SetPriorityVlanRequest.
        /// ToSetRequest copies all seven values, cloning Link, so a setting that was read can be
        /// edited and sent back without touching the original response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetPriorityVlanResponse, SetPriorityVlanRequest>("To Set Priority VLAN Request",126, ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Static wrappers around the message methods, in the form MessageConverter takes as its
        /// conversion function.
        /// </summary>
        private static SetPriorityVlanResponse ToSetResponse(GetPriorityVlanRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetPriorityVlanRequest ToSetRequest(GetPriorityVlanResponse source)
        {
            return source.ToSetRequest();
        }

		#endregion
		
		#region IMessageDescriptor Members

		/// <summary>
		/// Holds the same seven descriptors as GetResponseFields, because the request's only field,
		/// Link, is already among them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
			
			fields.Add(new LinkIDFieldDescriptor());
			fields.Add(new NetVidResponseFieldDescriptor());
			fields.Add(new UpCosResponseFieldDescriptor());
			fields.Add(new PriSelectResponseFieldDescriptor());
			fields.Add(new MinPriResponseFieldDescriptor());
			fields.Add(new MaxPriResponseFieldDescriptor());
			fields.Add(new TransmitNonTosResponseFieldDescriptor());
			return fields;
		}

        /// <summary>
        /// Link is the ID field. GetPriorityVlanRequest.SendResult throws IDFieldMismatchException
        /// when a successful response's Link differs from the request's Link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
			List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
			
			fields.Add(new LinkIDFieldDescriptor());
			return fields;
        }

        /// <summary>
        /// Lists only Link, which matches the request's Pack writing only the 6-byte link. The
        /// other descriptors throw ArgumentException on a GetPriorityVlanRequest, so listing one of
        /// them here would fail when it is applied to a request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
			
			fields.Add(new LinkIDFieldDescriptor());
			return fields;
        }

        /// <summary>
        /// Follows the order in which GetPriorityVlanResponse packs and unpacks its fields. The
        /// sizes are 6 + 2 + 1 + 1 + 1 + 1 + 1 = 13 bytes, the total that GetByteLength returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			List<IFieldDescriptor> fields = new List<IFieldDescriptor>();
			
			fields.Add(new LinkIDFieldDescriptor());
			fields.Add(new NetVidResponseFieldDescriptor());
			fields.Add(new UpCosResponseFieldDescriptor());
			fields.Add(new PriSelectResponseFieldDescriptor());
			fields.Add(new MinPriResponseFieldDescriptor());
			fields.Add(new MaxPriResponseFieldDescriptor());
			fields.Add(new TransmitNonTosResponseFieldDescriptor());
			return fields;
        }
		#endregion

		#region Field Descriptors

		#region LinkIDFieldDescriptor
		/// <summary>
		/// The only descriptor here that accepts all four message types, so Link can be read or
		/// written on both the Get messages and the Set messages that the converters produce.
		/// </summary>
		private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "Link"; }
            }

            public override String LongName
            {
                get { return "Link"; }
            }

            public override String Description
            {
                get { return "Link"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// Tests the types in order and returns from the first match. GetPriorityVlanRequest
			/// and GetPriorityVlanResponse are sealed, so for those two IsAssignableFrom is true
			/// only for that exact type.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				// Null fails here with ArgumentNullException rather than with the
				// ArgumentException below.
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanRequest)parent;
                    return typedMsg.Link;
                }

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.Link;
                }

                // The Set branches let the same descriptor work on the output of ToSetRequest and
                // ToSetResponse.
                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.Link;
                }

                if (parent != null && typeof(SetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanResponse)parent;
                    return typedMsg.Link;
                }

				// Reached for any object that is not one of the four message types.
				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Stores the reference as given, without cloning. On the Get types the Link setter
            /// throws ArgumentNullException for a null value. The converters clone Link themselves,
            /// so their outputs never share it with the source message.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanRequest)parent;
                    typedMsg.Link = value;
                    return;
                }

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.Link = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.Link = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanResponse)parent;
                    typedMsg.Link = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region NetVidResponseFieldDescriptor
		/// <summary>
		/// Accepts only GetPriorityVlanResponse and SetPriorityVlanRequest, the two types that
		/// carry the full setting. A GetPriorityVlanRequest falls through to ArgumentException,
		/// which is why this descriptor appears in GetResponseFields and GetAllFields but not in
		/// GetRequestFields.
		/// </summary>
		private class NetVidResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "NetVid"; }
            }

            public override String LongName
            {
                get { return "Net Vid"; }
            }

            public override String Description
            {
                get { return "Network VLAN ID"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// The response is tested first, then the set request; any other non-null object
			/// throws.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.NetVid;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.NetVid;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Stores the full UInt16. The response packs it with BinaryWriter, which writes two
            /// bytes in little-endian order; for example, 100 becomes 0x64 0x00.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.NetVid = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.NetVid = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region UpCosResponseFieldDescriptor
		/// <summary>
		/// Same two accepted types as NetVid. UpCos is a single byte on the wire, and any value
		/// from 0 to 255 is passed through unchanged.
		/// </summary>
		private class UpCosResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "UpCos"; }
            }

            public override String LongName
            {
                get { return "Up Cos"; }
            }

            public override String Description
            {
                get { return "Upstream COS"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// The response is checked first; a SetPriorityVlanRequest is read through its own
			/// UpCos property.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.UpCos;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.UpCos;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Writes the byte as given; nothing here limits it to a smaller range.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.UpCos = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.UpCos = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region PriSelectResponseFieldDescriptor
		/// <summary>
		/// PriSelect is an enum that the response packs as one byte with a (byte) cast and restores
		/// by casting the byte back. A new GetPriorityVlanResponse starts at PriSelect.COS.
		/// </summary>
		private class PriSelectResponseFieldDescriptor : FieldDescriptor<PriSelect>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "PriSelect"; }
            }

            public override String LongName
            {
                get { return "Pri Select"; }
            }

            public override String Description
            {
                get { return "Priority select"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// Returns the enum value itself; the byte form exists only in Pack and Unpack.
			/// </summary>
			public override PriSelect GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.PriSelect;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.PriSelect;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Any PriSelect value is stored as given, including one without a named member.
            /// </summary>
            public override void SetValue(object parent, PriSelect value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.PriSelect = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.PriSelect = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region MinPriResponseFieldDescriptor
		/// <summary>
		/// MinPri is one byte, packed right after PriSelect and before MaxPri in the response.
		/// </summary>
		private class MinPriResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "MinPri"; }
            }

            public override String LongName
            {
                get { return "Min Pri"; }
            }

            public override String Description
            {
                get { return "Min prin"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// Reads MinPri on its own; its relation to MaxPri is not checked here.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.MinPri;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.MinPri;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Sets MinPri without comparing it to MaxPri, so the two can be written in either
            /// order.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.MinPri = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.MinPri = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region MaxPriResponseFieldDescriptor
		/// <summary>
		/// MaxPri is one byte, packed after MinPri and before TransmitNonTos in the response.
		/// </summary>
		private class MaxPriResponseFieldDescriptor : FieldDescriptor<byte>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "MaxPri"; }
            }

            public override String LongName
            {
                get { return "Max Pri"; }
            }

            public override String Description
            {
                get { return "Max pri"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// Reads MaxPri from the response or the set request, and throws ArgumentException for
			/// any other type.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.MaxPri;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.MaxPri;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Writes MaxPri as given; a value below MinPri is stored without complaint.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.MaxPri = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.MaxPri = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion
		#region TransmitNonTosResponseFieldDescriptor
		/// <summary>
		/// TransmitNonTos is the last field in the response. BinaryWriter.Write(Boolean) stores it
		/// as one byte, 1 for true and 0 for false, and ReadBoolean treats any nonzero byte as
		/// true.
		/// </summary>
		private class TransmitNonTosResponseFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region Properties
			
			public override String ShortName
            {
                get { return "TransmitNonTos"; }
            }

            public override String LongName
            {
                get { return "Transmit Non Tos"; }
            }

            public override String Description
            {
                get { return "Transmit non TOS frames"; }
            }
			#endregion
			
			#region Property values
			/// <summary>
			/// Returns the flag from a GetPriorityVlanResponse or a SetPriorityVlanRequest.
			/// </summary>
			public override Boolean GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    return typedMsg.TransmitNonTos;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    return typedMsg.TransmitNonTos;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}

            /// <summary>
            /// Sets the flag. A GetPriorityVlanRequest has no such field and lands on the
            /// ArgumentException below.
            /// </summary>
            public override void SetValue(object parent, Boolean value)
            {
				if (parent == null) { throw new ArgumentNullException("parent"); }				

                if (parent != null && typeof(GetPriorityVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (GetPriorityVlanResponse)parent;
                    typedMsg.TransmitNonTos = value;
                    return;
                }

                if (parent != null && typeof(SetPriorityVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var typedMsg = (SetPriorityVlanRequest)parent;
                    typedMsg.TransmitNonTos = value;
                    return;
                }

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion			
		}
		#endregion

		#endregion
	}
}
