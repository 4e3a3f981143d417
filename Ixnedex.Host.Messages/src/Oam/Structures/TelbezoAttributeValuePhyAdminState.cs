using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Main Class

	/// <summary>
	/// This Var Attribute subtype describes the enabled/disabled state of 
	/// a specific UNI Ethernet port administered on the ONU.
	/// </summary>
	[ChildMessageType(typeof(TelbezoAttributeValuePhyAdminState))]
	public class TelbezoAttributeValuePhyAdminState : TelbezoAttributeValueBase, IEquatable<TelbezoAttributeValuePhyAdminState>
	{
		#region Fields

		private TelbezoEnabledState state;

		#endregion Fields

		#region Public Constructors

    	/// <summary>
    	/// Initializes a new instance of the TelbezoAttributeValuePhyAdminState class.
    	/// </summary>
    	public TelbezoAttributeValuePhyAdminState()
    		: base()
		{
			// The state starts at the enum's zero value. It is assigned directly, so no change
			// notification is raised during construction.
			state = (TelbezoEnabledState)0;
			base.Leaf = VarLeafAttribute.PhyAdminState;
		}

		/// <summary>
		/// Initializes a new instance of the TelbezoAttributeValuePhyAdminState class.
		/// </summary>
		/// <param name="state">Used to set the State property.</param>
		public TelbezoAttributeValuePhyAdminState(TelbezoEnabledState state)
			: this()
		{
			// This goes through the property, so a nonzero state raises PropertyChanged after the
			// base constructor has run.
			State = state;
		}

		#endregion Public Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the State value.
		/// </summary>
		[NotifyParentProperty(true)]
		public TelbezoEnabledState State
		{
			get { return state; }
			set
			{
				// Setting the same value raises no PropertyChanged event.
				if (value == State) return;

				state = value;
				OnPropertyChanged(new PropertyChangedEventArgs("State"));
			}
		}

		/// <summary>
		/// Gets whether or not the State field has a value
		/// when packed.
		/// </summary>
		public bool HasState { get { return widthCache < 128; } }

		/// <summary>
		/// SPECIALIZED Var Attribute subtype describes the enabled/disabled state of 
		/// a specific UNI Ethernet port administered on the ONU.
		/// </summary>
		[NotifyParentProperty(true)]
		public override VarLeafAttribute Leaf
		{
			get { return base.Leaf; }
			set
			{
				if (value != VarLeafAttribute.PhyAdminState)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from PhyAdminState");
			}
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(TelbezoAttributeValuePhyAdminState other)
		{
			if (other == null) return false;

			return
				base.Equals(other) &&
				State.Equals(other.State) &&
				HasState == other.HasState;
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public override bool Equals(TelbezoAttributeValueBase other)
		{
			return
				other != null &&
				typeof(TelbezoAttributeValuePhyAdminState).IsAssignableFrom(other.GetType()) &&
				Equals((TelbezoAttributeValuePhyAdminState)other);
		}

		/// <summary>
		/// Packs the structure to the specified BinaryWriter using the standard message byte format.
		/// </summary>
		/// <param name="writer">The writer to use for packing.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			if (HasState)
			{
				// The enum is written as a 4-byte uint. This width must stay in step with
				// GetSpecificByteLength and the ReadUInt32 on unpack.
				writer.Write((uint)State);
			}
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public TelbezoAttributeValuePhyAdminState CloneSpecific()
		{
			TelbezoAttributeValuePhyAdminState clone = new TelbezoAttributeValuePhyAdminState();

			// Only State is copied to the clone. widthCache is not, so HasState on the clone
			// depends on the clone's own value.
			clone.State = State;

			return clone;
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Gets the number of bytes that this structure will take once packed.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			if (HasState)
			{
				// This is 4 bytes for the uint state, and 0 when the field is absent.
				length += 4;
			}

			return length;
		}

		/// <summary>
		/// Reads classified field data from the reader.
		/// </summary>
		/// <param name="reader">The reader to read the fields from, positioned at the first field.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				if (HasState)
				{
					// Any uint read is cast to the enum without a range check, so undefined values
					// are kept as they are.
					State = (TelbezoEnabledState)reader.ReadUInt32();
				}
			}
			catch (Exception ex)
			{
				// Any read failure, including a short stream, is reported as a failure on the
				// State field.
				throw new MessageUnpackException("State");
			}

			// Trailing bytes after the state are kept as unparsed. The length difference is cast
			// to int.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#endregion Protected Methods

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	#endregion Main Class
}
