namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.ComponentModel.Design;
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using Utilities;
	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// Get Universal Scratch Pad Area Response
	/// </summary>
	public class GetUniversalScratchPadAreaResponse : GetUniversalScratchPadAreaResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, IEquatable<GetUniversalScratchPadAreaResponse>
	{
		public const ushort MessageID = 77;
		/// <summary>
		/// Constructor
		/// </summary>
		public GetUniversalScratchPadAreaResponse()
			: base()
		{
		}

		/// <summary>
		/// The message ID reported to and used by Ixnedex Host/OAM applications.
		/// Corresponds to the "msgtype" portion of the PDU.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return MessageID;
			}
		}

		/// <summary>
		/// Used for IEquatable
		/// </summary>
		public bool Equals(GetUniversalScratchPadAreaResponse other)
		{
			if(other == null)
			{
				return false;
			}
			// Field comparison is left to the base class; this method adds only the null check.
			return base.Equals(other);
		}

		/// <summary>
		/// Pack
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Return the maximum byte length this message may have.
		/// </summary>
		public override int GetByteLength()
		{
			// No extra fields are added here, so the maximum length is the base class's length.
			int totalLength = base.GetByteLength();

			return totalLength;
		}

		/// <summary>
		/// Clone
		/// </summary>
		public GetUniversalScratchPadAreaResponse Clone()
		{
			GetUniversalScratchPadAreaResponse other = new GetUniversalScratchPadAreaResponse();
			// Copies the list rather than sharing it, so later edits to the clone's scratch pad
			// leave this response unchanged.
			other.Val = (BoundedList<byte>)this.Val.Clone();

			return other;
		}

		/// <summary>
		/// Clone
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this message to a Set message with the same field values.
		/// </summary>
		public SetUniversalScratchPadAreaRequest ToSetRequest()
		{
			SetUniversalScratchPadAreaRequest message = new SetUniversalScratchPadAreaRequest();
			// The Set request gets its own copy of the 512-byte buffer, so editing the request
			// before sending does not alter the response it was built from.
			message.Val = (BoundedList<byte>)this.Val.Clone();
			return message;
		}
	}

		/// <summary>
		/// Get Universal Scratch Pad Area Response
		/// </summary>
		class GetUniversalScratchPadAreaDescriptor : MessageDescriptor
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public GetUniversalScratchPadAreaDescriptor()
				: base(
					typeof(GetUniversalScratchPadAreaRequest),
					typeof(GetUniversalScratchPadAreaResponse),
					GetUniversalScratchPadAreaResponse.MessageID,
					"GetUniversalScratchPadArea",
					"Get Universal Scratch Pad Area",
					"OLT scratchpad read/write",
					Categories.OltLowLevel)
			{
			}

			/// <summary>
			/// Converters from request type(s) to this message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get
				{
					// A Get request has no fields, so it converts to an empty Set response; this
					// lets a recorded read be replayed as a write exchange.
					return new IMessageConverter[]
					{
						new MessageConverter<GetUniversalScratchPadAreaRequest, SetUniversalScratchPadAreaResponse>(
							"Set Universal Scratch Pad Area Response", SetUniversalScratchPadAreaResponse.MessageID, 
							ToSetResponse),
					};
				}
			}

			/// <summary>
			/// Converters from response type(s) to this message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get
				{
					// A Get response carries the full scratch pad, so it becomes a Set request
					// that writes the same bytes back.
					return new IMessageConverter[]
					{
						new MessageConverter<GetUniversalScratchPadAreaResponse, SetUniversalScratchPadAreaRequest>(
							"Set Universal Scratch Pad Area Request", SetUniversalScratchPadAreaRequest.MessageID, 
							ToSetRequest),
					};
				}
			}

			#region Converter methods

			private static SetUniversalScratchPadAreaResponse ToSetResponse(GetUniversalScratchPadAreaRequest source)
			{
				return source.ToSetResponse();
			}

			private static SetUniversalScratchPadAreaRequest ToSetRequest(GetUniversalScratchPadAreaResponse source)
			{
				return source.ToSetRequest();
			}

			#endregion

            /// <summary>
            /// Get all fields in this message
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                // Val is the only field, and it appears in the response only, so both lists hold
                // the same single descriptor.
                return new IFieldDescriptor[]
                {
                    new GetUniversalScratchPadArea_Response_ValFieldDescriptor(),
                };
            }

            /// <summary>
            /// Get all fields in the response portion of this message
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                return new IFieldDescriptor[]
                {
                    new GetUniversalScratchPadArea_Response_ValFieldDescriptor(),
                };
            }
		}

        /// <summary>
        /// Field descriptor for the <see cref="GetUniversalScratchPadAreaResponse.Val" /> field.
        /// </summary>
        class GetUniversalScratchPadArea_Response_ValFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetUniversalScratchPadAreaResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetUniversalScratchPadArea_Response_ValFieldDescriptor()
                : base("Val", "Val", "Value")
            {
            }

            /// <summary>
            /// The default DisplayMode information and hints for GUI software
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    // Shown as hex because the scratch pad is raw bytes with no numeric meaning as
                    // a whole.
                    return FieldDisplayMode.Hex;
                }
            }

            /// <summary>
            /// The ListFieldInfo for any fields whose values are lists, null if this field's value is not a list.
            /// The ListFieldInfo's generic type must match this field's value type.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // The area is fixed at exactly 512 bytes: minimum and maximum are both 512, so an
                // editor can neither grow nor shrink the list.
                return new ListFieldInfo<byte>(512, 512, null, null);
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override BoundedList<byte> GetValue(GetUniversalScratchPadAreaResponseBase parent)
            {
                return parent.Val;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetUniversalScratchPadAreaResponseBase parent, BoundedList<byte> value)
            {
                parent.Val = value;
            }
        }
}
