/*
 * Defines the message with ID 644 that carries a raw byte list to the OLT, an empty response type,
 * and the descriptor that registers both. A caller fills InjectCliRequest.Toinject and then calls
 * Send or TrySend. These pass the request and a new InjectCliResponse to OltCommunication.Send and
 * wrap what comes back in SendResult for typed access. On the wire the request is only its bytes
 * in order, with no count, so Unpack takes everything left in the stream. The single field
 * descriptor reads and writes Toinject through its property, so the setter's null and bounds
 * checks still apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{

    public class InjectCliRequest : PackableNotifyBase, IMessageRequest, IEquatable<InjectCliRequest>
    {
        /// <summary>
        /// Backing list for Toinject. It is never null, because the constructor creates it and the
        /// setter rejects null.
        /// </summary>
        private BoundedList<byte> toinject;

        public InjectCliRequest()
        {
            toinject = new BoundedList<byte>();
        }

        /// <summary>
        /// Both convenience constructors start from the empty list made by the parameterless one
        /// and append the given bytes in order, so new InjectCliRequest(1, 2, 3) starts with three
        /// entries.
        /// </summary>
        public InjectCliRequest(IEnumerable<byte> toinject) : this() { Toinject.AddRange(toinject); }
        public InjectCliRequest(params byte[] toinject) : this() { Toinject.AddRange(toinject); }

        public BoundedList<byte> Toinject
        {
            get { return toinject; }
            // Each replacement must match the current list's bounds, so the bounds of the list
            // created in the constructor persist for the life of the object.
            set
            {
                Debug.Assert(toinject != null);

                // If the value is the same as the current value, do nothing
                if (value == Toinject)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // If list bounds don't match, throw an exception
                if (value.MinimumEntries != toinject.MinimumEntries ||
                    value.MaximumEntries != toinject.MaximumEntries)
                    throw new System.ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");

                // Set the new value and notify of change
                toinject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Toinject"));
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Matches the 644 used by InjectCliResponse and InjectCliDescriptor.
            get { return 644; }
        }

        #endregion

        #region ISendableMessageRequest Members

        /// <summary>
        /// The TrySend overloads never call ThrowErrorExceptions. They pass this request and a new
        /// empty InjectCliResponse to OltCommunication.Send and leave it to the caller to inspect
        /// the returned SendResult.
        /// </summary>
        public InjectCliRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return
                new InjectCliRequest.SendResult(
                    olt.Send(this, new InjectCliResponse()));
        }

        /// <summary>
        /// Each Send overload delegates to the matching TrySend and calls ThrowErrorExceptions on
        /// the result before returning it, so a result that is returned has passed that check.
        /// </summary>
        public InjectCliRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            InjectCliRequest.SendResult response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Same as TrySend(olt), but forwards the TimeSpan timeout to OltCommunication.Send.
        /// </summary>
        public InjectCliRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return
                new InjectCliRequest.SendResult(
                    olt.Send(this, new InjectCliResponse(), timeout));
        }

        public InjectCliRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            InjectCliRequest.SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Same again, with the timeout given as a number of milliseconds instead of a TimeSpan.
        /// </summary>
        public InjectCliRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return
                new InjectCliRequest.SendResult(
                    olt.Send(this, new InjectCliResponse(), timeoutMs));
        }

        public InjectCliRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            InjectCliRequest.SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }


        #endregion

        #region IMessage<InjectCliRequest> Members

        /// <summary>
        /// Compares only list contents through EntriesEqual, so two requests with separate lists
        /// holding the same bytes are equal. A null other gives false.
        /// </summary>
        public bool Equals(InjectCliRequest other)
        {
            if ((object)other == null) return false;

            return
                (Toinject.EntriesEqual(other.Toinject)) &&
                true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Writes each byte in order with no length prefix, so entries 0x10, 0x20 produce exactly
        /// those two bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            for (int i = 0; i < Toinject.Count; ++i)
                writer.Write(Toinject[i]);
        }

        /// <summary>
        /// Pack writes no count, so Unpack clears the list and reads every byte up to the end of
        /// the base stream; the request must therefore be the last thing in that stream. Any
        /// exception raised while reading or adding is rethrown as MessageUnpackException naming
        /// Toinject.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Toinject.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte requestedItem = reader.ReadByte();
                    Toinject.Add(requestedItem);
                }
            }
            catch (Exception)
            { throw new MessageUnpackException("Toinject"); }

        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Counts one byte per entry and nothing else, matching Pack, so a five-entry list gives 5.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += Toinject.Count;
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new request and assigns the list returned by BoundedList.Clone through the
        /// Toinject setter. That means the bounds check applies and PropertyChanged is raised on
        /// the new object.
        /// </summary>
        public InjectCliRequest Clone()
        {
            InjectCliRequest other = new InjectCliRequest();
            other.Toinject = this.Toinject.Clone();
            return other;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region SendRequest Results Class

        /// <summary>
        /// Typed wrapper over SendMessageResponse. Request and Response hide the base properties
        /// and cast them to this message's types, which matches what TrySend passes: an
        /// InjectCliRequest with an InjectCliResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new InjectCliRequest Request
            {
                get { return (InjectCliRequest)(object)base.Request; }
            }

            public new InjectCliResponse Response
            {
                get { return (InjectCliResponse)(object)base.Response; }
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries no fields. Pack and Unpack do nothing, GetByteLength is 0, and Equals is true for
    /// any non-null other, so all responses compare equal.
    /// </summary>
    public class InjectCliResponse : PackableNotifyBase, IMessageResponse, IEquatable<InjectCliResponse>
    {
        public InjectCliResponse()
        {
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 644; }
        }

        #endregion


        #region IMessage<InjectCliResponse> Members

        public bool Equals(InjectCliResponse other)
        {
            if ((object)other == null) return false;

            return
                true &&
                true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        #endregion
        #region IBytePackable Members

        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }

        #endregion

        #region ICloneable Members

        public InjectCliResponse Clone()
        {
            InjectCliResponse other = new InjectCliResponse();
            return other;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    internal class InjectCliDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request/response pair under ID 644 with a name, a display name, an empty
        /// description and the Developer category.
        /// </summary>
        public InjectCliDescriptor() : base(typeof(InjectCliRequest), typeof(InjectCliResponse), 644, "InjectCli", "Inject Cli", "", Categories.Developer) { }

        public override MessageOptions Options
        {
            get
            {
                return MessageOptions.NoPublicResponse;
            }
        }

        /// <summary>
        /// No converters are supplied in either direction. Both properties return a new empty array
        /// on each get.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                return new IMessageConverter[] {   
		
    		};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                return new IMessageConverter[] {   
		
    		};
            }
        }

        /// <summary>
        /// Toinject is the only field, and it appears in both the full list and the request list.
        /// No response field list is overridden here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new InjectCli_Request_ToinjectFieldDescriptor(),
    		};
            return all;
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new InjectCli_Request_ToinjectFieldDescriptor(),
    		};
            return all;
        }
    }




    internal class InjectCli_Request_ToinjectFieldDescriptor : FieldDescriptor<BoundedList<byte>, InjectCliRequest>
    {
        public InjectCli_Request_ToinjectFieldDescriptor() : base("Toinject", "ToInject", "") { }

        public override IListFieldInfo GetListInfo() 
    	{ 
    		return new ListFieldInfo<byte>(
    			null,
    			null
    			);
    	}

        public override BoundedList<byte> GetValue(InjectCliRequest parent) { return parent.Toinject; }
        /// <summary>
        /// Goes through the Toinject property, so null throws ArgumentNullException and a list with
        /// different bounds throws ArgumentException.
        /// </summary>
        public override void SetValue(InjectCliRequest parent, BoundedList<byte> value) { parent.Toinject = value; }
    }
}
