/*
 * Keeps a stored OltCommunication connection alongside bindable DestID, PrefixLen and Addr
 * properties, so callers set the values and then call Delete or TryDelete. TryDelete copies the
 * three values into a new DeleteIpv6StaticBindingsRequest, sends it, and on success assigns the
 * reply's DestID back. The parameterless constructor leaves the connection null, so
 * ReInitializeOltConnection must supply one first; otherwise TrySend's call on the connection
 * throws NullReferenceException. Pack and Unpack use the same DestID, PrefixLen, Addr byte order
 * as the request.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DeleteIpv6StaticBindingsUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteIpv6StaticBindingsUtil>
	{
		/// <summary>
		/// Null after the parameterless constructor. Clone hands the same connection to the copy.
		/// </summary>
		OltCommunication olt;

		private ushort destID;
		public ushort DestID
		{
			get { return destID; }
			set
			{
				if (value == DestID) return;

				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		private byte prefixLen;
		public byte PrefixLen
		{
			get { return prefixLen; }
			set
			{
				if (value == PrefixLen) return;

				prefixLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrefixLen"));
			}
		}

		private Ipv6Address addr;
		public Ipv6Address Addr
		{
			get { return addr; }
			set
			{
				if (value == Addr) return;
				else if (value == null) throw new ArgumentNullException();

				addr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
			}
		}

		public DeleteIpv6StaticBindingsUtil(OltCommunication olt)
		{
			// Goes through the same method that later reconnection uses, so both paths set the
			// connection the same way.
			this.ReInitializeOltConnection(olt);

			this.destID = 0;
			this.prefixLen = 0;
			this.addr = new Ipv6Address();
		}
		public DeleteIpv6StaticBindingsUtil()
			: this(null) { }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
			this.olt = olt;
        }

        /// <summary>
        /// Throws through ThrowErrorExceptions when the result reports an error. Use TryDelete to
        /// inspect the result instead.
        /// </summary>
        public void Delete()
        {
			TryDelete().ThrowErrorExceptions();
        }
		public DeleteIpv6StaticBindingsRequest.SendResult TryDelete()
		{
			DeleteIpv6StaticBindingsRequest request = new DeleteIpv6StaticBindingsRequest();
			request.DestID = this.DestID;
			request.PrefixLen = this.PrefixLen;
			// Addr is passed as is here, whereas Clone passes Addr.Clone().
			request.Addr = this.Addr;
			var response = request.TrySend(olt);
			if (response.IsSuccess)
			{
				DestID = response.Response.DestID;
			}
			return response;
		}

		public DeleteIpv6StaticBindingsUtil Clone()
		{
			DeleteIpv6StaticBindingsUtil result = new DeleteIpv6StaticBindingsUtil(this.olt);
			result.DestID = this.DestID;
			result.PrefixLen = this.PrefixLen;
			result.Addr = this.Addr.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Compares only the three data fields and ignores the stored connection.
		/// </summary>
		public bool Equals(DeleteIpv6StaticBindingsUtil other)
		{
			if (other == null) return false;
			else if (!(this.DestID.Equals(other.DestID))) return false;
			else if (!(this.PrefixLen.Equals(other.PrefixLen))) return false;
			else if (!(this.Addr.Equals(other.Addr))) return false;
			else return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestID);
			writer.Write(this.PrefixLen);
			this.Addr.Pack(writer);
		}

		/// <summary>
		/// Uses the same per-field MessageUnpackException wrapping as the request's Unpack. Addr is
		/// filled in place, so its setter and notification are not used.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { this.DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }
			try { this.PrefixLen = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("PrefixLen"); }
			try { this.Addr.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Addr"); }
		}
	}
}
