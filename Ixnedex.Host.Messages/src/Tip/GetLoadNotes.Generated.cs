/*
 * Defines message 657: a request with no fields whose response returns a block of note bytes, plus
 * a descriptor that registers the pair under the Developer category. The request packs to zero
 * bytes, and any two non-null requests are equal. Sending follows the same TrySend/Send pattern,
 * but SendResult adds no ID check because there is no ID field to compare. The response's bytes
 * run to the end of the body with no length prefix. The field descriptor exposes that list through
 * the response's Notes property.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region -- GetLoadNotesRequest --


    /// <summary>
    /// GetLoadNotesRequestClass - Generated
    /// </summary>
    [Serializable()]
    public class GetLoadNotesRequest
        : PackableNotifyBase
        , IMessageRequest
        , ICloneable
        , IEquatable<GetLoadNotesRequest>
    {
       
        


       

        #region IMessage Members


        /// <summary>
        /// Matches the ID returned by the response class and passed to GetLoadNotesDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 657;
            }
        }



        /// <summary>
        /// Returns the outcome without throwing on errors. A new empty GetLoadNotesResponse is
        /// handed to OltCommunication.Send to receive the reply.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetLoadNotesResponse()
                ));

        }

        /// <summary>
        /// ThrowErrorExceptions raises any error held in the result before the result is returned.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads repeat the same pair and forward the timeout to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetLoadNotesResponse()
                , timeout
                ));

        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(
                (IMessageRequest)this
                , new GetLoadNotesResponse()
                , timeoutMs
                ));

        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        #endregion

        #region IEquatable Members
        /// <summary>
        /// With no fields to compare, equality reduces to the null check.
        /// </summary>
        public bool Equals(GetLoadNotesRequest other)
        {
            if (other == null) { return false; }
            return true;
        }
        #endregion

        #region Packable members

        /// <summary>
        /// Writes nothing because the request body is empty, matching GetByteLength's result of 0.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }


        /// <summary>
        /// Reads nothing, so the reader's position is left unchanged.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion

        #region IByteSized members

        public virtual int GetByteLength()
        {
			int length = 0;
            return length;
        }

        #endregion

        #region ICloneable members

        public GetLoadNotesRequest Clone()
        {
            GetLoadNotesRequest ret = new GetLoadNotesRequest();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion



        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// There is no port or ID check here, because the request carries no ID field.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            new public GetLoadNotesRequest Request
            {
                get { return (GetLoadNotesRequest)base.Request; }
            }

            new public GetLoadNotesResponse Response
            {
                get { return (GetLoadNotesResponse)base.Response; }
            }


        }
    }
    #endregion

    #region -- GetLoadNotesResponse --


    /// <summary>
    /// GetLoadNotesResponseClass - Generated
    /// </summary>
    [Serializable()]
    public class GetLoadNotesResponse
        : PackableNotifyBase
        , IMessageResponse
        , ICloneable
        , IEquatable<GetLoadNotesResponse>
    {
        #region Constructors

        public GetLoadNotesResponse()
        {
            // Notes starts non-null. Its entry limits become fixed, because the Notes setter only
            // accepts lists with the same bounds.
            notes = new BoundedList<byte>();
        }
        #endregion

        #region Fields / Properties

        BoundedList<byte> notes;
        public BoundedList<byte> Notes
        {
            get { return notes; }
            set
            {
                if (value == Notes) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Rejects a replacement list whose MinimumEntries or MaximumEntries differ from
                // the current list's.
                if (value.MinimumEntries != notes.MinimumEntries
                    ||value.MaximumEntries != notes.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                notes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Notes"));
            }
        }

        #endregion

        #region Message methods

        #region IMessage Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 657;
            }
        }

        #endregion

        #region IEquatable Members
        public bool Equals(GetLoadNotesResponse other)
        {
            if (other == null) { return false; }
            return (
                Notes.EntriesEqual(other.Notes)
            );
        }
        #endregion

        #region Packable members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Each byte is written as is with no count, so the body length equals Notes.Count.
            for (int i = 0; i < Notes.Count; i++ ) { 
                { writer.Write(Notes[i]); }
            }
        }


        public override void Unpack(System.IO.BinaryReader reader)
        {


            try
            {
                // Clearing first means a repeated Unpack replaces the contents, and every
                // remaining byte in the stream then becomes a note entry. Any read failure is
                // reported as a Notes unpack error, and the bytes read so far are kept.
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

        #region IByteSized members

        public virtual int GetByteLength()
        {
			int length = 0;
                // Counts one byte per entry; for example, 12 notes give a 12-byte body.
                length += Notes.Count;
            return length;
        }

        #endregion

        #region ICloneable members

        public GetLoadNotesResponse Clone()
        {
            GetLoadNotesResponse ret = new GetLoadNotesResponse();
                // Assigns through the setter, which throws ArgumentException if the cloned list's
                // limits differ from the new object's.
                ret.Notes = Notes.Clone();
            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #endregion
    }
    #endregion


    /// <summary>
    /// Registers the request and response types with ID 657, their display names and the Developer
    /// category. Neither direction has any converters.
    /// </summary>
    internal class GetLoadNotesDescriptor : MessageDescriptor
    {
        public GetLoadNotesDescriptor() : base(typeof(GetLoadNotesRequest), typeof(GetLoadNotesResponse), 657, "GetLoadNotes", "Get Load Notes", "Get Load Notes", Categories.Developer) { }


        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
        /// <summary>
        /// Notes is the only field and belongs to the response alone, so it appears in both
        /// GetAllFields and GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[]{
            new GetLoadNotes_Response_NotesFieldDescriptor()
        };}
        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[]{
            new GetLoadNotes_Response_NotesFieldDescriptor()
        };}
    }


    internal class GetLoadNotes_Response_NotesFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetLoadNotesResponse>
    {
        public GetLoadNotes_Response_NotesFieldDescriptor() : base("Notes", "Notes", "") { }

        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(null, null, null, null); }

        public override BoundedList<byte> GetValue(GetLoadNotesResponse parent) { return parent.Notes; }
        /// <summary>
        /// Writes through the Notes property, so a list with different entry limits throws
        /// ArgumentException.
        /// </summary>
        public override void SetValue(GetLoadNotesResponse parent, BoundedList<byte> value) { parent.Notes = value; }
    }
}
