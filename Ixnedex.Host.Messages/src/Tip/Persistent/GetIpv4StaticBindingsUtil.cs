/*
 * Holds a destination ID and its list of IPv4 DHCP static bindings, read from an OLT by TryGet.
 * TryGet sends a request for DestID and, on success, takes the reply's DestID and Bindings list;
 * Get throws on error instead. The object can also be packed as DestID, a count and the packed
 * entries.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{

	public class GetIpv4StaticBindingsUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<GetIpv4StaticBindingsUtil>
	{
		OltCommunicationLib.OltCommunication olt;
		ushort destID;
		MessageFramework.BoundedList<Tip.Structures.IPv4DhcpStaticBinding> bindings;

		public GetIpv4StaticBindingsUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			destID = 0;
			bindings = new MessageFramework.BoundedList<Tip.Structures.IPv4DhcpStaticBinding>();
		}

		public GetIpv4StaticBindingsUtil() : this(null)
		{
		}

		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				if (value == this.DestID) {return;}
				this.destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// The list count cast to 16 bits, the width Pack writes for it.
		/// </summary>
		public ushort BindingsCount { get { return (ushort)Bindings.Count; } }
		public MessageFramework.BoundedList<Tip.Structures.IPv4DhcpStaticBinding> Bindings
		{
			get
			{
				return bindings;
			}
			set
			{

				if (value == this.Bindings) {return;}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// A replacement list must keep the current bounds, so one with different
				// MinimumEntries or MaximumEntries is refused; this also holds for the list TryGet
				// takes from a response.
				if (value.MinimumEntries != this.bindings.MinimumEntries ||
					value.MaximumEntries != this.bindings.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.bindings = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
			}
		}

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetIpv4StaticBindingsRequest.SendResult TryGet()
		{
			var req = new GetIpv4StaticBindingsRequest();

			req.DestID = this.DestID;

			var result = req.TrySend(olt);

			if (result.IsSuccess)
			{
				this.DestID = result.Response.DestID;

				// Takes the response's list instance itself, not a copy, so later edits through
				// either object show in both.
				this.Bindings = result.Response.Bindings;

			}

			return result;
		}



		public GetIpv4StaticBindingsUtil Clone()
		{
			var rv = new GetIpv4StaticBindingsUtil(olt);

			rv.DestID = this.DestID;

			rv.Bindings = this.Bindings.Clone();
			return rv;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(GetIpv4StaticBindingsUtil other)
		{
			if (other == null)
			{
				return false;
			}

			// Bindings are compared entry by entry through EntriesEqual; the connection plays no
			// part.
			return this.DestID.Equals(other.DestID) &&
					this.Bindings.EntriesEqual(other.Bindings);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(DestID);
			writer.Write(BindingsCount);
			// Example: DestID plus three bindings writes 2 + 2 bytes, then each binding's own
			// packed bytes in list order.
			for (int i = 0; i < Bindings.Count; ++i)
			{
				Bindings[i].Pack(writer);
			}
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				this.DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("DestID");
			}

			ushort binCount = 0;
			try
			{
				binCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("BindingsCount");
			}

			try
			{
				// The current list is emptied, then refilled until it holds binCount entries; a
				// count of 0 leaves it empty, and a failure partway leaves the entries read so
				// far.
				Bindings.Clear();
				while (Bindings.Count < binCount)
				{
					var binding = new Tip.Structures.IPv4DhcpStaticBinding();
					binding.Unpack(reader);

					Bindings.Add(binding);
				}
			}
			catch (MessageFramework.MessageUnpackException ex)
			{
				// Only MessageUnpackException is caught and rethrown under Bindings with the inner
				// FailurePath kept; other exceptions pass through unchanged.
				throw new MessageFramework.MessageUnpackException("Bindings", ex.FailurePath);
			}
		}
	}
}

#pragma warning restore 1591
