using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

//This file contains our own code to handle messages defined by Ixnedex

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Reply carrying Enabled, TelbezoOui and Reserved; packing and comparing are done in the base
	/// class.
	/// </summary>
	public class GetTelbezoOltInteropModeResponse : GetTelbezoOltInteropModeResponseBase, IMessageResponse, IEquatable<GetTelbezoOltInteropModeResponse>
	{
		#region IMessage Members
		/// <summary>
		/// Same ID as the request, 236, so the framework pairs the two.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 236; } }
		#endregion

		#region IEquatable<GetTelbezoOltInteropModeResponse> Members

		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(GetTelbezoOltInteropModeResponse other)
		{
			if ((Object)other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks and reinitializes a GetTelbezoOltInteropModeResponse from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Returns the number of bytes in the packed representation of this instance.
		/// </summary>
		/// <returns>the number of bytes in the packed representation of this instance.</returns>
		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of GetTelbezoOltInteropModeResponse</returns>
		public GetTelbezoOltInteropModeResponse Clone()
		{
			var clone = new GetTelbezoOltInteropModeResponse();
			clone.Enabled = Enabled;
			// TelbezoOui is cloned, so the copy does not share the OUI object with this instance.
			clone.TelbezoOui = TelbezoOui.Clone();
			clone.Reserved = Reserved;
			return clone;
		}
		/// <summary>
		/// see Clone()
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region ITelbezoMessage Members
		/// <summary>
		/// Creates new SetTelbezoOltInteropModeRequest msg sharing common fields with this.
		/// </summary>
		/// <returns>a response msg with common fields.</returns>
		public SetTelbezoOltInteropModeRequest ToSetRequest()
		{
			// Builds a set request from the values just read, so a read can be edited and written
			// back; the OUI is cloned so the two messages do not share it.
			var response = new SetTelbezoOltInteropModeRequest();
			response.Enabled = Enabled;
			response.TelbezoOui = TelbezoOui.Clone();
			response.Reserved = Reserved;
			return response;
		}
		#endregion
	}
}
