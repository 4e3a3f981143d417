/*
 * Holds a target ONU MAC address and an LLID count, and pushes them to an OLT connection as a
 * SetTelbezo21MultiLlidAdminControlRequest. TrySet builds the request from the current properties
 * and sends it through the stored connection; on success it takes the ONU address returned in the
 * response. Set does the same but throws the result's error exceptions. The connection can be
 * swapped with ReInitializeOltConnection, and clones share it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class SetTelbezo21MultiLlidAdminControlUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezo21MultiLlidAdminControlUtil>
	{
		/// <summary>
		/// Connection used by TrySet. The parameterless constructor leaves it null until
		/// ReInitializeOltConnection supplies one.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;

		private Utilities.MacAddress targetOnu;
		public Utilities.MacAddress TargetOnu
		{
			get { return this.targetOnu; }
			set
			{
				if (value == this.TargetOnu)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		private uint numLlids;
		public uint NumLlids
		{
			get { return this.numLlids; }
			set
			{
				if (value == this.NumLlids)
					return;
				this.numLlids = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumLlids"));
			}
		}

		public SetTelbezo21MultiLlidAdminControlUtil(OltCommunication olt)
        {
			ReInitializeOltConnection(olt);
			this.targetOnu = new Utilities.MacAddress();
			this.numLlids = 0;
        }

		public SetTelbezo21MultiLlidAdminControlUtil() : this(null)
        {
        }

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}


		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		public SetTelbezo21MultiLlidAdminControlRequest.SendResult TrySet()
		{
			SetTelbezo21MultiLlidAdminControlRequest request = new SetTelbezo21MultiLlidAdminControlRequest();
			request.TargetOnu = this.TargetOnu;
			request.NumLlids = this.NumLlids;

			SetTelbezo21MultiLlidAdminControlRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Only a successful send updates TargetOnu. On failure the properties stay as they
				// were and the result is returned unchanged.
				this.TargetOnu = result.Response.TargetOnu;
			}
			return result;
		}

		// override to make the configuration utility clonable
		public SetTelbezo21MultiLlidAdminControlUtil Clone()
		{
			// The clone reuses the same connection object and takes the value returned by
			// TargetOnu.Clone for its address.
			SetTelbezo21MultiLlidAdminControlUtil cloneUtil = new SetTelbezo21MultiLlidAdminControlUtil(this.olt);
			cloneUtil.TargetOnu = this.TargetOnu.Clone();
			cloneUtil.NumLlids = this.NumLlids;
			
			return cloneUtil;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(SetTelbezo21MultiLlidAdminControlUtil other)
		{
			if (other == null)
				return false;

			if (!this.TargetOnu.Equals(other.TargetOnu))
				return false;
			if (!this.NumLlids.Equals(other.NumLlids))
				return false;
			return true;

		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.TargetOnu.Pack(writer);
			// BinaryWriter writes the uint as 4 little-endian bytes after the packed MAC address,
			// and Unpack reads them back in the same order.
			writer.Write(this.NumLlids);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				// Any error here is replaced by an exception that names only the field and drops
				// the original exception.
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				this.NumLlids = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumLlids");
			}
		}
	}
}
