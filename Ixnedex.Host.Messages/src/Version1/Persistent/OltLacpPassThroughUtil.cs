using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Manages the LACP pass-through configuration for an OLT port.
	/// </summary>
	public class OltLacpPassThroughUtil : PackableNotifyBase, ICloneable, IEquatable<OltLacpPassThroughUtil>
	{
		private OltCommunication olt;

		#region Constructors

		/// <summary>
		/// Initializes an instance of <see cref="OltLacpPassThroughUtil"/>.
		/// </summary>
		public OltLacpPassThroughUtil(OltCommunication olt)
			: base()
		{
			// The OLT connection may be null here; it is used only when Get or Set sends.
			ReInitializeOltConnection(olt);
			// Target and Param start as fresh objects, never null, because the setters, Clone,
			// Equals and Pack all use them without null checks.
			target = new PortLabel();
			param = new PassThroughParams();
		}
		/// <summary>
		/// Initializes an instance of <see cref="OltLacpPassThroughUtil"/>.
		/// </summary>
		public OltLacpPassThroughUtil()
			: this(null)
		{
		}

		#endregion

		#region Target

		private PortLabel target;

		/// <summary>
		/// Get or sets the value of the Target field.
		/// </summary>
		[Category("ID")]
		[DisplayName("Target")]
		[Description("Target OLT port")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PortLabel Target
		{
			get { return target; }
			set
			{
				// The reference check runs before the null check, so an equal reference raises no
				// event and setting null onto a null field never throws.
				if (value == this.Target)
					return;
					
				if (value == null)
					throw new ArgumentNullException();
				
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		#endregion

		#region Param

		private PassThroughParams param;

		/// <summary>
		/// Get or sets the value of the Param field.
		/// </summary>
		[Category("Response")]
		[DisplayName("Param")]
		[Description("LACP configuration parameters")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public PassThroughParams Param
		{
			get { return param; }
			set
			{
				if (value == this.Param)
					return;
					
				if (value == null)
					throw new ArgumentNullException();
				
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		#endregion

		/// <summary>
		/// Re-initializes the underlying connection to the OLT.
		/// </summary>
		/// <param name="olt">Connection to the OLT.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends a 'Get' message to the OLT, throwing an exception in the event of failure.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a 'Get' message to the OLT. 
		/// </summary>
		/// <returns>The result of the transaction.</returns>
		public GetOltLacpPassThroughRequest.SendResult TryGet()
		{
			GetOltLacpPassThroughRequest request = new GetOltLacpPassThroughRequest();

			request.Target = Target;

			// TrySend is called with the stored connection, which stays null if no connection was
			// given.
			GetOltLacpPassThroughRequest.SendResult result = request.TrySend(olt);

			// Fields are overwritten only on success, so a failed exchange leaves the last known
			// values in place.
			if (result.IsSuccess)
			{
				Target = result.Response.Target;
				Param = result.Response.Param;
			}

			return result;
		}

		/// <summary>
		/// Sends a 'Set' message to the OLT, throwing an exception in the event of failure.
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends a 'Set' message to the OLT.
		/// </summary>
		/// <returns>The result of the transaction.</returns>
		public SetOltLacpPassThroughRequest.SendResult TrySet()
		{
			SetOltLacpPassThroughRequest request = new SetOltLacpPassThroughRequest();

			request.Target = Target;
			request.Param = Param;

			SetOltLacpPassThroughRequest.SendResult result = request.TrySend(olt);

			// Only Target is read back from the set reply; Param keeps the value that was sent.
			if (result.IsSuccess)
			{
				Target = result.Response.Target;
			}

			return result;
		}

		#region Clonable

		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns>See above.</returns>
		public OltLacpPassThroughUtil Clone()
		{
			// The clone shares the same OLT connection but gets its own copies of the fields.
			OltLacpPassThroughUtil clone = new OltLacpPassThroughUtil(this.olt);
			
			clone.Target = this.Target.Clone();
			clone.Param = this.Param.Clone();

			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable
		
		/// <summary>
		/// Gets if this is equal to another instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>True iff equal.</returns>
		public bool Equals(OltLacpPassThroughUtil other)
		{
			if (other == null)
				return false;

			// The connection takes no part in equality; only the message fields are compared.
			return	this.Target.Equals(other.Target) &&
					this.Param.Equals(other.Param);
		}
		
		#endregion

		#region Packable

		/// <summary>
		/// Packs this instance to a BinaryWriter. Does not transfer the transaction ID.
		/// </summary>
		/// <param name="writer">Target to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)Target).Pack(writer);
			((PackableBase)Param).Pack(writer);
		}

		/// <summary>
		/// Unpacks this instance from a BinaryReader. Does not handle the transaction ID.
		/// </summary>
		/// <param name="reader">Source to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				((PackableBase)Target).Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// Prefixes the failing field name to the inner path so the error shows where
				// unpacking stopped.
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			
			try
			{
				((PackableBase)Param).Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Param", e.FailurePath);
			}
		}
		
		#endregion
	}
}
