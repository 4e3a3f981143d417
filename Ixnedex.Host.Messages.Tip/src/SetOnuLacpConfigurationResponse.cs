using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A response to a SetOnuLacpConfigurationRequest message
	/// </summary>
	public sealed class SetOnuLacpConfigurationResponse : PackableBase, IMessageResponse
	{
		/// <summary>
		/// Carries only the target: the set reply echoes which port or link was changed, not the
		/// bitmap.
		/// </summary>
		private TaggedLabelBase target;

		/// <summary>
		/// Constructor that initializes fields to default values
		/// </summary>
		public SetOnuLacpConfigurationResponse()
		{
			// The non-null default lets Pack and Equals work before any real target is assigned.
			target = new TaggedLabelUnknown();
		}

		#region Fields
		
		/// <summary>
		/// Target ONU port or ONU link.
		/// </summary>
		public TaggedLabelBase Target { 
			get { return this.target; } 
			set
			{ 
				if(value == null) throw new ArgumentNullException();
				this.target = value;
			}
		}




		#endregion




		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return (ushort)OltMessageType.Tip_SetOnuLacpConfigurationResponse; } }


		#endregion

		#region Object overrides

		/// <summary>
		/// Checks that all of the fields are equal
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if all of the fields are equal, false otherwise.</returns>
		public bool Equals(SetOnuLacpConfigurationResponse other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			return true;
		}

		#endregion

		#region PackableBase overrides
				/// <summary>
		/// Packs this message into the writer
		/// </summary>
		/// <param name="writer">The writer to write to</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Pack(BinaryWriter writer)
		{
			// The reply body is only the target label, so its length is exactly the label's
			// length.
			this.Target.Pack(writer);
		}

		/// <summary>
		/// Unpacks a message from the specified reader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Unpack(BinaryReader reader)
		{
			// StaticUnpack chooses the concrete label type from the stream, replacing the
			// placeholder.
			this.Target = TaggedLabelBase.StaticUnpack(reader);

		}

		/// <summary>
		/// Gets the byte length of this message
		/// </summary>
		/// <returns>The length in bytes</returns>
		public int GetByteLength()
		{
			int ret = 0;

			ret += this.Target.GetByteLength();
			return ret;
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Clones this message
		/// </summary>
		/// <returns>A deep clone of this message</returns>
		public SetOnuLacpConfigurationResponse Clone()
		{
			SetOnuLacpConfigurationResponse ret = new SetOnuLacpConfigurationResponse();

			ret.Target = this.Target.Clone() as TaggedLabelBase;

			return ret;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Converts this message into a get request
		/// </summary>
		/// <returns>A get request with the same fields</returns>
		public GetOnuLacpConfigurationRequest ToGetRequest()
		{
			GetOnuLacpConfigurationRequest ret = new GetOnuLacpConfigurationRequest();

			// The get request needs only the target, so this reply maps onto it without loss.
			ret.Target = this.Target.Clone() as TaggedLabelBase;

			return ret;
		}

	}
}
