using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the structure information for TkOamExtensionSetInfoTrimmed.
	/// </summary>
	internal sealed class OamExtensionSetInfoTrimmedDescriptor : StructureDescriptor<OamExtensionSetInfoTrimmed>
	{
		#region Public Properties

		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OamExtensionSetInfoTrimmed"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Oam Extension Set Info Trimmed"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Information per OAM extension set (trimmed, as sent on a get request)"; }
		}

		/// <summary>
		/// Gets the category this belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.OltManagement; }
		}

		/// <summary>
		/// Gets additional length information.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the fields.
		/// </summary>
		/// <returns>The fields.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order must match OamExtensionSetInfoTrimmed.Pack: type then length.
			return new IFieldDescriptor[]
			{
					new TypeFieldDescriptor(),
					new LengthFieldDescriptor(),
			};
		}

		#endregion

		#region Private Classes

		/// <summary>
		/// Describes the Type field of the OamExtensionSetInfoTrimmed structure.
		/// </summary>
		private class TypeFieldDescriptor : FieldDescriptor<OamExtensionSetType>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "Type"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "Type"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				get { return "Type of the OAM extension set"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override OamExtensionSetType GetValue(object parent)
			{
				// A null parent gets its own exception type, distinct from a parent of the wrong
				// type.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfoTrimmed).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfoTrimmed)parent).Type;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to set the data on.</param>
			/// <param name="value">The value to set.</param>
			public override void SetValue(object parent, OamExtensionSetType value)
			{
				// The setter applies the same checks as the getter.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfoTrimmed).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfoTrimmed)parent).Type = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the Length field of the OamExtensionSetInfoTrimmed structure.
		/// </summary>
		private class LengthFieldDescriptor : FieldDescriptor<byte>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "Length"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "Length"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				get { return "Length of data following this"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override byte GetValue(object parent)
			{
				// Same null and type checks as the Type field of this structure.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfoTrimmed).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfoTrimmed)parent).Length;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to set the data on.</param>
			/// <param name="value">The value to set.</param>
			public override void SetValue(object parent, byte value)
			{
				// Length is stored as given and is not checked against any following data.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfoTrimmed).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfoTrimmed)parent).Length = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		#endregion
	}
}
