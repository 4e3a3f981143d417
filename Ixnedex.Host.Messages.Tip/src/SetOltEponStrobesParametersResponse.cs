using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Acks the strobe parameters command as accepted.
	/// </summary>
	public sealed class SetOltEponStrobesParametersResponse : PackableBase, IMessageResponse, IEquatable<SetOltEponStrobesParametersResponse>
	{
		/// <summary>
		/// The response carries only the port, which SendResult compares against the request's
		/// port.
		/// </summary>
		private PortLabel port;

	/// <summary>
	/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/> class.
	/// </summary>
		public SetOltEponStrobesParametersResponse()
		{
			// The port starts non-null so that Unpack can fill it in place.
			port = new PortLabel();
		}

		/// <summary>
		/// Gets or sets the port label of the port to use.
		/// </summary>
		/// <value>The port label of the port to use.</value>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				port = value;
			}
		}
		/// <summary>
		/// This ID must match the request's ID so the reply is recognised as belonging to it.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 362; } }

	#region IEquatable<SetOltEponStrobesParametersResponse> Members

		/// <summary>
		/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/>.
		/// </summary>
		/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/>.</param>
		/// <returns>True if the specified <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/> is equal to the current
		/// <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse"/>; otherwise, false.</returns>
		public bool Equals(SetOltEponStrobesParametersResponse other)
		{
			if(ReferenceEquals(other, null))
				return false;

			// Equality depends only on the port, since that is the only field the reply holds.
			return this.Port.Equals(other.Port);
		}

	#endregion

		/// <summary>
		/// Packs the fields in this instance to be ready to transfer.
		/// </summary>
		/// <param name="writer">The writer to stream the output to.</param>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		/// <summary>
		/// Converts the packed stream into usable form.  
		/// <see cref="Ixnedex.Host.MessageFramework.PackableBase.Pack"/> should have been called before calling this to pack the values into stream form.
		/// This method initializes this instance.
		/// </summary>
		/// <param name="reader">The reader to pull the input from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack reads into the existing port object, so the constructor must have created it
			// first.
			Port.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes required when this is converted to stream form or converted from stream form by is Pack or Unpack instance methods.
		/// </summary>
		/// <returns>The number of bytes when this instance is converted to or from a stream form.</returns>
		public int GetByteLength()
		{
			int answer = 0;
			// The length is just the port's length, matching the single field that Pack writes.
			answer += Port.GetByteLength();
			return answer;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public SetOltEponStrobesParametersResponse Clone()
		{
			SetOltEponStrobesParametersResponse answer = new SetOltEponStrobesParametersResponse();
			// The port is cloned so the copy does not share the port object with this instance.
			answer.Port = this.Port.Clone();
			return answer;
		}

		/// <summary>
		/// Clones this instance.  See <see cref="Ixnedex.Host.Messages.Tip.SetOltEponStrobesParametersResponse.Clone"/> for details.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Creates a new <see cref="Ixnedex.Host.Messages.Tip.GetOltEponStrobesParametersRequest"/>, based on this instance, but suitable to pass in
		/// as the request for a Send method.
		/// </summary>
		/// <returns>A new <see cref="Ixnedex.Host.Messages.Tip.GetOltEponStrobesParametersRequest"/> whose
		/// <see cref="Ixnedex.Host.Messages.Tip.GetOltEponStrobesParametersRequest.Port"/> field is the same as this instance Port field.</returns>
		public GetOltEponStrobesParametersRequest ToGetRequest()
		{
			// Only the port is carried over, because a get request needs nothing more than the
			// port to identify which settings to read back.
			GetOltEponStrobesParametersRequest answer = new GetOltEponStrobesParametersRequest();
			answer.Port = this.Port.Clone();
			return answer;
		}
	}
}
