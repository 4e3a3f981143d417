/*
 * Shared base for filter get, set and delete requests. A subclass picks msgId and msgType through
 * the three SetTo methods, and this class packs the entity label followed by the filter groups.
 * Pack and Unpack both branch on msgType, so a reply must be unpacked by an object in the same
 * mode as the request.
 */
using System;
using System.IO;
using Utilities;

namespace OltMessages
{
	#region Filters Management
	[Serializable()]
	public abstract class FiltersManagementBaseMessage : Message, IGetMessage, ISetMessage, IDeleteMessage, INoAutoTest
	{
		/// <summary>
		/// This enum is private to this hierarchy and separate from AutoPacker.MessageTypes.
		/// </summary>
		protected enum MessageTypes { Get, Set, Delete };

		#region Public Members
		/// <summary>
		/// It has no default value here, so a subclass or caller must assign it before Pack, which
		/// packs it unconditionally.
		/// </summary>
		public OltCommunicationLib.TaggedLabel entity;
		#endregion

		#region Protected Members
		protected MessageTypes msgType;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		protected FiltersManagementBaseMessage() : base()
		{
			// A virtual call from the constructor runs the subclass override before the subclass
			// constructor body; the overrides only assign msgType and msgId.
			this.SetToGetMessage();
		}

		#region Interface methods
		public abstract void SetToGetMessage();

		public abstract void SetToSetMessage();

		public abstract void SetToDeleteMessage();
		#endregion

		#region Members
		public FilterList[] filters = new FilterList[0];
		#endregion

		#region Message Pack and Unpack
		public override byte[] Pack(ushort corrTag)
		{
			this.corrTag = corrTag;
			MemoryStream packedData = new MemoryStream();
			BigEndianBinaryWriter bw = new BigEndianBinaryWriter(packedData);
			this.entity.Pack(bw);

			// Groups go out back to back with no leading count; a get sends only the label.
			if (msgType == MessageTypes.Delete || msgType == MessageTypes.Set)
			{
				foreach (FilterList filterList in this.filters)
				{
					filterList.Pack(bw);
				}
			}

			byte[] packedMsgData = packedData.ToArray();
			return base.Pack(corrTag, packedMsgData);
		}

		public override void Unpack(byte[] data)
		{
			BinaryReader reader;
			base.Unpack(data, out reader);

			this.entity = OltCommunicationLib.TaggedLabel.GetTaggedLabel(reader);

			// Set and delete replies are read only as far as the label.
			if (msgType == MessageTypes.Delete || msgType == MessageTypes.Set)
			{
				return;
			}
			// The get reply carries its group count as a signed 16-bit value, unlike the one-byte
			// rule count inside each group.
			this.filters = new FilterList[reader.ReadInt16()];

			for(int i=0; i < this.filters.Length; i++)
			{
				this.filters[i] = new FilterList();
				this.filters[i].Unpack(reader);
			}
		}

		public override int GetHashCode()
		{
			return this.entity.GetHashCode();
		}

		#endregion
	}


	/// <summary>
	/// Message to manage OLT filters.
	/// </summary>
	[Serializable()]
	public class OltFiltersManagementMessage : FiltersManagementBaseMessage
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public OltFiltersManagementMessage() : base()
		{
			// Repeats the get setup already done through the base constructor.
			this.SetToGetMessage();
		}

		#region Interface methods
		public override void SetToGetMessage()
		{
			this.msgType = MessageTypes.Get;
			msgId = (ushort)MessageIds.GetOltLinkFilters; //45;
		}

		public override void SetToSetMessage()
		{
			this.msgType = MessageTypes.Set;
			msgId = (ushort)MessageIds.SetOltLinkFilters; //46;
		}

		public override void SetToDeleteMessage()
		{
			this.msgType = MessageTypes.Delete;
			msgId = (ushort)MessageIds.DeleteOltLinkFilters; //47;
		}
		#endregion
	}
	#endregion
}
