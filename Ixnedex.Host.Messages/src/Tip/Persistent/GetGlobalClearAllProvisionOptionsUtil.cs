/*
 * Fetches a 32-bit Options value from the OLT through a GetGlobalClearAllProvisionOptions request
 * and keeps it locally. TryGet sends a new request without setting anything on it and, on success,
 * copies Options from the reply; Get also throws any error the result holds. There is no Set path.
 * Pack and Unpack carry only Options as 4 bytes, not the connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class GetGlobalClearAllProvisionOptionsUtil : PackableNotifyBase, ICloneable, IEquatable<GetGlobalClearAllProvisionOptionsUtil>
	{
		private OltCommunication olt;
		private uint options;

		/// <summary>
		/// A null connection is allowed here; one must be set before Get or TryGet is used.
		/// </summary>
		public GetGlobalClearAllProvisionOptionsUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			{
				this.options = 0;
			}
		}

		public GetGlobalClearAllProvisionOptionsUtil() : this((OltCommunication)null)
		{
		}

		public uint Options
		{
			get { return options; }
			set
			{
				if (value == this.Options)
					return;// No Change

				options = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		public GetGlobalClearAllProvisionOptionsRequest.SendResult TryGet()
		{
			var msg = new GetGlobalClearAllProvisionOptionsRequest();
			GetGlobalClearAllProvisionOptionsRequest.SendResult result = msg.TrySend(this.olt);
			if (result.IsSuccess)
			{
				this.Options = result.Response.Options;
			}
			return result;
		}

		public GetGlobalClearAllProvisionOptionsUtil Clone()
		{
			// The clone keeps the same connection and copies Options by value.
			var result = new GetGlobalClearAllProvisionOptionsUtil(this.olt);
			result.Options = this.Options;
			return result;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable<GetGlobalClearAllProvisionOptionsUtil> Members

		public bool Equals(GetGlobalClearAllProvisionOptionsUtil other)
		{
			if (other == null)
				return false;
			return this.Options.Equals(other.Options);
		}

		#endregion

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.Options);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A failed read raises MessageUnpackException naming Options. A successful read goes
			// through the setter and raises PropertyChanged only if the value changed.
			try { this.Options = reader.ReadUInt32(); }
			catch (Exception) { throw new MessageUnpackException("Options"); }
		}
	}
}
