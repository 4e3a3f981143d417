using MacAddress = Utilities.MacAddress;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Set VLAN tag
	/// </summary>
	public class SetVlanTagUtil
		: 
		PackableNotifyBase
		,
		ICloneable
		,
		IEquatable<SetVlanTagUtil>
	{
		/// <summary>
		/// Starts out null when the default constructor is used; TrySet passes it as is to TrySend.
		/// </summary>
		private OltCommunication olt;

		private MacAddress link;
		private OltVlanTagAndTrans toAdd;

		/// <summary>
		/// Construct a SetVlanTagUtil with initial OLT communication context
		/// </summary>
		public SetVlanTagUtil(OltCommunication olt)
		{
			// Stores the connection first, then creates the fields, so a null olt only becomes a
			// problem when a set is attempted.
			ReInitializeOltConnection(olt);
			link = new MacAddress();
			toAdd = new OltVlanTagAndTrans();
		}

		/// <summary>
		/// Default constructor without OLT context. Instances of this type will not be valid for use until ReInitializeOltConnection() is called
		/// </summary>
		public SetVlanTagUtil() : this(null) {}

		/// <summary>
		/// Link to set VLAN tag for
		/// </summary>
		public MacAddress Link
		{
			get { return link; }
			set
			{
				if (value == Link) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		/// <summary>
		/// Tag to add
		/// </summary>
		public OltVlanTagAndTrans ToAdd
		{
			get { return toAdd; }
			set
			{
				if (value == ToAdd) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				toAdd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToAdd"));
			}
		}

		/// <summary>
		/// Swap out the OLT context in a utility object
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Set
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Return raw result
		/// </summary>
		public SetVlanTagRequest.SendResult TrySet()
		{
            // A new request is built on every call; the link and tag objects are shared with it,
            // not copied.
            var request = new SetVlanTagRequest();
			request.Link = Link;
			request.ToAdd = ToAdd;
			var ret = request.TrySend(olt);
			if (ret.IsSuccess)
			{
				// After a successful reply the link is taken from the response, which SendResult
				// has already matched against the request.
				Link = ret.Response.Link;
			}
			return ret;
		}

		public SetVlanTagUtil Clone()
		{
			// The clone shares the same connection but holds deep copies of the link and the tag.
			var result = new SetVlanTagUtil(olt);
			result.Link = Link.Clone();
			result.ToAdd = ToAdd.Clone();
			return result;
		}

		object ICloneable.Clone() { return Clone(); }

		public bool Equals(SetVlanTagUtil other)
		{
			if (other == null) { return false; }
			return Link.Equals(other.Link) && ToAdd.Equals(other.ToAdd);
		}

		/// <summary>
		/// Same wire layout as SetVlanTagRequest: the link, then the tag.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			ToAdd.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Link"); }
			try { ToAdd.Unpack(reader); }
			catch (MessageUnpackException ex) { throw new MessageUnpackException("ToAdd", ex.FailurePath); }
		}
	}
}
