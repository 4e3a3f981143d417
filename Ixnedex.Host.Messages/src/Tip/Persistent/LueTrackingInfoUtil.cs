/*
 * Keeps a table identifier and the user info list fetched for it, together with the connection
 * used to fetch them. TrySend builds a LueTrackingInfoRequest from the current TableId and sends
 * it over the stored connection. Only on success does it replace UserInfo with the response's
 * list. Unlike the message classes, it packs and unpacks both values in one stream, table first
 * and entries after, and its equality and cloning cover both.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class LueTrackingInfoUtil : PackableNotifyBase, ICloneable, IEquatable<LueTrackingInfoUtil>
    {
        #region Fields
		/// <summary>
		/// Null when the parameterless constructor is used, until ReInitializeOltConnection
		/// supplies a connection.
		/// </summary>
		private OltCommunication olt;
		private Structures.LueTrackingTable tableId;
        private BoundedList<Structures.LueUserInfo> userInfo;
        #endregion

        #region Constructors
        public LueTrackingInfoUtil(OltCommunication olt)
        {
			// The connection is stored before the defaults are set; the default table and list are
			// built the same way as in the request and response classes.
			ReInitializeOltConnection(olt);
			this.tableId = new Structures.LueTrackingTableBinary();
            this.userInfo = new BoundedList<Structures.LueUserInfo>();
        }

        /// <summary>
        /// Leaves the connection null. A send then calls Send on a null reference inside
        /// LueTrackingInfoRequest.TrySend and fails with NullReferenceException, unless a
        /// connection is set first.
        /// </summary>
        public LueTrackingInfoUtil() : this(null) { }
        #endregion

        #region Accessors
        public Structures.LueTrackingTable TableId
        {
            get { return tableId; }
            set
            {
                if (value == TableId)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                tableId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TableId"));
            }
        }

        /// <summary>
        /// Used only for binary and subscriber table IDs
        /// </summary>
        public BoundedList<Structures.LueUserInfo> UserInfo
        {
            get { return userInfo; }
            set
            {
                if (value == UserInfo)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                if(value.MinimumEntries != userInfo.MinimumEntries || value.MaximumEntries != userInfo.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                userInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserInfo"));
            }
        }
        #endregion

        #region Send Method
		/// <summary>
		/// Replaces the stored connection; later sends and clones use the new one.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

        /// <summary>
        /// On success TrySend has already updated UserInfo; ThrowErrorExceptions then throws if the
        /// result reports errors.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        public LueTrackingInfoRequest.SendResult TrySend()
        {
            LueTrackingInfoRequest req = new LueTrackingInfoRequest();
            req.TableId = TableId;
            LueTrackingInfoRequest.SendResult resp = req.TrySend(this.olt);
            // On failure UserInfo keeps its previous entries. On success the response list goes
            // through the setter, which requires it to have the same bounds as the current list;
            // both lists start from the default BoundedList constructor.
            if (resp.IsSuccess)
            {
                UserInfo = resp.Response.UserInfo;
            }
            return resp;
        }
        #endregion

        #region IDeepCloneable<LueTrackingInfoUtil> Members
        public LueTrackingInfoUtil Clone()
        {
            // The clone shares this instance's connection but copies the table and the list.
            LueTrackingInfoUtil ret = new LueTrackingInfoUtil(this.olt);
            ret.TableId = (Structures.LueTrackingTable)this.TableId.Clone();
            ret.UserInfo = this.UserInfo.Clone();
            return ret;
        }
        #endregion

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region IEquatable<LueTrackingInfoUtil> Members
        public bool Equals(LueTrackingInfoUtil other)
        {
            if (other == null)
                return false;

            // Both the table and every list entry must match.
            return this.TableId.Equals(other.TableId) &&
                this.UserInfo.EntriesEqual(other.UserInfo);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Writes the table and then each entry with no count, the same order Unpack reads them in.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			this.TableId.Pack(writer);
            for (int i = 0; i < this.UserInfo.Count; i++)
                this.UserInfo[i].Pack(writer);
        }
        #endregion

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TableId = Structures.LueTrackingTable.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TableId", e.FailurePath);
            }
            // Entries take whatever bytes remain after the table and are read until the stream
            // ends.
            try
            {
                this.UserInfo.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    Structures.LueUserInfo spec;
                    spec = new Structures.LueUserInfo();
                    spec.Unpack(reader);
                    this.UserInfo.Add(spec);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("UserInfo", e.FailurePath);
            }
        }
    }
}
