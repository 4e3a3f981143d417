/*
 * Keeps a link and an OLT connection together so clearing a link's static entries takes one call.
 * TrySend builds a ClearAllStaticEntriesForLinkRequest from Link, sends it on the stored
 * connection and, on success, copies the reply's link back. The connection comes from the
 * constructor or ReInitializeOltConnection and is used as it stands at send time.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class ClearAllStaticEntriesForLinkUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllStaticEntriesForLinkUtil>
	{
		private OltCommunication olt;
		private Structures.LogLink link;

		public ClearAllStaticEntriesForLinkUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			link = new Structures.LogLink();
		}

		/// <summary>
		/// Leaves the connection null; call ReInitializeOltConnection before Send or TrySend.
		/// </summary>
		public ClearAllStaticEntriesForLinkUtil() : this((OltCommunication)null) {}

		public Structures.LogLink Link
		{
			get { return link; }
			set
			{
				if (value == Link) return;
				if (value == null) throw new System.ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
    {
      TrySend().ThrowErrorExceptions();
    }

		public ClearAllStaticEntriesForLinkRequest.SendResult TrySend()
    {
      ClearAllStaticEntriesForLinkRequest request = new ClearAllStaticEntriesForLinkRequest();
      request.Link = Link;
      ClearAllStaticEntriesForLinkRequest.SendResult result = request.TrySend(olt);
      // Link is replaced only on success, and SendResult has already checked that the reply's link
      // equals the one sent.
      if (result.IsSuccess) { Link = result.Response.Link; }
      return result;
    }


		public ClearAllStaticEntriesForLinkUtil Clone()
		{
			// The copy shares the same connection but gets a cloned link.
			ClearAllStaticEntriesForLinkUtil val = new ClearAllStaticEntriesForLinkUtil(olt);
			val.Link = Link.Clone();
			return val;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Equality and packing cover Link only; the connection is neither compared nor serialized.
		/// </summary>
		public bool Equals(ClearAllStaticEntriesForLinkUtil other)
		{
			if ((object)other == null) return false;
			return Link.Equals(other.Link);
		}

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (MessageUnpackException e) { throw new MessageUnpackException("Link", e.FailurePath); }
		}
		
	}
}
