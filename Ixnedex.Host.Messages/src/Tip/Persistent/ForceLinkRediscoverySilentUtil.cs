/*
 * Keeps a LinkMac value together with an OltCommunication connection and sends a
 * ForceLinkRediscoverySilentRequest on demand. Each TrySend builds a fresh request from the
 * current LinkMac and returns that request's SendResult, while Send throws on error instead. The
 * connection is not part of equality or packing, and Clone shares it with the copy.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using SendResult = Ixnedex.Host.Messages.Tip.ForceLinkRediscoverySilentRequest.SendResult;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class ForceLinkRediscoverySilentUtil :
		PackableNotifyBase,
		ICloneable,
		IEquatable<ForceLinkRediscoverySilentUtil>
	{
		#region Fields
		private OltCommunication olt;
		#endregion
		#region Local Fields

		private MacAddress linkMac;
		public MacAddress LinkMac
		{
			get { return linkMac; }
			set
			{
				if (value == LinkMac) return;
				if (value == null) throw new ArgumentNullException();
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}
		#endregion





		#region Construction

		/// <summary>
		/// The connection may be null here, and the parameterless constructor passes null. Before
		/// sending, a connection has to be supplied through ReInitializeOltConnection.
		/// </summary>
		public ForceLinkRediscoverySilentUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);			
			linkMac = new MacAddress();
		}

		public ForceLinkRediscoverySilentUtil() : this(null)
		{
		}

		#endregion


		#region OLT Connection

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		#endregion


		#region Send

		/// <summary>
		/// The SendResult is discarded once its errors have been thrown.
		/// </summary>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// The request receives the same MacAddress instance, not a clone, and this object's fields
		/// are not updated from the reply.
		/// </summary>
		public SendResult TrySend()
		{
			ForceLinkRediscoverySilentRequest request = new ForceLinkRediscoverySilentRequest();
			
			// Set fields in request:
			request.LinkMac = LinkMac;
			// Send request and get result:
			SendResult result = request.TrySend(olt);
			
			return result;
		}
		#endregion


		#region Clone

		public ForceLinkRediscoverySilentUtil Clone()
		{
			ForceLinkRediscoverySilentUtil item = new ForceLinkRediscoverySilentUtil(olt);
			
			// Clone local fields:
			item.LinkMac = LinkMac.Clone();

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion


		#region Equality

		public bool Equals(ForceLinkRediscoverySilentUtil other)
		{
			if (other == null)
				return false;
			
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

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Local fields:
			try { LinkMac.Unpack(reader); }
			catch (Exception ex) { throw new MessageUnpackException("LinkMac"); }

		}
		#endregion




	}


}
