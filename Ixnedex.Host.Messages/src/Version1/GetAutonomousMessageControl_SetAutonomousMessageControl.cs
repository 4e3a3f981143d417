/*
 * Defines message 13 as two halves: a request that carries two autonomous-reporting flags and an
 * empty response. Each half keeps its payload and packing in a base class. The flags live in
 * GetAutonomousMessageControlResponseBase, so the set request has the same wire layout as the get
 * response. The empty SetAutonomousMessageControlResponse uses the field-less
 * GetAutonomousMessageControlRequestBase. A caller fills the request and calls Send or TrySend
 * with an OltCommunication, then gets back a SendResult whose Request and Response are typed to
 * this pair. ToGetResponse and ToGetRequest map each half onto the matching get message.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Holds the two reporting flags. Pack, Unpack and GetByteLength all walk them in the same
    /// order, alarms first, so a new field must go into all three at the same position.
    /// </summary>
    public class GetAutonomousMessageControlResponseBase : PackableNotifyBase, IEquatable<GetAutonomousMessageControlResponseBase>
    {
        bool autoReportAlarms;
        bool autoReportDiscoveries;
        /// <summary>
        /// Both flags start false, so a default-constructed message asks for no autonomous reports.
        /// </summary>
        public GetAutonomousMessageControlResponseBase()
        {
            this.autoReportAlarms = false;
            this.autoReportDiscoveries = false;
        }

		/// <summary>
		/// Chains to this() so the fields start false; the setters below then raise PropertyChanged
		/// only for an argument that is true.
		/// </summary>
		public GetAutonomousMessageControlResponseBase(
            bool autoReportAlarms,
            bool autoReportDiscoveries
            ): this()
        {
            this.AutoReportAlarms = autoReportAlarms;
            this.AutoReportDiscoveries = autoReportDiscoveries;
        }

        /// <summary>
        /// Whether or not the OLT will send alarms autonomously
        /// </summary>
        public bool AutoReportAlarms
        {
            get
            {
                return this.autoReportAlarms;
            }
            set
            {
                // The early return on an equal value keeps PropertyChanged from firing when
                // nothing changed.
                if (value == this.AutoReportAlarms) { return; }

                this.autoReportAlarms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoReportAlarms"));
            }
        }

        /// <summary>
        /// Whether or not the OLT will send ONU discoveries autonomously
        /// </summary>
        public bool AutoReportDiscoveries
        {
            get
            {
                return this.autoReportDiscoveries;
            }
            set
            {
                if (value == this.AutoReportDiscoveries) { return; }

                this.autoReportDiscoveries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoReportDiscoveries"));
            }
        }

        public bool Equals(GetAutonomousMessageControlResponseBase other)
        {
            // The cast to object makes this a plain reference null check that no == overload can
            // change. Equality compares the two flag values only, not the runtime type, so a
            // derived request and a plain base with the same flags compare equal.
            if ((object)other == null) { return false; }
            return
		this.AutoReportAlarms.Equals(other.AutoReportAlarms) &&
		this.AutoReportDiscoveries.Equals(other.AutoReportDiscoveries);
        }

        /// <summary>
        /// Each BinaryWriter.Write(bool) emits one byte, so the payload is two bytes, which matches
        /// GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.AutoReportAlarms);
            writer.Write(this.AutoReportDiscoveries);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each read sits in its own try, so the MessageUnpackException names the field that
            // failed, for example when the stream ends after one byte. The original exception is
            // not kept, and AutoReportAlarms may already be updated when the second read fails.
            try
            {
                this.AutoReportAlarms = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("AutoReportAlarms");
            }

            try
            {
                this.AutoReportDiscoveries = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("AutoReportDiscoveries");
            }
        }

        /// <summary>
        /// sizeof(bool) is 1 in C#, so this returns 2. It is virtual so a derived message can add
        /// its own fields to the base count.
        /// </summary>
        public virtual int GetByteLength()
        {
            int retsize = 0;

            retsize += sizeof(bool); //MsgParam: AutoReportAlarms
            retsize += sizeof(bool); //MsgParam: AutoReportDiscoveries

            return retsize;
        }
    }

    /// <summary>
    /// The set request: its payload is the inherited flag pair, and it identifies itself as message
    /// 13.
    /// </summary>
    public class SetAutonomousMessageControlRequest : GetAutonomousMessageControlResponseBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAutonomousMessageControlRequest>
    {
        public SetAutonomousMessageControlRequest()
            : base ()
        {
        }

		public SetAutonomousMessageControlRequest(
            bool autoReportAlarms,
            bool autoReportDiscoveries
            ): this()
        {
            this.AutoReportAlarms = autoReportAlarms;
            this.AutoReportDiscoveries = autoReportDiscoveries;
        }

        #region IMessagePart Members

        /// <summary>
        /// Implemented explicitly, so the ID is reached only through IMessagePart; the response
        /// below reports the same 13.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get { return 13; }
        }

        #endregion


        /// <summary>
        /// Hands this request and a new empty response object to the connection's Send; errors stay
        /// in the result for the caller to inspect.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse()));
        }

        /// <summary>
        /// Same as TrySend, except that ThrowErrorExceptions turns an error result into an
        /// exception before the result is returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// The timeout overloads follow the same try/throw pattern and pass the limit to Send as a
        /// TimeSpan or in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt,timeout);
            result.ThrowErrorExceptions();
            return result; 
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetAutonomousMessageControlResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt,timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }

        /// <summary>
        /// Wraps the framework response so Request and Response come back as this message's types.
        /// The casts hold for results built by TrySend, which passes this request and a
        /// SetAutonomousMessageControlResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }

            public new SetAutonomousMessageControlRequest Request { get { return (SetAutonomousMessageControlRequest)base.Request; } }
            public new SetAutonomousMessageControlResponse Response { get { return (SetAutonomousMessageControlResponse)base.Response; } }
        }

        /// <summary>
        /// Adds nothing to the base comparison, because the request has no fields of its own.
        /// </summary>
        public bool Equals(SetAutonomousMessageControlRequest other)
        {
            if ((object)other == null) { return false; }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// There are no extra fields, so the length stays at the base's 2 bytes.
        /// </summary>
        public override int GetByteLength()
        {
            int retsize = base.GetByteLength();

            return retsize;
        }

        /// <summary>
        /// Copies both flags onto a new request, giving an independent object with the same
        /// payload.
        /// </summary>
        public SetAutonomousMessageControlRequest Clone()
        {
            SetAutonomousMessageControlRequest clone = new SetAutonomousMessageControlRequest();
            clone.AutoReportAlarms = this.AutoReportAlarms;
            clone.AutoReportDiscoveries = this.AutoReportDiscoveries;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies the flags into a get response, so a set request can be shown as the state it
        /// would produce. The descriptor's request converter calls this.
        /// </summary>
        public GetAutonomousMessageControlResponse ToGetResponse()
        {
            var msg = new GetAutonomousMessageControlResponse();
            msg.AutoReportAlarms = this.AutoReportAlarms;
            msg.AutoReportDiscoveries = this.AutoReportDiscoveries;

            return msg;
        }
    }

    /// <summary>
    /// Base with no payload: Pack and Unpack touch no bytes, GetByteLength is 0, and any two
    /// non-null instances are equal.
    /// </summary>
    public class GetAutonomousMessageControlRequestBase : PackableNotifyBase, IEquatable<GetAutonomousMessageControlRequestBase>
    {
        public GetAutonomousMessageControlRequestBase()
        {
        }


        public bool Equals(GetAutonomousMessageControlRequestBase other)
        {
            if ((object)other == null) { return false; }
            return
		true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int retsize = 0;


            return retsize;
        }
    }

    /// <summary>
    /// The set reply carries no data; only its message ID, 13, identifies it.
    /// </summary>
    public class SetAutonomousMessageControlResponse : GetAutonomousMessageControlRequestBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAutonomousMessageControlResponse>
    {
        public SetAutonomousMessageControlResponse()
            : base ()
        {
        }


        #region IMessagePart Members

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get { return 13; }
        }

        #endregion


        public bool Equals(SetAutonomousMessageControlResponse other)
        {
            if ((object)other == null) { return false; }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int retsize = base.GetByteLength();

            return retsize;
        }

        /// <summary>
        /// With no fields, a clone is just a new instance.
        /// </summary>
        public SetAutonomousMessageControlResponse Clone()
        {
            SetAutonomousMessageControlResponse clone = new SetAutonomousMessageControlResponse();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The matching get request is also empty, so nothing is copied.
        /// </summary>
        public GetAutonomousMessageControlRequest ToGetRequest()
        {
            var msg = new GetAutonomousMessageControlRequest();


            return msg;
        }

    }
}
