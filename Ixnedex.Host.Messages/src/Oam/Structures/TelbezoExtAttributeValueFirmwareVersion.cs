namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueFirmwareVersion
	{
		/// <summary>
		/// Gets or sets the firmware version. (<see cref="Ixnedex.Host.MessageFramework.BoundedList{System.Byte}"/>)
		/// This property may not be null. There is no minimum or maximum number
		/// of items preset in this property. Set functions on the property will
		/// fail if the new bounded list defines more or less MinimumEntries or
		/// MaximumEntries then the current one. It is important that you
		/// validate user entered data coming into the property.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///	 FirmwareVersion was set to null.
		///</exception>
		/// <exception cref="System.ArgumentException">
		///	 MinimumEntries or MaximumEntries do not match the current field value.
		///</exception>
		public Ixnedex.Host.MessageFramework.BoundedList<byte> FirmwareVersion
		{
			get
			{
				return firmwareVersion;
			}
			set
			{
				// Check to see if this is the same value being set
				if (System.Object.ReferenceEquals(value, FirmwareVersion))
				{
					return;
				}

				if (value == null)
				{
					throw new System.ArgumentNullException();
				}

				// Because the default list is built without explicit bounds, a replacement must
				// use the same default bounds.
				if (value.MinimumEntries != firmwareVersion.MinimumEntries || 
					value.MaximumEntries != firmwareVersion.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				firmwareVersion = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirmwareVersion"));
			}
		}

		/// <summary>
		/// Gets whether the value of FirmwareVersion is valid within the current context.
		/// For more information see the documentation for FirmwareVersion.
		/// </summary>		
		public bool HasFirmwareVersion
		{
			get
			{
				// A width byte of 128 or more marks the version as absent.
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
				if (HasFirmwareVersion)
				{
					rawWidth += FirmwareVersion.Count;
				}

				// A version longer than 128 bytes, together with any unparsed bytes, cannot be
				// described by one width byte; exactly 128 is written as 0.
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
		/// Gets or sets the leaf. The classifier value is fixed to FirmwareVersion.
		/// </summary>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageFrameworkOperationException">
		///	 Leaf was set to a value other than FirmwareVersion.
		///</exception>
		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != TelbezoLeafExtAttribute.FirmwareVersion)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from FirmwareVersion");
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
