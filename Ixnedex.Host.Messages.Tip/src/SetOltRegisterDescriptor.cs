/*
 * Registers message 71, the OLT register write, with the message framework: it names the request
 * and response types, puts them in the OLT low-level category and supplies field accessors for the
 * register number and value. Converters link it to message ID 70. A set request becomes a get
 * response, and a set response becomes a get request, by calling those classes' own conversion
 * methods. The register number identifies the message and appears in both directions, while the
 * value appears only in the request; both fields display in hexadecimal.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetOltRegisterDescriptor : MessageDescriptor
	{
		#region Constructors
		#endregion
		#region Properties
		public override Type RequestType
		{
			get { return typeof(SetOltRegisterRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetOltRegisterResponse); }
		}

		public override ushort MessageID
		{
			get { return (ushort)71; }
		}

		public override string ShortName
		{
			get { return "SetOltRegister"; }
		}

		public override string LongName
		{
			get { return "Set OLT Register"; }
		}

		public override string Description
		{
			get { return "OLT register read/write"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A set request holds both register and value, so the get response built from it
				// can show the value that was written.
				yield return (new MessageConverter<SetOltRegisterRequest, GetOltRegisterResponse>("To Get OLT Register Response", (ushort)70, ToGetResponse));
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A set response holds only the register number, so the resulting get request
				// reads back that same register.
				yield return (new MessageConverter<SetOltRegisterResponse, GetOltRegisterRequest>("To Get OLT Register Request", (ushort)70, ToGetRequest));
			}
		}
		#endregion
		#region Methods
		private static GetOltRegisterResponse ToGetResponse(SetOltRegisterRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetOltRegisterRequest ToGetRequest(SetOltRegisterResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return (new RegIDFieldDescriptor());
			yield return (new ValResponseFieldDescriptor());
		}

		/// <summary>
		/// Reg is the only identifying field, and it is reachable on all four register message
		/// types.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return (new RegIDFieldDescriptor());
		}

		/// <summary>
		/// Requests list Reg then Val, while responses list only Reg; so ValResponseFieldDescriptor
		/// applies to the outgoing set request and, through conversion, to the get response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return (new RegIDFieldDescriptor());
			yield return (new ValResponseFieldDescriptor());
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return (new RegIDFieldDescriptor());
		}
		#endregion
		#region Sub Class: RegIDFieldDescriptor
		/// <summary>
		/// Reads and writes Reg on get and set requests and responses alike, so one descriptor
		/// serves messages 70 and 71; the value is a uint shown in hex.
		/// </summary>
		private class RegIDFieldDescriptor : FieldDescriptor<uint>
		{
			#region Constructors
			public RegIDFieldDescriptor(){}
			#endregion
			#region Properties
			public override string ShortName
			{
				get { return "Reg"; }
			}

			public override string LongName
			{
				get { return "Reg"; }
			}

			public override string Description
			{
				get { return "Register number"; }
			}

			public override FieldDisplayMode DisplayMode
			{
				get { return FieldDisplayMode.Hex; }
			}
			#endregion
			#region Methods
			/// <summary>
			/// Checks the four types in turn; a null parent raises ArgumentNullException and any
			/// other type raises ArgumentException.
			/// </summary>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltRegisterRequest)
				{
					return ((GetOltRegisterRequest)parent).Reg;
				}

				if (parent is GetOltRegisterResponse)
				{
					return ((GetOltRegisterResponse)parent).Reg;
				}

				if (parent is SetOltRegisterRequest)
				{
					return ((SetOltRegisterRequest)parent).Reg;
				}

				if (parent is SetOltRegisterResponse)
				{
					return ((SetOltRegisterResponse)parent).Reg;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same type dispatch as GetValue, assigning through the property and
			/// returning at the first match.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltRegisterRequest)
				{
					((GetOltRegisterRequest)parent).Reg = value;
					return;
				}

				if (parent is GetOltRegisterResponse)
				{
					((GetOltRegisterResponse)parent).Reg = value;
					return;
				}

				if (parent is SetOltRegisterRequest)
				{
					((SetOltRegisterRequest)parent).Reg = value;
					return;
				}

				if (parent is SetOltRegisterResponse)
				{
					((SetOltRegisterResponse)parent).Reg = value;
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
		/// Val exists only on GetOltRegisterResponse and SetOltRegisterRequest, so a get request or
		/// set response passed as parent raises ArgumentException.
		/// </summary>
		private class ValResponseFieldDescriptor : FieldDescriptor<uint>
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
				get { return "Register value"; }
			}

			/// <summary>
			/// Shown in hex, like the register number.
			/// </summary>
			public override FieldDisplayMode DisplayMode
			{
				get { return FieldDisplayMode.Hex; }
			}
			#endregion
			#region Methods
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltRegisterResponse)
				{
					return ((GetOltRegisterResponse)parent).Val;
				}

				if (parent is SetOltRegisterRequest)
				{
					return ((SetOltRegisterRequest)parent).Val;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the value on whichever of the two holding types the parent is; null or any
			/// other type throws, as in GetValue.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if (parent is GetOltRegisterResponse)
				{
					((GetOltRegisterResponse)parent).Val = value;
					return;
				}

				if (parent is SetOltRegisterRequest)
				{
					((SetOltRegisterRequest)parent).Val = value;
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
