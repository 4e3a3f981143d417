/*
 * Request for message 572 that carries three OLT switching settings: ACL option flags, whether ONU
 * traffic is allowed, and an ACL rule precedence byte. The payload is exactly three bytes, in that
 * order. The Send overloads pair the request with an empty SetOltSwitchingOptionsResponse and
 * return the OLT's answer wrapped in SendResult. ToGetResponse copies the three values into a get
 * reply.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltSwitchingOptionsRequest : PackableBase, IMessageRequest, IEquatable<SetOltSwitchingOptionsRequest>
	{
		#region Properties

		private OltAclOptions aclOptions;
		private Boolean allowOnuTraffic;
		private Byte aclRulePrecedence;
		public OltAclOptions AclOptions
		{
			get { return aclOptions; }
			set { aclOptions = value; }
		}

		public Boolean AllowOnuTraffic
		{
			get { return allowOnuTraffic; }
			set { allowOnuTraffic = value; }
		}

		public Byte AclRulePrecedence
		{
			get { return aclRulePrecedence; }
			set { aclRulePrecedence = value; }
		}



		UInt16 IMessagePart.MessageID { get { return 572; } }
		#endregion

		#region Constructors

		/// <summary>
		/// Defaults are OltAclOptions.None, false and 0, which is also what Clone starts from
		/// before copying the values over.
		/// </summary>
		public SetOltSwitchingOptionsRequest()
		{
			aclOptions = OltAclOptions.None;
			allowOnuTraffic = false;
			aclRulePrecedence = 0;
		}

		/// <summary>
		/// Sets the defaults through this() first and then assigns each argument through its
		/// property.
		/// </summary>
		public SetOltSwitchingOptionsRequest(OltAclOptions aclOptions, Boolean allowOnuTraffic, Byte aclRulePrecedence)
			: this()
		{
			AclOptions = aclOptions;
			AllowOnuTraffic = allowOnuTraffic;
			AclRulePrecedence = aclRulePrecedence;
		}
		#endregion

		#region Send

		/// <summary>
		/// Unlike port-keyed requests, this result has no ID fields to compare, so the constructor
		/// adds no checks.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			public new SetOltSwitchingOptionsRequest Request { get { return (SetOltSwitchingOptionsRequest)base.Request; } }
			public new SetOltSwitchingOptionsResponse Response { get { return (SetOltSwitchingOptionsResponse)base.Response; } }
		}

		/// <summary>
		/// The overloads differ only in timeout handling; each creates a new empty response for
		/// OltCommunication.Send to fill.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var response = new SetOltSwitchingOptionsResponse();
			var ret = olt.Send(this, response);
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var response = new SetOltSwitchingOptionsResponse();
			var ret = olt.Send(this, response, timeout);
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var response = new SetOltSwitchingOptionsResponse();
			var ret = olt.Send(this, response, timeoutMs);
			return new SendResult(ret);
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// All three values must match for two requests to be equal; null gives false.
		/// </summary>
		public Boolean Equals(SetOltSwitchingOptionsRequest other)
		{
			if (((Object)other) == null)	return false;
			return
				AclOptions.Equals(other.AclOptions) &&
				AllowOnuTraffic.Equals(other.AllowOnuTraffic) &&
				AclRulePrecedence.Equals(other.AclRulePrecedence);
		}
		#endregion

		#region Packing

		/// <summary>
		/// Three bytes in a fixed order: AclOptions cast to Byte, then the Boolean as one byte (1
		/// for true, 0 for false), then the precedence.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((Byte)AclOptions);
			writer.Write(AllowOnuTraffic);
			writer.Write(AclRulePrecedence);
		}

		/// <summary>
		/// Reads in the same order as Pack. For example, bytes 00 01 05 give AclOptions cast from
		/// 0, AllowOnuTraffic true and precedence 5. ReadBoolean treats any non-zero byte as true.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			AclOptions = (OltAclOptions)reader.ReadByte();
			AllowOnuTraffic = reader.ReadBoolean();
			AclRulePrecedence = reader.ReadByte();
		}

		/// <summary>
		/// One byte for each of the three packed fields, so the result is always 3.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;

			length += 1;
			length += 1;
			length += 1;

			return length;
		}
		#endregion

		#region ICloneable

		/// <summary>
		/// All three fields are value types, so plain assignment fully separates the clone from
		/// this request.
		/// </summary>
		public SetOltSwitchingOptionsRequest Clone()
		{
			var clone = new SetOltSwitchingOptionsRequest();

			clone.AclOptions = AclOptions;
			clone.AllowOnuTraffic = AllowOnuTraffic;
			clone.AclRulePrecedence = AclRulePrecedence;

			return clone;
		}

		Object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IConvertible

		/// <summary>
		/// Lets a set request stand for the get response that would report the same settings, as
		/// SetOltSwitchingOptionsDescriptor's converter uses it.
		/// </summary>
		public GetOltSwitchingOptionsResponse ToGetResponse()
		{
			var target = new GetOltSwitchingOptionsResponse();

			target.AclOptions = AclOptions;
			target.AllowOnuTraffic = AllowOnuTraffic;
			target.AclRulePrecedence = AclRulePrecedence;

			return target;
		}
		#endregion
	}
}
