using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the structure information for TkOamExtensionSetInfo.
	/// </summary>
	internal sealed class OamExtensionSetInfoDescriptor : StructureDescriptor<OamExtensionSetInfo>
	{
		#region Public Properties

		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "OamExtensionSetInfo"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Oam Extension Set Info"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "Information per OAM extension set"; }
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
			// No separate length field info is supplied; the Length field is carried as a plain
			// byte.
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
			// Field order must match the packing order in OamExtensionSetInfo, since it describes
			// the same wire layout.
			return new IFieldDescriptor[]
			{
					new TypeFieldDescriptor(),
					new LengthFieldDescriptor(),
					new VersionFieldDescriptor(),
					new OuiFieldDescriptor(),
					new StateFieldDescriptor(),
			};
		}

		#endregion

		#region Private Classes

		/// <summary>
		/// Describes the Type field of the OamExtensionSetInfo structure.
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

				// Subclasses would also pass this check, though the target class is sealed so only
				// the exact type matches.
				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfo)parent).Type;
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
				// The setter applies the same two checks as the getter, so a wrong parent is
				// reported the same way in both directions.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfo)parent).Type = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the Length field of the OamExtensionSetInfo structure.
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
				// Same null and type checks as the Type field; only the property read differs.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfo)parent).Length;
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
				// Setting Length here does not recompute it from the following data; the caller
				// keeps it consistent.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfo)parent).Length = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the Version field of the OamExtensionSetInfo structure.
		/// </summary>
		private class VersionFieldDescriptor : FieldDescriptor<byte>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "Version"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "Version"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				get { return "Version of the OAM extension set"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override byte GetValue(object parent)
			{
				// Same null and type checks as the other fields of this structure.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfo)parent).Version;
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
				// Version is stored as given; no range is enforced beyond the byte type.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfo)parent).Version = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the Oui field of the OamExtensionSetInfo structure.
		/// </summary>
		private class OuiFieldDescriptor : FieldDescriptor<Oui>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "Oui"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "OUI"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				get { return "Vendor OUI to use"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override Oui GetValue(object parent)
			{
				// Returns the parent's own Oui instance, so changes through the result affect the
				// parent.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfo)parent).Oui;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to set the data on.</param>
			/// <param name="value">The value to set.</param>
			public override void SetValue(object parent, Oui value)
			{
				// A null value reaches the Oui setter, which throws ArgumentNullException after
				// these parent checks pass.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfo)parent).Oui = value;
				}
				else
				{
					throw new System.ArgumentException("parent was not of correct type for this field");
				}
			}
		}

		/// <summary>
		/// Describes the State field of the OamExtensionSetInfo structure.
		/// </summary>
		private class StateFieldDescriptor : FieldDescriptor<OamExtensionSetState>
		{
			/// <summary>
			/// Gets the shorthand name of the field.
			/// </summary>
			public override string ShortName
			{
				get { return "State"; }
			}

			/// <summary>
			/// Gets the longhand name of the field.
			/// </summary>
			public override string LongName
			{
				get { return "State"; }
			}

			/// <summary>
			/// Gets a brief description of the field.
			/// </summary>
			public override string Description
			{
				get { return "The current statet of the extension set"; }
			}

			/// <summary>
			/// Gets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to get the data from.</param>
			/// <returns>The value of this field.</returns>
			public override OamExtensionSetState GetValue(object parent)
			{
				// Same null and type checks as the other fields of this structure.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OamExtensionSetInfo)parent).State;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the data in a type safe way.
			/// </summary>
			/// <param name="parent">The parent to set the data on.</param>
			/// <param name="value">The value to set.</param>
			public override void SetValue(object parent, OamExtensionSetState value)
			{
				// Any byte cast to the state enum is accepted, including values without a listed
				// entry.
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OamExtensionSetInfo).IsAssignableFrom(parent.GetType()))
				{
					((OamExtensionSetInfo)parent).State = value;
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
