using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU GPIO Mode
	/// </summary>
	public class SetOnuGpioModeResponse : GetOnuGpioModeRequestBase, IMessageResponse, IEquatable<SetOnuGpioModeResponse>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetOnuGpioModeResponse()
		{
		}
		#endregion
		#endregion


		ushort IMessagePart.MessageID
		{
			// Must match SetOnuGpioModeRequest's ID, 0x005C.
			get { return 0x005C; }
		}



		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(SetOnuGpioModeResponse other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The response carries only Onu, with no Alerts.
			base.Pack(writer);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public override int GetByteLength()
		{
			int bytes = 0;
			bytes += base.GetByteLength();
			return bytes;
		}
		/// <summary>
		/// Returns a new SetOnuGpioModeResponse that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuGpioModeResponse that is a copy of this instance.</returns>
		public new SetOnuGpioModeResponse Clone()
		{
			var result = new SetOnuGpioModeResponse();
			// Only Onu exists on this type.
			result.Onu = Onu.Clone();
			return result;
		}
		/// <summary>
		/// Returns a new SetOnuGpioModeResponse that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuGpioModeResponse that is a copy of this instance.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a matching get request.
		/// </summary>
		/// <returns>A corresponding GetOnuGpioMode request.</returns>
		public GetOnuGpioModeRequest ToGetRequest()
		{
			var request = new GetOnuGpioModeRequest();
			// The get request needs only the ONU address, so nothing is lost by dropping Alerts.
			request.Onu = Onu.Clone();
			return request;
		}
	}
}
