/*
 * Keeps a target ONU port and sends a clear-multicast-groups request (message 308) for it over a
 * stored OLT connection. TrySend builds a fresh TelbezoClearMulticastGroupsRequest carrying the
 * current TargetPort and sends it. On success it adopts the port label returned in the response.
 * Send does the same and then raises the result's error exceptions. Only TargetPort takes part in
 * packing, cloning and equality; the connection is carried along but never serialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class TelbezoClearMulticastGroupsUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<TelbezoClearMulticastGroupsUtil>
	{
		/// <summary>
		/// Set by the constructor or by ReInitializeOltConnection and may be null; TrySend passes
		/// it unchanged to the request's TrySend, which calls Send on it, so a connection must be
		/// supplied before sending.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;

		#region Constructors
		public TelbezoClearMulticastGroupsUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			targetPort = new TelbezoOnuPortLabel21();
		}

		public TelbezoClearMulticastGroupsUtil() : this(null) { }
		#endregion
		
		#region Properties
		private TelbezoOnuPortLabelBase targetPort;
		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabelBase TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == TargetPort) return;
				if (value == null) throw new ArgumentNullException();

				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}
		#endregion
		
		#region OLT Communication
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public TelbezoClearMulticastGroupsRequest.SendResult TrySend()
		{
			TelbezoClearMulticastGroupsRequest req = new TelbezoClearMulticastGroupsRequest();
			req.TargetPort = this.TargetPort;
			TelbezoClearMulticastGroupsRequest.SendResult result = req.TrySend(olt);

			if (result.IsSuccess)
			{
				// SendResult has already thrown if the response port differs from the request
				// port, so this swaps in a label equal to the one that was sent, taken from the
				// response.
				this.TargetPort = result.Response.TargetPort;
				
			}
			return result;
		}
		#endregion


		#region ICloneable Members
		public TelbezoClearMulticastGroupsUtil Clone()
		{
			TelbezoClearMulticastGroupsUtil result = new TelbezoClearMulticastGroupsUtil(olt);

			// The copy shares the same connection object but gets its own clone of the port label,
			// so changing one copy's port does not affect the other.
			result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();

			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region IEquatable<TelbezoClearMulticastGroupsUtil> Members

		public bool Equals(TelbezoClearMulticastGroupsUtil other)
		{
			if (other == null) return false;

			return
			TargetPort.Equals(other.TargetPort);
		}
		#endregion


		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)TargetPort).Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}
	}
}
