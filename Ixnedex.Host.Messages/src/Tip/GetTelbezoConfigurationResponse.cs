using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response half of the TELBEZO configuration exchange. All fields and their wire layout come from
	/// GetTelbezoConfigurationResponseBase; this type only adds the message ID, typed equality, cloning
	/// and conversion to a set request.
	/// </summary>
	[Serializable]
	public class GetTelbezoConfigurationResponse : GetTelbezoConfigurationResponseBase, IMessageResponse, IEquatable < GetTelbezoConfigurationResponse >
	{
		#region Public Constructors

		//----------------------------------------------------------------------
		/// <summary>
		/// Initializes a new GetTelbezoConfigurationResponse object.
		/// </summary>
		//----------------------------------------------------------------------
		public GetTelbezoConfigurationResponse()
		{
		}

		#endregion Public Constructors

		#region Public Properties

		//----------------------------------------------------------------------
		/// <summary>
		/// MessageID for GetTelbezoConfiguration.Response (0xec)
		/// </summary>
		//----------------------------------------------------------------------
		ushort IMessagePart.MessageID
		{
			// Same ID the descriptor registers for GetTelbezoConfiguration, so requests and responses
			// of this exchange share one ID.
			get { return 0xec; }
		}

		#endregion Public Properties

		#region Public Methods

		#region IEquatable

		//------------------------------------------------------------------
		/// <summary>
		/// Returns true if all field values are equal.
		/// </summary>
		//------------------------------------------------------------------
		public bool Equals(GetTelbezoConfigurationResponse other)
		{
			// Null is never equal; the field comparison is left to the base type.
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			return (this.Equals((GetTelbezoConfigurationResponseBase)other));
		}

		#endregion IEquatable

		//----------------------------------------------------------------------
		/// <summary>
		/// Writes the GetTelbezoConfigurationResponse.Response out in the OLT's
		/// desired byte format.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="writer">BinaryWriter object.</param>
		//----------------------------------------------------------------------
		public override void Pack(BinaryWriter writer)
		{
			// No fields of its own, so the wire layout is exactly the base layout.
			base.Pack(writer);
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Unpacks the OLT's desired byte format and populates the data
		/// members.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="reader">BinaryReader object.</param>
		//----------------------------------------------------------------------
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}


		//----------------------------------------------------------------------
		/// <summary>
		/// Returns the byte length of the message.
		/// </summary>
		/// <returns></returns>
		//----------------------------------------------------------------------
		public override int GetByteLength()
		{
			// The length equals the base length because Pack writes nothing extra.
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Creates a Clone of this GetTelbezoConfigurationResponse object.
		/// </summary>
		//----------------------------------------------------------------------
		public new GetTelbezoConfigurationResponse Clone()
		{
			GetTelbezoConfigurationResponse obj = new GetTelbezoConfigurationResponse();
			obj.Enabled = this.Enabled;
			// The OUI is cloned so the copy and the original never share one mutable Oui, and
			// editing one cannot change the other.
			obj.TelbezoOui = this.TelbezoOui.Clone();
			obj.Reserved = this.Reserved;
			return obj;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Implements the IClonable interface. Re-directs to Clone().
		/// </summary>
		//----------------------------------------------------------------------
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds a set request carrying the values just read, so a configuration read from one OLT
		/// can be written back or written to another. The OUI is cloned for the same reason as in
		/// Clone.
		/// </summary>
		public SetTelbezoConfigurationRequest ToSetRequest()
		{
			SetTelbezoConfigurationRequest result = new SetTelbezoConfigurationRequest();
			result.Enabled = this.Enabled;
			result.TelbezoOui = this.TelbezoOui.Clone();
			result.Reserved = this.Reserved;
			return result;
		}
		#endregion Public Methods
	}
}
