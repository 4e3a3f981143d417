/*
 * Keeps a local copy of one version-2 destination (Id, DomainId and Links) and keeps it in step
 * with the OLT through the Get and Set destination V2 messages. TryGet sends the current Id and,
 * on success, overwrites all three fields from the reply. TrySet sends all three fields and takes
 * back the echoed Id. Get and Set wrap these calls and throw any error. The object can also pack
 * and unpack itself in the layout Id, DomainId, count byte, then the links, and it raises
 * PropertyChanged when its setters change a value.
 */
using System;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DestinationV2Util : PackableNotifyBase, ICloneable, IEquatable<DestinationV2Util>
	{
		# region Members

		private OltCommunication olt;

		private ushort id;
		private ushort domainId;
		private BoundedList<DestLinkV2> links;
		# endregion

		public DestinationV2Util(OltCommunication olt)
		{
			// Null is accepted here. Get and Set need a connection, so one must be supplied
			// through ReInitializeOltConnection before they are called.
			this.ReInitializeOltConnection(olt);
			
			this.id = 0;
			this.domainId = 0;
			this.links = new BoundedList<DestLinkV2>();
		}
		public DestinationV2Util() : this(null)
		{
		}

		public ushort Id
		{
			get
			{
				return this.id;
			}
			set
			{
				if (value == this.Id)
					return;
				this.id = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
			}
		}
		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				if (value == this.DomainId)
					return;
				this.domainId = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
			}
		}
		/// <summary>
		/// Taken from the list and cast to byte, which matches the single count byte that Pack
		/// writes.
		/// </summary>
		public byte LinksCount
		{
			get
			{
				return (byte) this.Links.Count;
			}
		}
		public BoundedList<DestLinkV2> Links
		{
			get
			{
				return this.links;
			}
			set
			{
				if (value == this.Links)
					return;
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must have the same entry bounds as the current one, so the
				// list created in the constructor sets the bounds for the whole life of this
				// object.
				if (value.MinimumEntries != this.links.MinimumEntries || value.MaximumEntries != this.links.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.links = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Links"));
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

		public GetDestinationV2Request.SendResult TryGet()
		{
			var getMessage = new GetDestinationV2Request();
			getMessage.Id = this.Id;

			var result = getMessage.TrySend(this.olt);
			if (result.IsSuccess)
			{
				this.Id = result.Response.Id;
				this.DomainId = result.Response.DomainId;
				// Assigns through the Links setter, so a reply list with different entry bounds
				// throws ArgumentException. The reply's own list object is kept here, not cloned.
				this.Links = result.Response.Links;
			}

			return result;
		}

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		public SetDestinationV2Request.SendResult TrySet()
		{
			var setMessage = new SetDestinationV2Request();
			setMessage.Id = this.Id;
			setMessage.DomainId = this.DomainId;
			// The message receives this object's own list, not a copy.
			setMessage.Links = this.Links;

			var result = setMessage.TrySend(this.olt);
			if (result.IsSuccess)
			{
				// Only Id is taken from the Set reply. DomainId and Links keep the values that
				// were sent.
				this.Id = result.Response.Id;
			}

			return result;
		}

		public DestinationV2Util Clone()
		{
			var newDestinationV2Util = new DestinationV2Util(this.olt);
			newDestinationV2Util.Id = this.Id;
			newDestinationV2Util.DomainId = this.DomainId;
			newDestinationV2Util.Links = this.Links.Clone();
			return newDestinationV2Util;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(DestinationV2Util other)
		{
			if (other == null)
				return false;
			if (!this.Id.Equals(other.Id))
				return false;
			if (!this.DomainId.Equals(other.DomainId))
				return false;
			// Compares the Links by their entries, not by list identity.
			return this.Links.EntriesEqual(other.Links);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(this.Id);
			writer.Write(this.DomainId);
			writer.Write(this.LinksCount);
			for (int i = 0; i < this.Links.Count; i++)
			{
				this.Links[i].Pack(writer);
			}
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				this.Id = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Id");
			}
			try
			{
				this.DomainId = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainId");
			}
			byte linksCount = 0;
			try
			{
				linksCount = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LinksCount");
			}
			try
			{
				// Empties and refills the list in place without going through the Links setter, so
				// its bounds stay the same. For example, a count byte of 3 makes the loop read
				// three DestLinkV2 items in turn.
				this.Links.Clear();
				while (this.Links.Count < linksCount)
				{
					var item = new DestLinkV2();
					item.Unpack(reader);
					this.Links.Add(item);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Links", e.FailurePath);
			}
		}
	}
}
