/*
 * Reply to message 80, built on the Get request base and adding no fields of its own. Pack, Unpack
 * and GetByteLength defer entirely to the base. Clone and ToGetRequest return new instances
 * without copying any values.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.IO;
	using System;
	using Utilities;

	public class SetOltBridgingConfigurationResponse : GetOltBridgingConfigurationRequestBase, IMessageResponse, IEquatable<SetOltBridgingConfigurationResponse>
	{

		public SetOltBridgingConfigurationResponse()
		{
		}

		/// <summary>
		/// Must stay 80 to match the request it answers.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 80;
			}
		}

		#region IEquatable optional methods

		public bool Equals(SetOltBridgingConfigurationResponse other)
		{
			if ((object)other == null) return false;
			return base.Equals(other);
		}

		#endregion

		#region Serialization Methods

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion // Serialization Methods

		#region ICloneable Optional Methods

		/// <summary>
		/// Returns a new instance and copies no state from this one.
		/// </summary>
		public new SetOltBridgingConfigurationResponse Clone()
		{
			var newMe = new SetOltBridgingConfigurationResponse();
			return newMe;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Optional Methods

		#region Message Conversion Methods

		/// <summary>
		/// Used by the descriptor's response converter. It produces a new, empty Get request.
		/// </summary>
		public GetOltBridgingConfigurationRequest ToGetRequest()
		{
			var newMe = new GetOltBridgingConfigurationRequest();
			return newMe;
		}
		#endregion

	}
}
