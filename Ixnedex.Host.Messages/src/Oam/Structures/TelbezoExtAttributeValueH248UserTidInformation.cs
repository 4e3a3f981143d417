namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueH248UserTidInformation
	{
		/// <summary>
		/// Gets or sets the name. (<see cref="Ixnedex.Host.MessageFramework.BoundedList{System.Byte}"/>)
		/// This property may not be null. The number of values cannot exceed 
		/// MaximumEntries and cannot be less than MinimumEntries. 
		/// MinimumEntries and MaximumEntries are preset to their appropriate
		/// value based on the TELBEZO specification. Set functions on the property
		/// will fail if the new bounded list defines more or less MinimumEntries
		/// or MaximumEntries then the current one. It is important that you
		/// validate user entered data coming into the property.
		/// If this field is present it must always contain 32
		/// bytes.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///	 Name was set to null.
		///</exception>
		/// <exception cref="System.ArgumentException">
		///	 MinimumEntries or MaximumEntries do not match the current field value.
		///</exception>
		public Ixnedex.Host.MessageFramework.BoundedList<byte> Name
		{
			get
			{
				return name;
			}
			set
			{
				// Check to see if this is the same value being set
				if (System.Object.ReferenceEquals(value, Name))
				{
					return;
				}

				if (value == null)
				{
					throw new System.ArgumentNullException();
				}

				// The bounds must match so that the list always stays at exactly 32 entries, which
				// Width and Pack rely on.
				if (value.MinimumEntries != name.MinimumEntries || 
					value.MaximumEntries != name.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				name = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Name"));
			}
		}

		/// <summary>
		/// Gets whether the value of Name is valid within the current context.
		/// For more information see the documentation for Name.
		/// </summary>		
		public bool HasName
		{
			get
			{
				// A width byte of 128 or more marks the name as absent.
				if (widthCache >= 128)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Gets the value of Width. (<see cref="System.Byte"/>)
		/// </summary>
		public byte Width
		{
			get
			{
				// Once a width of 128 or more is in place, it is reported as stored, so a packed
				// message repeats the received byte unchanged.
				if (widthCache >= 128)
				{
					return widthCache;
				}

				int rawWidth = 0;

				rawWidth += unparsedBytes.Count;
				if (HasName)
				{
					// The fixed 32-byte length is used instead of Name.Count, because the bounds
					// keep the list at 32 entries.
					rawWidth += 32;
				}

				// The width is a single byte in which 0 stands for 128; for example, 96 unparsed
				// bytes plus 32 give 128, which is written as 0.
				if (rawWidth > 128)
				{
					throw new System.InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				}

				// Normalize 128 into 0
				if (rawWidth == 128)
				{
					rawWidth = 0;
				}

				return (byte)rawWidth;
			}
			set
			{
				// Only the cache is set here; below 128 the getter ignores it and recomputes from
				// the content.
				widthCache = value;
			}
		}

		/// <summary>
		/// Gets or sets the leaf. The classifier value is fixed to H248UserTidInformation.
		/// </summary>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageFrameworkOperationException">
		///	 Leaf was set to a value other than H248UserTidInformation.
		///</exception>
		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != TelbezoLeafExtAttribute.H248UserTidInformation)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from H248UserTidInformation");
				}
			}
		}

		/// <summary>
		/// Gets the object that hold any bytes found in this classified field that do not match up with any static types the receiving system may know about.
		/// </summary>
		/// <returns>Any unparsed bytes in an IList form.</returns>
		public System.Collections.Generic.IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}
	}
}
