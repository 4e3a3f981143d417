using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// <para>Manage the parameters of a TFTP upgrade session</para>
	/// <para>The message has the fields:</para>
	/// <para> SessionID [Type: <see cref="System.UInt16"/>]
	/// <para>Target TFTP session ID</para>
	/// </para>
	/// <para> Options [Type: <see cref="TftpSessionOptionsBase"/>]
	/// <para>TFTP session options</para>
	/// </para>
	/// <para> DevicesCount [Type: <see cref="System.UInt16"/>]
	/// <para>Number of elements in Devices</para>
	/// </para>
	/// <para> Devices [Type: <see cref="BoundedList{TaggedLabelBase}"/>]
	/// <para>All devices to upgrade in this session (tagged OLT or tagged ONU labels only)</para>
	/// </para>
	/// </summary>
	public class GetTftpSessionParametersResponse : GetTftpSessionParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetTftpSessionParametersResponse>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="GetTftpSessionParametersResponse"/> with all fields set to default values
		/// </summary>
		public GetTftpSessionParametersResponse()
		{ }


		#endregion

		#region IMessagePart Members

		/// <summary>
		/// Shares ID 554 with the request so responses can be matched to requests.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 554; }
		}
		#endregion

		#region Comparison

		/// <summary>
		/// Determines if another <see cref="GetTftpSessionParametersResponse"/> contains the same data as this one
		/// </summary>
		public bool Equals(GetTftpSessionParametersResponse other)
		{
			// Null is never equal; the rest of the comparison is delegated to the base class.
			if (other == null)
				return false;

			//Base message will do the check for whole message
			//we just need to make sure the object type is the same
			return base.Equals(other);
		}
		#endregion

		#region Packing

		/// <summary>
		/// Writes the binary data that represents this <see cref="GetTftpSessionParametersResponse"/> to a stream, using the given <see cref="BinaryWriter"/>
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// The response adds no fields beyond the base class, so packing, unpacking and length
			// are all delegated to it.
			base.Pack(writer);
		}

		/// <summary>
		/// Reads binary data from a stream and uses it to set the properties of this <see cref="GetTftpSessionParametersResponse"/>
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes the packed form of the message requires
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}


		/// <summary>
		/// Creates a copy of this <see cref="GetTftpSessionParametersResponse"/>
		/// </summary>
		public new GetTftpSessionParametersResponse Clone()
		{
			var clone = new GetTftpSessionParametersResponse();
			clone.SessionID = SessionID;
			// Options and Devices are cloned so the copy does not share them with this response;
			// either being null throws.
			clone.Options = (TftpSessionOptionsBase)Options.Clone();
			clone.Devices = Devices.Clone();


			return clone;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		/// <summary>
		/// Creates a <see cref="SetTftpSessionParametersRequest"/> with the same data as this <see cref="GetTftpSessionParametersResponse"/>
		/// </summary>
		/// <returns>
		/// A new <see cref="SetTftpSessionParametersRequest"/>
		/// </returns>
		/// <remarks>
		/// Used in message conversions
		/// </remarks>
		public SetTftpSessionParametersRequest ToSetRequest()
		{
			// The converted request receives cloned Options and Devices, so editing it leaves this
			// response unchanged.
			var converted = new SetTftpSessionParametersRequest();
			converted.SessionID = SessionID;
			converted.Options = (TftpSessionOptionsBase)Options.Clone();
			converted.Devices = Devices.Clone();

			return converted;
		}
	}
}
