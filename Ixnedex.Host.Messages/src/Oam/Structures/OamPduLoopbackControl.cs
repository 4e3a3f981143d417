using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// LoopbackControl
	/// </summary>
	public class OamPduLoopbackControl : OamPduBase, IEquatable<OamPduLoopbackControl>
	{
		/// <summary>
		/// Written as a single byte, so command values must fit in 0 to 255.
		/// </summary>
		private RemoteLoopbackCommand command;

		#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="OamPduLoopbackControl"/> class with default values
		/// </summary>
		public OamPduLoopbackControl()
		{

			// Starts at the command whose numeric value is zero, whatever name that value has.
			this.command = (RemoteLoopbackCommand)0;

			// Sets the opcode on the base because the overriding Code setter does not store.
			base.Code = OamOpcode.LoopbackControl;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="OamPduLoopbackControl" /> class with the given values.
		/// </summary>
		/// <param name="dA">Destination Address.</param>
		/// <param name="sA">Source Address.</param>
		/// <param name="protocolType">Type of the protocol.</param>
		/// <param name="subtype">The subtype.</param>
		/// <param name="flags">The flags.</param>
		/// <param name="command">The command.</param>
		public OamPduLoopbackControl(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, RemoteLoopbackCommand command)
			:this()
		{
			// Header fields are applied in order after the default constructor has fixed the
			// opcode.
			this.DA = dA;

			this.SA = sA;

			this.ProtocolType = protocolType;

			this.Subtype = subtype;

			this.Flags = flags;

			this.Command = command;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Command.
		/// </summary>
		/// <value>The Command.</value>
		/// <remarks></remarks>
		public RemoteLoopbackCommand Command
		{
			get { return this.command; }
			set
			{
				if (value == this.Command) return;
				this.command = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Command"));
			}
		}
		#endregion

		#region Property Overrides

		/// <summary>
		/// LoopbackControl
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Cannot change value.</exception>
		/// <remarks></remarks>
		public override OamOpcode Code
		{
			get
			{
				return base.Code;
			}
			set
			{
				// Nothing is stored; setting LoopbackControl again is ignored and any other opcode
				// throws.
				if (value != OamOpcode.LoopbackControl) throw new MessageFrameworkOperationException("Classifier value cannot be changed from LoopbackControl");
			}
		}
		#endregion

		#region IEquatable<OamPduLoopbackControl> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:OamPduLoopbackControl"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:OamPduLoopbackControl"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:OamPduLoopbackControl"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public Boolean Equals(OamPduLoopbackControl other)
		{
			if (other == null) return false;
			return
				base.Equals(other) &&
				this.Command.Equals(other.Command);
		}
		#endregion

		#region IEquatable<OamPduBase> Members

		/// <summary>
		/// Determines whether the specified <see cref="T:OamPduBase"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="T:OamPduBase"/> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="T:OamPduBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(OamPduBase other)
		{
			if (other == null) return false;
			// Only this type or its subclasses can be equal; other PDU kinds always compare
			// unequal.
			if (!typeof(OamPduLoopbackControl).IsAssignableFrom(other.GetType())) return false;
			return this.Equals((OamPduLoopbackControl)other);
		}
		#endregion

		#region Pack
		/// <summary>
		/// Packs the <see cref="Packable"/> field values pushing them to the <see cref="BinaryWriter"/>.
		/// This method is expected to pack fields who value are defined and ignore all others.
		/// </summary>
		/// <param name="writer">The writer accepting the packed values.</param>
		/// <remarks></remarks>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Cast to a byte, so an enum value above 255 would be truncated on the wire.
			writer.Write((Byte)this.Command);
		}
		#endregion

		#region Clone Methods
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <remarks></remarks>
		public OamPduLoopbackControl CloneSpecific()
		{
			OamPduLoopbackControl val = new OamPduLoopbackControl();

			// Both addresses are cloned so the copy does not share MacAddress instances with the
			// source.
			val.DA = this.DA.Clone();

			val.SA = this.SA.Clone();

			val.ProtocolType = this.ProtocolType;

			val.Subtype = this.Subtype;

			val.Flags = this.Flags;

			val.Command = this.Command;

			return val;

		}
		#endregion

		protected override int GetSpecificByteLength()
		{
			int length = 0;

			 // One byte for the command, matching the single byte written by Pack.
			 length += 1;

			return length;
		}

		#region UnpackClassifiedFields
		/// <summary>
		/// Unpacks the classified fields. This method is expected to attempt to unpack the packable values.
		/// It need not worry about the value being optional or not and that fact that it may have not be dictated in the data.
		/// </summary>
		/// <param name="reader">The reader providing the packed data.</param>
		/// <remarks></remarks>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try 
			{
				// Any byte value is accepted and cast, including values with no named command.
				this.Command = (RemoteLoopbackCommand)reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("Command"); }

		}
		#endregion
		#region ICloneable Members
		public override object Clone() { return this.CloneSpecific(); }
		#endregion


	}

	#region OamPduLoopbackControlDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/
	internal class OamPduLoopbackControlDescriptor : StructureDescriptor<OamPduLoopbackControl>
	{
		public OamPduLoopbackControlDescriptor() :
			base("OamPduLoopbackControl", "OAM PDU Loopback Control", "", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new OamPduLoopbackControl_CommandFieldDescriptor(),
			};
		}
	}

	/*************************
	 * Begin Field Descriptor
	 ***************************/
	internal class OamPduLoopbackControl_CommandFieldDescriptor : FieldDescriptor<RemoteLoopbackCommand, OamPduLoopbackControl>
	{
		public OamPduLoopbackControl_CommandFieldDescriptor() : base("Command", "Command", "") { }

		public override RemoteLoopbackCommand GetValue(OamPduLoopbackControl parent) { return parent.Command; }
		public override void SetValue(OamPduLoopbackControl parent, RemoteLoopbackCommand value) { parent.Command = value; }
	}
	#endregion
}
