using Ixnedex.Host.MessageFramework;

using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor class for TelbezoExtAttributeValueMulticastTagOperation.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastTagOperationDescriptor : StructureDescriptor<TelbezoExtAttributeValueMulticastTagOperation>
	{
		/// <summary>
		/// Auto-implemented length field info class instance.
		/// </summary>
		private class TelbezoExtAttributeValueMulticastTagOperationLengthFieldInfo : ILengthFieldInfo
		{
			/// <summary>
			/// Gets the length field descriptor (<see cref="IFieldDescriptor"/>).
			/// </summary>
			///<seealso cref="TelbezoExtAttributeValueMulticastTagOperation_WidthFieldDescriptor"/>
			public IFieldDescriptor Field
			{
				get
				{
					// The width field counts the bytes that follow it; Add is 0 because no bias is
					// applied.
					return new TelbezoExtAttributeValueMulticastTagOperation_WidthFieldDescriptor();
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
			/// returns <see cref="TelbezoExtAttributeValueMulticastTagOperation.GetUnparsedBytes"/>
			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueMulticastTagOperation)parent).GetUnparsedBytes();
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastTagOperationDescriptor() : 
			base("TelbezoExtAttributeValueMulticastTagOperation", "TELBEZO Ext Attribute Value Multicast Tag Operation", "", Categories.Misc, new TelbezoExtAttributeValueMulticastTagOperationDescriptor.TelbezoExtAttributeValueMulticastTagOperationLengthFieldInfo())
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
				new TelbezoExtAttributeValueMulticastTagOperation_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueMulticastTagOperation_TagOperationFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Width field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastTagOperation_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueMulticastTagOperation>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastTagOperation_WidthFieldDescriptor() : 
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
		public override byte GetValue(TelbezoExtAttributeValueMulticastTagOperation parent)
		{
			return parent.Width;
		}
	}

	/// <summary>
	/// TagOperation field descriptor class.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastTagOperation_TagOperationFieldDescriptor : FieldDescriptor<TelbezoMulticastTagOperationBase, TelbezoExtAttributeValueMulticastTagOperation>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastTagOperation_TagOperationFieldDescriptor() : 
			base("TagOperation", "Tag Operation", "")
		{
		}

		/// <summary>
		/// Gets the value of TagOperation from the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will retrieve the data from.</param>
		/// <returns>The value or null.</returns>
		/// returns <see cref="TelbezoExtAttributeValueMulticastTagOperation.TagOperation"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override TelbezoMulticastTagOperationBase GetValue(TelbezoExtAttributeValueMulticastTagOperation parent)
		{
			return parent.TagOperation;
		}

		/// <summary>
		/// Sets the value of TagOperation on the appropriate parent structure.
		/// </summary>
		/// <param name="parent">The parent structure we will set the data on.</param>
		/// <param name="value">The value to set.</param>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.SetValue(U,T)"/> for more information</remarks>
		public override void SetValue(TelbezoExtAttributeValueMulticastTagOperation parent, TelbezoMulticastTagOperationBase value)
		{
			parent.TagOperation = value;
		}

		/// <summary>
		/// Indicates whether TagOperation has a value.
		/// </summary>
		/// <param name="parent">The parent structure.</param>
		/// <returns>True if it has a value, false if empty.</returns>
		/// returns <see cref="TelbezoExtAttributeValueMulticastTagOperation.HasTagOperation"/>
		/// <remarks>object instance caller is not serialized details refer to <see cref="FieldDescriptor{T, U}.GetValue(U)"/> for more information</remarks>
		public override bool GetHasValue(TelbezoExtAttributeValueMulticastTagOperation parent)
		{
			return parent.HasTagOperation;
		}
	}
}
