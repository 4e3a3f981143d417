/*
 * Holds the reply to the Get request. TargetOnu and PonNumber, together with their packing and
 * equality, come from the response base. This class adds the response opcode, a typed Clone and
 * the conversion to a Set request. ToSetRequest is the method that the descriptor's response
 * converter calls.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21ActivePonInterfaceAdministrationResponse :
		GetTelbezo21ActivePonInterfaceAdministrationResponseBase,
		IMessageResponse,
		ICloneable,
		IEquatable<GetTelbezo21ActivePonInterfaceAdministrationResponse>
	{
		#region Construct
		
		public GetTelbezo21ActivePonInterfaceAdministrationResponse()
		{
		}



		#endregion

		#region Messages

		ushort IMessagePart.MessageID
		{
			get { return (ushort)OltCommunicationLib.OpCodesTip.GetTelbezo21ActivePonInterfaceAdministrationResponse; }
		}

		#endregion


		#region Equality

		/// <summary>
		/// Delegates to the base comparison of TargetOnu and PonNumber.
		/// </summary>
		public bool Equals(GetTelbezo21ActivePonInterfaceAdministrationResponse other)
		{
			if (other == null) return false;
			return
				base.Equals(other);
		}

		#endregion


		#region Pack/Unpack
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Base local fields:
			base.Pack(writer);
			
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Base local fields:
			base.Unpack(reader);
			
		}

		public override int GetByteLength()
		{
			int length = 0;

			// Base local fields:
			length += base.GetByteLength();

			return length;
		}
		#endregion


		#region Clone
		/// <summary>
		/// Copies both fields: the MAC through its own Clone, the byte by value.
		/// </summary>
		public GetTelbezo21ActivePonInterfaceAdministrationResponse Clone()
		{
			GetTelbezo21ActivePonInterfaceAdministrationResponse item = new GetTelbezo21ActivePonInterfaceAdministrationResponse();

			// Clone local fields:
			item.TargetOnu = TargetOnu.Clone();
			item.PonNumber = PonNumber;

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion


		/// <summary>
		/// Creates a matching SetTelbezo21ActivePonInterfaceAdministrationRequest instance.
		/// </summary>
		public SetTelbezo21ActivePonInterfaceAdministrationRequest ToSetRequest()
		{
			// The new Set request gets a clone of the ONU MAC and the current PonNumber, so it
			// targets the same ONU with the PON number just read.
			SetTelbezo21ActivePonInterfaceAdministrationRequest item = new SetTelbezo21ActivePonInterfaceAdministrationRequest();

			// Copy ID Fields (if present):
			item.TargetOnu = this.TargetOnu.Clone();
			// Copy Request/Response (if present):
			item.PonNumber = this.PonNumber;

			return item;
		}

	}
}
