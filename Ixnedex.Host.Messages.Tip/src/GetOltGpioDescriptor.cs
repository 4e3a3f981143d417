/*
 * Registers message 72 with the message framework: it names the request and response types, places
 * them in the OLT low-level category, and supplies field accessors that read or write a named
 * value on any message object passed in as an untyped parent. The converters link message 72 to
 * message 73. A get request becomes a set response, and a get response becomes a set request, by
 * calling the message classes' own conversion methods. The field lists split the three fields by
 * role: the pin index identifies the message and appears in both directions, while direction and
 * value appear only in the response. Each list or converter enumeration creates new descriptor
 * objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetOltGpioDescriptor : MessageDescriptor
	{
		#region Constructors
		#endregion
		#region Properties
		public override Type RequestType
		{
			get { return typeof(GetOltGpioRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOltGpioResponse); }
		}

		public override ushort MessageID
		{
			// Matches the value that GetOltGpioRequest and GetOltGpioResponse return from
			// IMessagePart.MessageID; changing one without the others leaves them disagreeing.
			get { return (ushort)72; }
		}

		public override string ShortName
		{
			get { return "GetOltGpio"; }
		}

		public override string LongName
		{
			get { return "Get OLT GPIO"; }
		}

		public override string Description
		{
			get { return "OLT GPIO Legacy"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The converter names ID 73, the value SetOltGpioResponse reports; only the pin
				// index carries over, since that is the one field a set response holds.
				yield return (new MessageConverter<GetOltGpioRequest, SetOltGpioResponse>("To Set OLT GPIO Response", (ushort)73, ToSetResponse));
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A get response carries all three fields, so the resulting set request copies pin
				// index, direction and value, which lets a state that was read be written back
				// unchanged.
				yield return (new MessageConverter<GetOltGpioResponse, SetOltGpioRequest>("To Set OLT GPIO Request", (ushort)73, ToSetRequest));
			}
		}
		#endregion
		#region Methods
		private static SetOltGpioResponse ToSetResponse(GetOltGpioRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOltGpioRequest ToSetRequest(GetOltGpioResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Pin index, direction, value: the same order in which GetOltGpioResponse.Pack writes
		/// them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return (new PinIdxIDFieldDescriptor());
			yield return (new DirResponseFieldDescriptor());
			yield return (new ValResponseFieldDescriptor());
		}

		/// <summary>
		/// The pin index is the only identifying field, and it is the field
		/// GetOltGpioRequest.SendResult compares between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return (new PinIdxIDFieldDescriptor());
		}

		/// <summary>
		/// The request carries only the pin to query.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return (new PinIdxIDFieldDescriptor());
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return (new PinIdxIDFieldDescriptor());
			yield return (new DirResponseFieldDescriptor());
			yield return (new ValResponseFieldDescriptor());
		}
		#endregion
		#region Sub Class: PinIdxIDFieldDescriptor
		/// <summary>
		/// Reads and writes the pin index on all four GPIO message types, get and set alike, so one
		/// descriptor serves the ID field of messages 72 and 73.
		/// </summary>
		private class PinIdxIDFieldDescriptor : FieldDescriptor<byte>
		{
			#region Constructors
			public PinIdxIDFieldDescriptor(){}
			#endregion
			#region Properties
			public override string ShortName
			{
				get { return "PinIdx"; }
			}

			public override string LongName
			{
				get { return "Pin Idx"; }
			}

			public override string Description
			{
				get { return "Gpio Purpose"; }
			}
			#endregion
			#region Methods
			/// <summary>
			/// Tests the parent's type in turn and casts to read the field; a null parent raises
			/// ArgumentNullException and any other type raises ArgumentException.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioRequest)
				{
					return ((GetOltGpioRequest)parent).PinIdx;
				}

				if (parent is GetOltGpioResponse)
				{
					return ((GetOltGpioResponse)parent).PinIdx;
				}

				if (parent is SetOltGpioRequest)
				{
					return ((SetOltGpioRequest)parent).PinIdx;
				}

				if (parent is SetOltGpioResponse)
				{
					return ((SetOltGpioResponse)parent).PinIdx;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same type checks as GetValue, writes through the property and returns at
			/// the first match.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioRequest)
				{
					((GetOltGpioRequest)parent).PinIdx = value;
					return;
				}

				if (parent is GetOltGpioResponse)
				{
					((GetOltGpioResponse)parent).PinIdx = value;
					return;
				}

				if (parent is SetOltGpioRequest)
				{
					((SetOltGpioRequest)parent).PinIdx = value;
					return;
				}

				if (parent is SetOltGpioResponse)
				{
					((SetOltGpioResponse)parent).PinIdx = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion
			#region Operators
			#endregion
		}
		#endregion
		#region Sub Class: DirResponseFieldDescriptor
		/// <summary>
		/// Only GetOltGpioResponse and SetOltGpioRequest have a direction field, so a get request
		/// or set response passed as parent raises ArgumentException.
		/// </summary>
		private class DirResponseFieldDescriptor : FieldDescriptor<OltLegacyGpioDir>
		{
			#region Constructors
			public DirResponseFieldDescriptor(){}
			#endregion
			#region Properties
			public override string ShortName
			{
				get { return "Dir"; }
			}

			public override string LongName
			{
				get { return "Dir"; }
			}

			public override string Description
			{
				get { return "GPIO direction"; }
			}
			#endregion
			#region Methods
			public override OltLegacyGpioDir GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioResponse)
				{
					return ((GetOltGpioResponse)parent).Dir;
				}

				if (parent is SetOltGpioRequest)
				{
					return ((SetOltGpioRequest)parent).Dir;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OltLegacyGpioDir value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioResponse)
				{
					((GetOltGpioResponse)parent).Dir = value;
					return;
				}

				if (parent is SetOltGpioRequest)
				{
					((SetOltGpioRequest)parent).Dir = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion
			#region Operators
			#endregion
		}
		#endregion
		#region Sub Class: ValResponseFieldDescriptor
		/// <summary>
		/// Covers the same two types as the direction descriptor; the field is a bool, so true and
		/// false are its only values.
		/// </summary>
		private class ValResponseFieldDescriptor : FieldDescriptor<bool>
		{
			#region Constructors
			public ValResponseFieldDescriptor(){}
			#endregion
			#region Properties
			public override string ShortName
			{
				get { return "Val"; }
			}

			public override string LongName
			{
				get { return "Val"; }
			}

			public override string Description
			{
				get { return "GPIO value"; }
			}
			#endregion
			#region Methods
			public override bool GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioResponse)
				{
					return ((GetOltGpioResponse)parent).Val;
				}

				if (parent is SetOltGpioRequest)
				{
					return ((SetOltGpioRequest)parent).Val;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, bool value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltGpioResponse)
				{
					((GetOltGpioResponse)parent).Val = value;
					return;
				}

				if (parent is SetOltGpioRequest)
				{
					((SetOltGpioRequest)parent).Val = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion
			#region Operators
			#endregion
		}
		#endregion
	}

}
