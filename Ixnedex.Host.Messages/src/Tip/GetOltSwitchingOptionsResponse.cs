using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Query settings
	/// </summary>
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOltSwitchingOptionsResponseBase : PackableNotifyBase, IEquatable<GetOltSwitchingOptionsResponseBase>
	{
		private Ixnedex.Host.Messages.Tip.Structures.OltAclOptions aclOptions;
		private bool allowOnuTraffic;
		private byte aclRulePrecedence;
		private Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions miscOptions;

		/// <summary>
		/// Initializes a new instance of the GetOltSwitchingOptionsResponseBase class.
		/// </summary>
		public GetOltSwitchingOptionsResponseBase()
		{
			aclOptions = Ixnedex.Host.Messages.Tip.Structures.OltAclOptions.None;
			allowOnuTraffic = false;
			aclRulePrecedence = 0;
			miscOptions = Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions.None;
		}
		
		
		
		/// <summary>
		/// Initializes a new instance of the GetOltSwitchingOptionsResponseBase class.
		/// </summary>
		/// <param name="aclOptions">ACL options</param>
		/// <param name="allowOnuTraffic">Allow ONU generated traffic<br />
		/// For normal ACL operation to take place, this bit must be cleared. By default, ONU or other devices in the same VLAN can send traffic to other CPE devices</param>
		/// <param name="aclRulePrecedence">ACL rule precedence&lt;br /&gt;
		/// Only used if a default action is configured in ACL options</param>
		/// <param name="miscOptions">Misc options</param>
		public GetOltSwitchingOptionsResponseBase(Ixnedex.Host.Messages.Tip.Structures.OltAclOptions aclOptions, bool allowOnuTraffic, byte aclRulePrecedence, Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions miscOptions)
			: this()
		{
			AclOptions = aclOptions;
			AllowOnuTraffic = allowOnuTraffic;
			AclRulePrecedence = aclRulePrecedence;
			MiscOptions = miscOptions;
		}
		
		
	/// <summary>
	/// ACL options
	/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.OltAclOptions AclOptions
		{
			get { return aclOptions; }
			set
			{
				if (value == AclOptions) return;
				aclOptions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AclOptions"));
			}
		}
		
	/// <summary>
	/// Allow ONU generated traffic<br />
	/// For normal ACL operation to take place, this bit must be cleared. By default, ONU or other devices in the same VLAN can send traffic to other CPE devices
	/// </summary>
		public bool AllowOnuTraffic
		{
			get { return allowOnuTraffic; }
			set
			{
				if (value == AllowOnuTraffic) return;
				allowOnuTraffic = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AllowOnuTraffic"));
			}
		}
		
	/// <summary>
	/// ACL rule precedence&lt;br /&gt;
	/// Only used if a default action is configured in ACL options
	/// </summary>
		public byte AclRulePrecedence
		{
			get { return aclRulePrecedence; }
			set
			{
				if (value == AclRulePrecedence) return;
				aclRulePrecedence = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AclRulePrecedence"));
			}
		}
		
	/// <summary>
	/// Misc options
	/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions MiscOptions
		{
			get { return miscOptions; }
			set
			{
				if (value == MiscOptions) return;
				miscOptions = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MiscOptions"));
			}
		}
		
	
		
		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(GetOltSwitchingOptionsResponseBase other)
		{
			if (other == null) return false;
			if (AclOptions.Equals(other.AclOptions))
			{
				if (AllowOnuTraffic.Equals(other.AllowOnuTraffic))
				{
					if (AclRulePrecedence.Equals(other.AclRulePrecedence))
					{
						if (MiscOptions.Equals(other.MiscOptions))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		// Packing
		/// <summary>
		/// Serializes this message into a byte array
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte) AclOptions);
			writer.Write(AllowOnuTraffic);
			writer.Write(AclRulePrecedence);
			writer.Write((byte) MiscOptions);
		}

		/// <summary>
		/// Deserializes this message from a byte array
		/// </summary>
		/// <param name="reader">The binary stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				AclOptions = (Ixnedex.Host.Messages.Tip.Structures.OltAclOptions) reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AclOptions");
			}

			try
			{
				AllowOnuTraffic = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AllowOnuTraffic");
			}

			try
			{
				AclRulePrecedence = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AclRulePrecedence");
			}

			try
			{
				MiscOptions = (Ixnedex.Host.Messages.Tip.Structures.OltSwitchingMiscOptions) reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MiscOptions");
			}
		}
		
		
		/// <summary>
		/// Calculates the length of this message
		/// </summary>
		/// <returns>The length in bytes of this message</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 1; // AclOptions
			length += 1; // AllowOnuTraffic
			length += 1; // AclRulePrecedence
			length += 1; // MiscOptions
			return length;
		}
	}
	
	
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	public class GetOltSwitchingOptionsResponse : GetOltSwitchingOptionsResponseBase, IMessageResponse, IEquatable<GetOltSwitchingOptionsResponse>
	{
		/// <summary>
		/// Initializes a new instance of the GetOltSwitchingOptionsResponse class.
		/// </summary>
		public GetOltSwitchingOptionsResponse()
			: base()
		{
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x023B; }
		}

		
		/// <summary>
		/// Determines if this message is equal to another message
		/// </summary>
		/// <param name="other">Message to compare to</param>
		/// <returns>True if messages are equal</returns>
		public bool Equals(GetOltSwitchingOptionsResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		
		/// <summary>
		/// Serializes this message into a byte array
		/// </summary>
		/// <param name="writer">The binary stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes this message from a byte array
		/// </summary>
		/// <param name="reader">The binary stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Calculates the length of this message
		/// </summary>
		/// <returns>The length in bytes of this message</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// Create a copy of this message
		/// </summary>
		/// <returns>A copy of this message</returns>
		public new GetOltSwitchingOptionsResponse Clone()
		{
			GetOltSwitchingOptionsResponse newobj = new GetOltSwitchingOptionsResponse();
			newobj.AclOptions = AclOptions;
			newobj.AllowOnuTraffic = AllowOnuTraffic;
			newobj.AclRulePrecedence = AclRulePrecedence;
			newobj.MiscOptions = MiscOptions;
			return newobj;
		}
		
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create an appropriate SetOltSwitchingOptionsRequest based on this message's data
		/// </summary>
		/// <returns>SetOltSwitchingOptionsRequest</returns>
		public SetOltSwitchingOptionsRequest ToSetRequest()
		{
			SetOltSwitchingOptionsRequest newobj = new SetOltSwitchingOptionsRequest();
			newobj.AclOptions = AclOptions;
			newobj.AllowOnuTraffic = AllowOnuTraffic;
			newobj.AclRulePrecedence = AclRulePrecedence;
			newobj.MiscOptions = MiscOptions;
			return newobj;
		}
	}
}
