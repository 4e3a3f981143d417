/*
 * Describes a request that carries a single MAC address, LinkMac, and sends it over an
 * OltCommunication connection under the ForceLinkRediscoverySilentRequest opcode. Each Send or
 * TrySend overload pairs the request with a new ForceLinkRediscoverySilentResponse and wraps the
 * outcome in the nested SendResult, whose Request and Response are typed views of the base result.
 * Pack, Unpack and GetByteLength share one wire layout, which is just the MAC, so the three must
 * change together.
 */
using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class ForceLinkRediscoverySilentRequest :
		PackableNotifyBase,
		IMessageRequest,
		ICloneable,
		IEquatable<ForceLinkRediscoverySilentRequest>
	{
		#region Properties

		/// <summary>
		/// The default constructor creates an instance and the setter rejects null, so this starts
		/// out non-null.
		/// </summary>
		private MacAddress linkMac;
		public MacAddress LinkMac
		{
			get { return linkMac; }
			// Assigning the current value again returns early without a change event; past that
			// check a null value throws ArgumentNullException.
			set
			{
				if (value == LinkMac) return;
				if (value == null) throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}
		#endregion


		#region Construct
		
		public ForceLinkRediscoverySilentRequest()
		{
			linkMac = new MacAddress();
		}
		
		/// <summary>
		/// Runs the default constructor first, then goes through the setter, so a null argument
		/// throws.
		/// </summary>
		public ForceLinkRediscoverySilentRequest(
			MacAddress linkMac
			) : this()
		{
			LinkMac = linkMac;
		}
		#endregion


		#region Send

		ushort IMessagePart.MessageID
		{
			get { return (ushort)OltCommunicationLib.OpCodesTip.ForceLinkRediscoverySilentRequest; }
		}


		public class SendResult :
			SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) :
				base(result)
			{
			}

			/// <summary>
			/// Casting view of the base request; it throws InvalidCastException if the result was
			/// built for another message type.
			/// </summary>
			public new ForceLinkRediscoverySilentRequest Request
			{
				get { return (ForceLinkRediscoverySilentRequest)base.Request; }
			}

			public new ForceLinkRediscoverySilentResponse Response
			{
				get { return (ForceLinkRediscoverySilentResponse)base.Response; }
			}
		}


		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(
				olt.Send(this, new ForceLinkRediscoverySilentResponse())
				);
		}

		/// <summary>
		/// Same as TrySend, but calls ThrowErrorExceptions before returning, so a failure reported
		/// in the result surfaces as an exception.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new ForceLinkRediscoverySilentResponse(), timeout)
				);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new ForceLinkRediscoverySilentResponse(), timeoutMs)
				);
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion


		#region Equality

		public bool Equals(ForceLinkRediscoverySilentRequest other)
		{
			if (other == null) return false;
			return
				LinkMac.Equals(other.LinkMac);
		}

		#endregion


		#region Pack/Unpack
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Local fields:
			LinkMac.Pack(writer);
			
		}

		/// <summary>
		/// Reads into the existing LinkMac instance, so no change event is raised; any read failure
		/// is replaced by a MessageUnpackException naming the field.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Local fields:
			try { LinkMac.Unpack(reader); }
			catch (Exception ex) { throw new MessageUnpackException("LinkMac"); }
			
		}

		/// <summary>
		/// Counts a fixed 6 bytes for LinkMac, which has to match what MacAddress.Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			// Local fields:
			length += 6; // LinkMac

			return length;
		}
		#endregion


		#region Clone
		public ForceLinkRediscoverySilentRequest Clone()
		{
			ForceLinkRediscoverySilentRequest item = new ForceLinkRediscoverySilentRequest();

			// Clone local fields:
			item.LinkMac = LinkMac.Clone();

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion


	}
}
