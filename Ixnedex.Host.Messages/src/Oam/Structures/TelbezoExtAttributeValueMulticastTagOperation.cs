namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueMulticastTagOperation
	{
		/// <summary>
		/// Gets or sets the tag operation. (<see cref="TelbezoMulticastTagOperationBase"/>)
		/// The current value of TagOperation may not be null.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///	 TagOperation was set to null.
		///</exception>
		public TelbezoMulticastTagOperationBase TagOperation
		{
			get
			{
				return tagOperation;
			}
			set
			{
				// Check to see if this is the same value being set
				if (System.Object.ReferenceEquals(value, TagOperation))
				{
					return;
				}

				if (value == null)
				{
					throw new System.ArgumentNullException();
				}

				tagOperation = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TagOperation"));
			}
		}

		/// <summary>
		/// Gets whether the value of TagOperation is valid within the current context.
		/// For more information see the documentation for TagOperation.
		/// </summary>		
		public bool HasTagOperation
		{
			get
			{
				// A width byte of 128 or more marks the field as absent, so the value is neither
				// counted in Width nor packed or unpacked.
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
				if (HasTagOperation)
				{
					rawWidth += ((Utilities.IHasByteLength)TagOperation).GetByteLength();
				}

				// The width is a single byte in which 0 stands for 128, so 128 is the largest
				// content size it can hold.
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
		/// Gets or sets the leaf. The classifier value is fixed to MulticastTagOperation.
		/// </summary>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageFrameworkOperationException">
		///	 Leaf was set to a value other than MulticastTagOperation.
		///</exception>
		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Setting the same leaf is accepted without effect, because the constructor has
				// already stored it in the base.
				if (value != TelbezoLeafExtAttribute.MulticastTagOperation)
				{
					throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from MulticastTagOperation");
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
