using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Base class for an add link cross connect response.
	/// </summary>
	public class AddLinkCrossConnectResponseBase : PackableNotifyBase, IEquatable<AddLinkCrossConnectResponseBase>
	{
		#region Fields

		/// <summary>
		/// Always holds an instance, set in the constructor, because Pack and Equals use it without
		/// null checks.
		/// </summary>
		private LogLink targetLink;

		#endregion

		#region Constructors

		/// <summary>
		/// Initialized an instance of the class.
		/// </summary>
		public AddLinkCrossConnectResponseBase()
		{
			this.targetLink = new LogLink();
		}

		/// <summary>
		/// Initializes an instance of the class.
		/// </summary>
		public AddLinkCrossConnectResponseBase(LogLink targetLink) : this()
		{
			this.TargetLink = targetLink;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value of the <see cref="TargetLink"/> property.
		/// </summary>
		public LogLink TargetLink
		{
			get { return targetLink; }
			set
			{
				// The reference check runs before the null check, so an equal reference raises no
				// event and setting null onto a null field never throws.
				if (value == this.TargetLink)
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.targetLink = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetLink"));
			}
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Determines if this instance equauls another <see cref="AddLinkCrossConnectResponseBase"/> instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>Result of comparison.</returns>
		public bool Equals(AddLinkCrossConnectResponseBase other)
		{
			if (other == null)
				return false;

			if (!this.TargetLink.Equals(other.TargetLink))
				return false;

			return true;
		}

		#endregion
		#region IBytePackable

		/// <summary>
		/// Packs a <see cref="AddLinkCrossConnectResponseBase"/> instance to a writer.
		/// </summary>
		/// <param name="writer">Target write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)this.TargetLink).Pack(writer);
		}

		/// <summary>
		/// Unpacks a <see cref="AddLinkCrossConnectResponseBase"/> instance from a reader.
		/// </summary>
		/// <param name="reader">Source to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				((PackableBase)this.TargetLink).Unpack(reader);
			}
			catch (MessageUnpackException mue)
			{
				// Prefixes the field name to the inner path so the error shows where unpacking
				// stopped.
				throw new MessageUnpackException("TargetLink", mue.FailurePath);
			}
		}

		/// <summary>
		/// Calculates the number of bytes required to pack this instance.
		/// </summary>
		/// <returns>Calculated length.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;

			// Fixed size for the packed TargetLink; it must stay equal to what the LogLink Pack
			// writes.
			length += 10;

			return length;
		}

		#endregion
	}
}
