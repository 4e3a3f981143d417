using Ixnedex.Host.MessageFramework;

using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor class for TelbezoExtAttributeValueH248UserTidInformation.
	/// </summary>
	internal class TelbezoExtAttributeValueH248UserTidInformationDescriptor : StructureDescriptor<TelbezoExtAttributeValueH248UserTidInformation>
	{
		/// <summary>
		/// Auto-implemented length field info class instance.
		/// </summary>
		private class TelbezoExtAttributeValueH248UserTidInformationLengthFieldInfo : ILengthFieldInfo
		{
			/// <summary>
			/// Gets the length field descriptor (<see cref="IFieldDescriptor"/>).
			/// </summary>
			///<seealso cref="TelbezoExtAttributeValueH248UserTidInformation_WidthFieldDescriptor"/>
			public IFieldDescriptor Field
			{
				get
				{
					// The width field counts the bytes that follow it; Add is 0 because no bias is
					// applied.
					return new TelbezoExtAttributeValueH248UserTidInformation_WidthFieldDescriptor();
				}
			}

			/// <summary>
			/// Gets a constant value to add to the value in the length field.
			/// </summary>
			public int Add
			{
				get
				{
					return 0;
				}
			}

			/// <summary>
			/// Gets the length field options.
			/// </summary>
			public LengthFieldOptions Options
			{
				get
				{
					return LengthFieldOptions.ByteOrClassifierByte;
				}
			}


			/// <summary>
			/// Gets the unparsed bytes.
			/// </summary>
			/// <param name="parent">The parent.</param>
			/// <returns>The unparsed bytes.</returns>
			/// returns <see cref="TelbezoExtAttributeValueH248UserTidInformation.GetUnparsedBytes"/>
			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueH248UserTidInformation)parent).GetUnparsedBytes();
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueH248UserTidInformationDescriptor() : 
			base("TelbezoExtAttributeValueH248UserTidInformation", "TELBEZO Ext Attribute Value H.248 User TID Information", "", Categories.Misc, new TelbezoExtAttributeValueH248UserTidInformationDescriptor.TelbezoExtAttributeValueH248UserTidInformationLengthFieldInfo())
		{
		}

		/// <summary>
		/// Gets the value of Fields.
		/// </summary>
		/// <returns>Fields</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TelbezoExtAttributeValueH248UserTidInformation_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueH248UserTidInformation_NameFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Width field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueH248UserTidInformation_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueH248UserTidInformation>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueH248UserTidInformation_WidthFieldDescriptor() : 
			base("Width", "Width", "")
		{
		}

		/// <summary>
		/// Gets a value indicating whether the field can be set.
		/// </summary>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.CanSetValue"/> for more information</remarks>
		public override bool CanSetValue
		{
			get
			{
				// Width is derived from the content, so it cannot be edited through the
				// descriptor.
				return false;
			}
		}

		/// <summary>
		/// Gets the value of Width from the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will retrieve the data from.</param>
		/// <returns>The value or null.</returns>
		/// returns Width <see cref="T:byte"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override byte GetValue(TelbezoExtAttributeValueH248UserTidInformation parent)
		{
			return parent.Width;
		}
	}

	/// <summary>
	/// Name field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueH248UserTidInformation_NameFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, TelbezoExtAttributeValueH248UserTidInformation>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueH248UserTidInformation_NameFieldDescriptor() : 
			base("Name", "Name", "User TID Name")
		{
		}

		/// <summary>
		/// Gets the list field info.
		/// </summary>
		/// <returns>The field info.</returns>
		public override IListFieldInfo GetListInfo()
		{
			// These bounds must match the 32 to 32 list created in the constructor.
			return new ListFieldInfo<byte>(
				32,
				32,
				null,
				null);
		}


		/// <summary>
		/// Gets the value of Name from the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will retrieve the data from.</param>
		/// <returns>The value or null.</returns>
		/// returns <see cref="TelbezoExtAttributeValueH248UserTidInformation.Name"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(TelbezoExtAttributeValueH248UserTidInformation parent)
		{
			return parent.Name;
		}

		/// <summary>
		/// Sets the value of Name on the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will set the data on.</param>
		/// <param name="value">The value to set.</param>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.SetValue(U,T)"/> for more information</remarks>
		public override void SetValue(TelbezoExtAttributeValueH248UserTidInformation parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
		{
			parent.Name = value;
		}

		/// <summary>
		/// Indicates whether Name has a value.
		/// </summary>
		/// <param name="parent">The parent structure.</param>
		/// <returns>True if it has a value, false if empty.</returns>
		/// returns <see cref="TelbezoExtAttributeValueH248UserTidInformation.HasName"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override bool GetHasValue(TelbezoExtAttributeValueH248UserTidInformation parent)
		{
			return parent.HasName;
		}
	}
}
