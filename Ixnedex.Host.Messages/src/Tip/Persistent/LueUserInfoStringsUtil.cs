/*
 * Keeps a local copy of the LUE user string list and refreshes it from the OLT. TrySend issues a
 * LueUserInfoStringsRequest over the stored connection and, on success, adopts the response's user
 * list. Pack and Unpack store the list as entries written back to back with no count, so Unpack
 * reads until the stream ends.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using ICloneable = System.ICloneable;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class LueUserInfoStringsUtil : PackableNotifyBase, ICloneable, IEquatable<LueUserInfoStringsUtil>
	{
		private OltCommunication olt;
		private BoundedList<LueUserString> users;

		#region Constructors
		public LueUserInfoStringsUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			users = new BoundedList<LueUserString>();
		}

		/// <summary>
		/// Leaves the connection null; supply one with ReInitializeOltConnection before sending.
		/// </summary>
		public LueUserInfoStringsUtil()
			: this((OltCommunication)null)
		{
		}
		#endregion Constructors

		#region Properties
		public BoundedList<LueUserString> Users
		{
			get { return users; }
			set
			{
				if (ReferenceEquals(value, Users)) return;
				if (ReferenceEquals(value, null)) throw new ArgumentNullException();
				// A new list must have the same entry bounds as the current one, so a response
				// list with different bounds makes TrySend throw ArgumentException.
				if (value.MinimumEntries != users.MinimumEntries || value.MaximumEntries != users.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				users = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Users"));
			}
		}
		#endregion

		#region Public Methods
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public LueUserInfoStringsRequest.SendResult TrySend()
		{
			LueUserInfoStringsRequest req = new LueUserInfoStringsRequest();
			LueUserInfoStringsRequest.SendResult result = req.TrySend(olt);
			if (result.IsSuccess)
			{
				Users = result.Response.Users;
			}
			return result;
		}

		public LueUserInfoStringsUtil Clone()
		{
			// The clone shares the same connection object but gets its own copy of the list.
			LueUserInfoStringsUtil c = new LueUserInfoStringsUtil(olt);
			c.Users = Users.Clone();
			return c;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(LueUserInfoStringsUtil other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Compares list contents with EntriesEqual; the connection plays no part.
			return Users.EntriesEqual(other.Users);
		}

		public override void Pack(BinaryWriter writer)
		{
			for (int addr = 0; addr < Users.Count; addr++)
			{
				Users[addr].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The list is cleared before reading, so a failed unpack leaves only the entries
				// read so far.
				Users.Clear();
				// Reads entries until the stream position reaches its length, so any bytes after
				// the list would be taken as further entries.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					LueUserString newEntry = new LueUserString();
					newEntry.Unpack(reader);

					Users.Add(newEntry);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Users", ex.FailurePath);
			}
		}
		#endregion
	}
}
