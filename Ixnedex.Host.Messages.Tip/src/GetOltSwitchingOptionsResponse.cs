using System;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response to get OLT switching / TELBEZO options
	/// </summary>
	public sealed class GetOltSwitchingOptionsResponse : PackableBase, IMessageResponse, IEquatable<GetOltSwitchingOptionsResponse>, ICloneable
	{
		#region Fields

		/// <summary>
		/// Packed as a single byte, so only the low 8 bits of any OltAclOptions value are carried.
		/// </summary>
		private OltAclOptions aclOptions;
		private bool allowOnuTraffic;
		private byte aclRulePrecedence;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Construct blank response
		/// </summary>
		public GetOltSwitchingOptionsResponse()
			: base()
		{
			// A blank response starts with no ACL options, ONU-to-ONU traffic off and a precedence
			// of 0.
			aclOptions = OltAclOptions.None;
			allowOnuTraffic = new bool();
			aclRulePrecedence = new byte();
		}

		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// Gets or sets Bit-mapped byte indicating ACL configuration
		/// </summary>
		public OltAclOptions AclOptions
		{
			get { return aclOptions; }
			set{ aclOptions = value;}
		}
		/// <summary>
		/// Gets or sets Allow ONUs to talk to other ONUs
		/// </summary>
		public bool AllowOnuTraffic
		{
			get { return allowOnuTraffic; }
			set{ allowOnuTraffic = value;}
		}
		/// <summary>
		/// Gets or sets When OLT_ACL_OVERWRITECTC is *not* enabled, the OLT's ACL rules will have priority over the
		/// OLT's TELBEZO ACLs if this value is greater than the ONU's ACL rule priority
		/// </summary>
		public byte AclRulePrecedence
		{
			get { return aclRulePrecedence; }
			set{ aclRulePrecedence = value;}
		}

		#endregion Public Properties

		#region Explicit IMessagePart Interface Properties

		ushort IMessagePart.MessageID { get { return 571; } }

		#endregion Explicit IMessagePart Interface Properties

		#region IEquatable<GetOltSwitchingOptionsResponse> Interface Methods

		/// <summary>
		/// Compare this response with another one
		/// </summary>
		/// <param name="other">Response to compare with</param>
		/// <returns>True if all fields are equal</returns>
		public bool Equals(GetOltSwitchingOptionsResponse other)
		{
			if (other == null) return false;

			// All three fields take part in equality, in the same order as the wire layout.
			return

				AclOptions.Equals(other.AclOptions)
				&& AllowOnuTraffic.Equals(other.AllowOnuTraffic)
					&& AclRulePrecedence.Equals(other.AclRulePrecedence);

		}

		#endregion IEquatable<GetOltSwitchingOptionsResponse> Interface Methods

		#region Packing Methods

		/// <summary>
		/// Pack the value in a binary writer
		/// </summary>
		/// <param name="writer">Writer for packing value</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire order is ACL options, the traffic flag, then precedence, one byte each;
			// Unpack must read in the same order.
			writer.Write((byte)AclOptions);
			// BinaryWriter writes a bool as one byte, 1 for true and 0 for false.
			writer.Write(AllowOnuTraffic);
			writer.Write(AclRulePrecedence);
		}

		/// <summary>
		/// Unpack the value from a binary reader
		/// </summary>
		/// <param name="reader">Reader for unpacking value</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			AclOptions = (OltAclOptions)reader.ReadByte();
			// BinaryReader treats any nonzero byte as true.
			AllowOnuTraffic = reader.ReadBoolean();
			AclRulePrecedence = reader.ReadByte();
		}

		#endregion Packing Methods

		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that represents this object
		/// </summary>
		/// <returns>Number of bytes the object takes up</returns>
		public int GetByteLength()
		{
			int retVal = 0;
			// Three one-byte fields give 1 + 1 + 1 = 3 bytes, matching Pack.
			retVal += 1; // OltAclOptions
			retVal += 1; // Boolean
			retVal += 1; // Byte

			return retVal;
		}

		#endregion IHasByteLength Members

		#region Public IClonable Implementation

		/// <summary>
		/// Clone this object
		/// </summary>
		/// <returns>A brand new external copy of the object</returns>
		public GetOltSwitchingOptionsResponse Clone()
		{
			// All fields are value types, so copying each one gives an independent copy.
			GetOltSwitchingOptionsResponse retVal = new GetOltSwitchingOptionsResponse();
			retVal.AclOptions = AclOptions;
			retVal.AllowOnuTraffic = AllowOnuTraffic;
			retVal.AclRulePrecedence = AclRulePrecedence;

			return retVal;
		}

		#endregion Public IClonable Implementation

		#region Explicit ICloneable Implementation

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion Explicit ICloneable Implementation

		/// <summary>
		/// Convert this response object to a request object
		/// </summary>
		/// <returns>Converted request object</returns>
		public SetOltSwitchingOptionsRequest ToSetRequest()
		{
			// Copies all three options, so a value that was read can be sent back unchanged as a
			// set request.
			SetOltSwitchingOptionsRequest retVal = new SetOltSwitchingOptionsRequest();
			retVal.AclOptions = AclOptions;
			retVal.AllowOnuTraffic = AllowOnuTraffic;
			retVal.AclRulePrecedence = AclRulePrecedence;

			return retVal;
		}
	}
}
