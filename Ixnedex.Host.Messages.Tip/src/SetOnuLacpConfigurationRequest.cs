using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A request to set the ONU LACP configuration
	/// </summary>
	public sealed class SetOnuLacpConfigurationRequest : PackableBase, IMessageRequest
	{
		/// <summary>
		/// Same layout as the get response, so conversion between the two is a field-for-field
		/// copy.
		/// </summary>
		private TaggedLabelBase target;
		private ushort bitmap;

		/// <summary>
		/// Constructor that initializes fields to default values
		/// </summary>
		public SetOnuLacpConfigurationRequest()
		{
			// A non-null placeholder label keeps Pack and Equals from dereferencing null before a
			// target is set.
			target = new TaggedLabelUnknown();
			bitmap = default(ushort);
		}

		/// <summary>
		/// Constructs a SetOnuLacpConfigurationRequest with the parameters specifed
		/// </summary>
		/// <param name="target">Target ONU port or ONU link</param>
		/// <param name="bitmap">Bitmap of links to forward LACP frames to</param>
		public SetOnuLacpConfigurationRequest(TaggedLabelBase target, ushort bitmap) 
			: this()
		{
			// Going through the properties means a null target throws here too, not just on later
			// assignment.
			this.Target = target;
			this.Bitmap = bitmap;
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


		/// <summary>
		/// Bitmap of links to forward LACP frames to.
		/// </summary>
		public ushort Bitmap { 
			get { return this.bitmap; } 
			set{ this.bitmap = value;} 
		}


		#endregion



		#region IMessagePart Members

		/// <summary>
		/// The request ID is also what SetOnuLacpConfigurationDescriptor reports as its MessageID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return (ushort)OltMessageType.Tip_SetOnuLacpConfigurationRequest; } }


		#endregion

		#region IMessageRequest Members

		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is passed in for the communication layer to unpack the reply
			// into.
			return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse()));
		}

		/// <summary>
		/// The result of sending a message
		/// </summary>
		public sealed class SendResult : SendMessageResponse 
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// On success the reply's target must equal the one sent; a reply for a different
				// port or link is rejected with IDFieldMismatchException rather than returned as a
				// result.
				if(this.IsSuccess && !this.Request.Target.Equals(this.Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
			}

			/// <summary>
			/// The request that was sent (or will be sent)
			/// </summary>
			public new SetOnuLacpConfigurationRequest Request { get { return (SetOnuLacpConfigurationRequest)base.Request; } }

			/// <summary>
			/// The response that was received (or null if there was no response)
			/// </summary>
			public new SetOnuLacpConfigurationResponse Response { get { return (SetOnuLacpConfigurationResponse)base.Response; } }
		}


		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <param name="timeout">The amount of time to wait for a reply before giving up</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse(), timeout));
		}

		/// <summary>
		/// Sends this message and returns a result containing the outcome of the send and the response (if there is one)
		/// </summary>
		/// <param name="olt">The OLT communication object to send the message with</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a reply before giving up</param>
		/// <returns>A result object containing the response and the success status</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuLacpConfigurationResponse(), timeoutMs));
		}

		#endregion



		#region Object overrides

		/// <summary>
		/// Checks that all of the fields are equal
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if all of the fields are equal, false otherwise.</returns>
		public bool Equals(SetOnuLacpConfigurationRequest other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.Bitmap.Equals(other.Bitmap)) return false;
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
			// The bitmap follows the label on the wire; this order must match Unpack and the get
			// response layout.
			this.Target.Pack(writer);

			writer.Write(this.Bitmap);
		}

		/// <summary>
		/// Unpacks a message from the specified reader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Unpack(BinaryReader reader)
		{
			this.Target = TaggedLabelBase.StaticUnpack(reader);

			this.Bitmap = reader.ReadUInt16();
		}

		/// <summary>
		/// Gets the byte length of this message
		/// </summary>
		/// <returns>The length in bytes</returns>
		public int GetByteLength()
		{
			int ret = 0;

			ret += this.Target.GetByteLength();
			// Two bytes for the ushort bitmap; with a 4-byte label the total is 6.
			ret += 2;
			return ret;
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Clones this message
		/// </summary>
		/// <returns>A deep clone of this message</returns>
		public SetOnuLacpConfigurationRequest Clone()
		{
			SetOnuLacpConfigurationRequest ret = new SetOnuLacpConfigurationRequest();

			// The label is deep-copied so changes to the clone's Target do not affect this
			// message.
			ret.Target = this.Target.Clone() as TaggedLabelBase;

			ret.Bitmap = this.Bitmap;

			return ret;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Converts this message into a get response
		/// </summary>
		/// <returns>A get response with the same fields</returns>
		public GetOnuLacpConfigurationResponse ToGetResponse()
		{
			// Builds the response a successful set would imply, used by the descriptor's
			// converter.
			GetOnuLacpConfigurationResponse ret = new GetOnuLacpConfigurationResponse();

			ret.Target = this.Target.Clone() as TaggedLabelBase;

			ret.Bitmap = this.Bitmap;

			return ret;
		}

	}
}
