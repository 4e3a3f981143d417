using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get TELBEZO Policing Request message base class.
	/// </summary>
	/// <remarks>
	/// Reports if TELBEZO policing is enabled or disabled for an ONU UNI port.
	/// </remarks>
	public class GetTelbezoPolicingRequestBase : PackableNotifyBase,
		IEquatable<GetTelbezoPolicingRequestBase>
	{
		#region Member fields

		/// <summary>
		/// The field is typed as the base label so other label layouts can be assigned.
		/// </summary>
		private Structures.TelbezoOnuPortLabelBase targetPort;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the GetTelbezoPolicingRequestBase class.
		/// </summary>
		public GetTelbezoPolicingRequestBase()
		{
			// The default is the TelbezoOnuPortLabel21 layout. A different layout must be assigned
			// through TargetPort.
			targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
		}

		/// <summary>
		/// Initializes a new instance of the GetTelbezoPolicingRequestBase class.
		/// </summary>
		/// <param name="targetPort">Sets the initial value for the TargetPort field.</param>
		public GetTelbezoPolicingRequestBase(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort)
			: this()
		{
			TargetPort = targetPort;
		}

		#endregion

		#region Message Fields

		/// <summary>
		/// ONU UNI port to control.
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return targetPort;
			}
			set
			{
				if (value == TargetPort)
				{
					return;
				}
				// A null target would make Pack, Equals and GetByteLength throw, so it is refused.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}
		#endregion

		#region IEquatable<GetTelbezoPolicingRequestBase> Members

		/// <summary>
		/// Returns whether this instance is equal to another.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetTelbezoPolicingRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			// Equality delegates to the label's own Equals, so labels of different layouts are
			// compared by that method.
			if (!this.TargetPort.Equals(other.TargetPort))
				return false;

			return true;
		}
		#endregion

		#region PackableNotifyBase Members

		/// <summary>
		/// Serializes to the given writer.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)TargetPort).Pack(writer);
		}

		/// <summary>
		/// Deserializes from the given reader.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			// StaticUnpack decides which label type is created, and the failure path is kept under
			// the TargetPort name. Other exception types are not wrapped.
			try { TargetPort = Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader); }
			catch (MessageUnpackException __userEx) { throw new MessageUnpackException("TargetPort", __userEx.FailurePath); }
		}
		#endregion
		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that the item is expected to take to serialize in packed form.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
			int length = 0;

			// Size of TargetPort
			length += ((IHasByteLength)TargetPort).GetByteLength();

			return length;
		}
		#endregion
	}
}
