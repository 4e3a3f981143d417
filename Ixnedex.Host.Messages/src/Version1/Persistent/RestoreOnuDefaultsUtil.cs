using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Wraps the restore-ONU-defaults exchange around a stored connection, so callers set only
	/// ToRestore and call Send.
	/// </summary>
	public class RestoreOnuDefaultsUtil : PackableNotifyBase, ICloneable, IEquatable<RestoreOnuDefaultsUtil>
	{
		#region Data Members
		private OltCommunication olt;
		private MacAddress toRestore;
		#endregion

		#region Constructors
		public RestoreOnuDefaultsUtil(OltCommunication olt)
		{
			// The connection may be null here, as the parameterless constructor passes null. It
			// must be set through ReInitializeOltConnection before sending.
			ReInitializeOltConnection(olt);
			toRestore = new MacAddress();
		}
		public RestoreOnuDefaultsUtil()
			: this(null)
		{
		}

		/// <summary>
		/// ONU to restore defaults (erase NVS) on.
		/// </summary>
		public MacAddress ToRestore
		{
			get { return toRestore; }
			set
			{
				if (value == ToRestore) { return; }
				if (value == null) { throw new System.ArgumentNullException(); }
				toRestore = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
			}
		}
		#endregion
		#region Re-Initialization
		/// <summary>
		/// Lets the same object be reused with a new or restored connection without being rebuilt.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		#endregion

		#region Send Subroutines
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}
		public RestoreOnuDefaultsRequest.SendResult TrySend()
		{
			RestoreOnuDefaultsRequest request = new RestoreOnuDefaultsRequest();
			// The request shares this MacAddress instance rather than a copy.
			request.ToRestore = ToRestore;
			RestoreOnuDefaultsRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// On success the field takes the echoed address. SendResult has already checked
				// that it matches, so the value stays equal.
				ToRestore = result.Response.ToRestore;
			}
			return result;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public RestoreOnuDefaultsUtil Clone()
		{
			// The clone shares the connection but gets its own copy of the address.
			RestoreOnuDefaultsUtil util = new RestoreOnuDefaultsUtil(olt);
			util.ToRestore = (MacAddress)ToRestore.Clone();
			return util;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(RestoreOnuDefaultsUtil other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return ToRestore.Equals(other.ToRestore);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			ToRestore.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				ToRestore.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ToRestore");
			}
		}
		#endregion
	}
}
