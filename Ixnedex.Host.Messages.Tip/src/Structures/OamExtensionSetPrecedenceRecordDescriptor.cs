using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the structure information for TkOamExtensionSetPrecedenceRecord.
	/// </summary>
	internal sealed class OamExtensionSetPrecedenceRecordDescriptor : StructureDescriptor<OamExtensionSetPrecedenceRecord>
	{
		#region Public Properties

		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OamExtensionSetPrecedenceRecord"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Oam Extension Set Precedence Record"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Precedence per OAM extension set"; }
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
			// Field order must match OamExtensionSetPrecedenceRecord.Pack: type then precedence.
			return new IFieldDescriptor[]
			{
					new TypeFieldDescriptor(),
					new PrecedenceFieldDescriptor(),
			};
		}

		#endregion

		#region Private Classes

		/// <summary>
		/// Describes the Type field of the OamExtensionSetPrecedenceRecord structure.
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

				if (parent != null && typeof(OamExtensionSetPrecedenceRecord).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetPrecedenceRecord)parent).Type;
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
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetPrecedenceRecord).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetPrecedenceRecord)parent).Type = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the Precedence field of the OamExtensionSetPrecedenceRecord structure.
		/// </summary>
		private class PrecedenceFieldDescriptor : FieldDescriptor<byte>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "Precedence"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "Precedence"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				// Per this description, 0 turns the set off and lower non-zero values rank higher,
				// so 1 outranks 2.
				get { return "The precedence for this OAM extension set (0 = off/1 = highest/255 = lowest)"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override byte GetValue(object parent)
			{
				// Same null and type checks as the Type field.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetPrecedenceRecord).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetPrecedenceRecord)parent).Precedence;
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
				// Every byte value is accepted; 0 is the off value from the description.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetPrecedenceRecord).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetPrecedenceRecord)parent).Precedence = value;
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
