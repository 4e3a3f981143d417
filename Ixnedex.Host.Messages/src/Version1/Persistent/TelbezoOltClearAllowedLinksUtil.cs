using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Message to prompt a device to clear its OLT allowed links list.
	/// </summary>
	/// <remarks>
	/// This message utilizes an open OLT connection to execute immediately.
	/// </remarks>
	public class TelbezoOltClearAllowedLinksUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOltClearAllowedLinksUtil>
	{
		#region Backing Fields

		/// <summary>
		/// May be null after the parameterless constructor. In that case ReInitializeOltConnection
		/// must run before sending.
		/// </summary>
		OltCommunication olt;

		#endregion

		#region Constructors

		/// <summary>
		/// Initialize the message with an established CommPort object.
		/// </summary>
		/// <param name="olt"></param>
		public TelbezoOltClearAllowedLinksUtil( OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
		}

		public TelbezoOltClearAllowedLinksUtil()
			: this((OltCommunication) null)
		{
		}
		#endregion

		#region Public Methods

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		/// <summary>
		/// Send the message.
		/// </summary>
		/// <remarks>
		/// Expect special serial communications handling for certain OLT commands; this method will handle them immediately and automatically.
		/// </remarks>
		/// <exception cref="MessageException">A type of MessageException if the OLT experiences an error sending or receiving.</exception>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// The request has no fields, so there is nothing to copy back from the response.
		/// </summary>
		public TelbezoOltClearAllowedLinksRequest.SendResult TrySend()
		{
			var request = new TelbezoOltClearAllowedLinksRequest();

			var result = request.TrySend(olt);

			return result;
		}

		public TelbezoOltClearAllowedLinksUtil Clone()
		{
			var toReturn = new TelbezoOltClearAllowedLinksUtil( olt);

			return toReturn;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}


		/// <summary>
		/// With no data fields, any two non-null instances are equal.
		/// </summary>
		public bool Equals(TelbezoOltClearAllowedLinksUtil other)
		{
			if (other == null) return false;

			return true;
		}



		#endregion

		#region Protected Overrides

		/// <summary>
		/// The message has no body, so packing and unpacking touch no bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{

		}
		public override void Unpack(BinaryReader reader)
		{

		}
		#endregion
	}
}
