/*
 * Keeps a connection and a local copy of the load notes, and refreshes the notes by sending
 * GetLoadNotesRequest over that connection. TryGet copies the response's Notes into this object
 * only on success; Get does the same but throws on any error in the result. The connection must be
 * set, through the constructor or ReInitializeOltConnection, before either call, because the
 * request is sent through it. Pack and Unpack use the response's layout: raw note bytes up to the
 * end of the stream.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetLoadNotesUtil : PackableNotifyBase, ICloneable, IEquatable<GetLoadNotesUtil>
    {
        OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// The connection may be null here, because it is used only when TryGet sends.
        /// </summary>
        public GetLoadNotesUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            notes = new BoundedList<byte>();
        }
        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must be called before Get or
        /// TryGet.
        /// </summary>
        public GetLoadNotesUtil() : this(null) { }
        BoundedList<byte> notes;
        public BoundedList<byte> Notes
        {
            get { return notes; }
            set {
                if (value == Notes) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != notes.MinimumEntries
                    ||value.MaximumEntries != notes.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                notes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Notes"));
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

        public GetLoadNotesRequest.SendResult TryGet()
        {
            GetLoadNotesRequest request;
            request = new GetLoadNotesRequest();
            
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Stores the response's list object itself. The assignment passes the setter's
                // bound check and raises PropertyChanged. On failure the previous notes are kept.
                Notes = result.Response.Notes;
            }
            
            return result;
        }

        public GetLoadNotesUtil Clone()
        {
            // The clone shares this object's connection and receives Notes.Clone() rather than the
            // same list.
            GetLoadNotesUtil ret = new GetLoadNotesUtil(olt);
            
                ret.Notes = Notes.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares only the notes; the connection is ignored.
        /// </summary>
        public bool Equals(GetLoadNotesUtil other)
        {
            if (other == null) { return false; }
            return (
                Notes.EntriesEqual(other.Notes)
            );
        }

        #region Packable members

        public override void Pack(BinaryWriter writer)
        {
            // Writes the same raw-byte layout as GetLoadNotesResponse.Pack, with no count prefix.
            for (int i = 0; i < Notes.Count; i++ ) { 
                { writer.Write(Notes[i]); }
            }
        }

        public override void Unpack(BinaryReader reader)
        {


            try
            {
                // Replaces the notes with every byte left in the stream. Any failure is reported
                // as a Notes unpack error.
                Notes.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var new_element = reader.ReadByte();
                    Notes.Add(new_element);
                }
            }
            catch (Exception)
            { throw new MessageUnpackException("Notes"); }
        }

        #endregion

    }
}
