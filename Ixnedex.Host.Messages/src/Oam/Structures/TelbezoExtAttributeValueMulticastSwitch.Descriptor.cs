using Ixnedex.Host.MessageFramework;

using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor class for TelbezoExtAttributeValueMulticastSwitch.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastSwitchDescriptor : StructureDescriptor<TelbezoExtAttributeValueMulticastSwitch>
	{
		/// <summary>
		/// Auto-implemented length field info class instance.
		/// </summary>
		private class TelbezoExtAttributeValueMulticastSwitchLengthFieldInfo : ILengthFieldInfo
		{
			/// <summary>
			/// Gets the length field descriptor (<see cref="IFieldDescriptor"/>).
			/// </summary>
			///<seealso cref="TelbezoExtAttributeValueMulticastSwitch_WidthFieldDescriptor"/>
			public IFieldDescriptor Field
			{
				get
				{
					// The width field counts the bytes that follow it; Add is 0 because no bias is
					// applied.
					return new TelbezoExtAttributeValueMulticastSwitch_WidthFieldDescriptor();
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
			/// returns <see cref="TelbezoExtAttributeValueMulticastSwitch.GetUnparsedBytes"/>
			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueMulticastSwitch)parent).GetUnparsedBytes();
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastSwitchDescriptor() : 
			base("TelbezoExtAttributeValueMulticastSwitch", "TELBEZO Ext Attribute Value Multicast Switch", "", Categories.Misc, new TelbezoExtAttributeValueMulticastSwitchDescriptor.TelbezoExtAttributeValueMulticastSwitchLengthFieldInfo())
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
				new TelbezoExtAttributeValueMulticastSwitch_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueMulticastSwitch_ModeFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Width field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastSwitch_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueMulticastSwitch>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastSwitch_WidthFieldDescriptor() : 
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
		public override byte GetValue(TelbezoExtAttributeValueMulticastSwitch parent)
		{
			return parent.Width;
		}
	}

	/// <summary>
	/// Mode field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastSwitch_ModeFieldDescriptor : FieldDescriptor<TelbezoMulticastSwitchMode, TelbezoExtAttributeValueMulticastSwitch>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastSwitch_ModeFieldDescriptor() : 
			base("Mode", "Mode", "")
		{
		}

		/// <summary>
		/// Gets the value of Mode from the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will retrieve the data from.</param>
		/// <returns>The value or null.</returns>
		/// returns <see cref="TelbezoExtAttributeValueMulticastSwitch.Mode"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override TelbezoMulticastSwitchMode GetValue(TelbezoExtAttributeValueMulticastSwitch parent)
		{
			return parent.Mode;
		}

		/// <summary>
		/// Sets the value of Mode on the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will set the data on.</param>
		/// <param name="value">The value to set.</param>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.SetValue(U,T)"/> for more information</remarks>
		public override void SetValue(TelbezoExtAttributeValueMulticastSwitch parent, TelbezoMulticastSwitchMode value)
		{
			parent.Mode = value;
		}

		/// <summary>
		/// Indicates whether Mode has a value.
		/// </summary>
		/// <param name="parent">The parent structure.</param>
		/// <returns>True if it has a value, false if empty.</returns>
		/// returns <see cref="TelbezoExtAttributeValueMulticastSwitch.HasMode"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override bool GetHasValue(TelbezoExtAttributeValueMulticastSwitch parent)
		{
			return parent.HasMode;
		}
	}
}
