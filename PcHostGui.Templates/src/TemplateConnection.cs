/*
 * Abstract base for the connection that templates send device messages through. Subclasses supply
 * connect, disconnect and the state properties. The five typed helpers all call the two-argument
 * SendMessage, which throws in this base, as do spoofing, raw sending and EAP sending. Each of
 * those works only where a subclass overrides it. Subclasses raise the six events through the
 * protected On methods, and Dispose disconnects only while still connected.
 */
using System;
using OltCommunicationLib;

namespace PcHostGui.Templates
{
    public abstract class TemplateConnection : IDisposable
    {
        public abstract ConnectionInfo Info { get; set; }
        public abstract bool Connected { get; }
        public abstract bool TimedOut { get; }

        /// <summary>
        /// These events are raised only through the protected On methods below, which subclasses
        /// call.
        /// </summary>
        public event EventHandler<TemplateAutoMessageEventArgs> AutonomousMessageSeen;
        public event EventHandler<TemplateMessageResultEventArgs> MessageSent;
        public event EventHandler<TemplateResultUnparsedEventArgs> MessageResponseFailedParse;
        public event EventHandler<TemplateBytesEventArgs> AutonomousFailedParse;
        public event EventHandler<TemplateBytesEventArgs> BytesReceivedRaw;
        public event EventHandler<TemplateBytesEventArgs> BytesTransmittedRaw;

        public abstract void Connect();
        public abstract void Disconnect();
        
        // Sends an arbitrary message.  This is only valid on OLT connections.
        public virtual MessageResult SendMessage(AutoPacker.MessageTypes msgType, VelvaLin.TkMessage msg)
        {
            // The exception names the runtime type, so the message shows which subclass lacks an
            // override.
            throw new ApplicationException(string.Format("TemplateConnection of type {0} cannot send VelvaLin!", GetType().Name));
        }
        /// <summary>
        /// Each helper only picks the request type; the timeout is whatever the two-argument
        /// overload chooses.
        /// </summary>
        public MessageResult SendGet(VelvaLin.TkMessage msg) { return SendMessage(AutoPacker.MessageTypes.GET_REQ, msg); }
        public MessageResult SendSet(VelvaLin.TkMessage msg) { return SendMessage(AutoPacker.MessageTypes.SET_REQ, msg); }
        public MessageResult SendAct(VelvaLin.TkMessage msg) { return SendMessage(AutoPacker.MessageTypes.ACT_REQ, msg); }
        public MessageResult SendAdd(VelvaLin.TkMessage msg) { return SendMessage(AutoPacker.MessageTypes.ADD_REQ, msg); }
        public MessageResult SendDelete(VelvaLin.TkMessage msg) { return SendMessage(AutoPacker.MessageTypes.DEL_REQ, msg); }

        // Same as above, but with a custom response timeout
        public virtual MessageResult SendMessage(AutoPacker.MessageTypes msgType, VelvaLin.TkMessage msg, int timeToWait)
        {
            // Overriding only the two-argument overload leaves this one throwing, because the
            // helpers above never call it.
            throw new ApplicationException(string.Format("TemplateConnection of type {0} cannot send VelvaLin!", GetType().Name));
        }
        
        // Sends a message as though it were received (on OLT connections, same as an autonomous message)
        public virtual void SpoofMessage(byte[] pMessage)
        {
            throw new ApplicationException(string.Format("TemplateConnection of type {0} cannot spoof messages!", GetType().Name));
        }

        // Sends an arbitrary raw message.  This is only valid on OLT connections.
        public virtual void SendRaw(byte[] rawMessage)
        {
            throw new ApplicationException(string.Format("TemplateConnection of type {0} cannot send raw messages!", GetType().Name));
        }

        // Sends an EAP frame over the specified link.  This is only valid on OLT connections.
        public virtual void SendEapFrame(Utilities.MacAddress pLinkMac, byte[] pFrame)
        {
            throw new ApplicationException(string.Format("TemplateConnection of type {0} cannot send EAP frames!", GetType().Name));
        }

        /// <summary>
        /// On a connection that is already closed, this does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (Connected)
                Disconnect();
        }

        /// <summary>
        /// Raising an event with no subscribers would throw NullReferenceException, hence the null
        /// check. Handlers run on whichever thread calls the On method.
        /// </summary>
        protected virtual void OnAutonomousMessageSeen(TemplateAutoMessageEventArgs e)
        {
            if (AutonomousMessageSeen != null)
                AutonomousMessageSeen(this, e);
        }
        protected virtual void OnMessageSent(TemplateMessageResultEventArgs e)
        {
            if (MessageSent != null)
                MessageSent(this, e);
        }
        protected virtual void OnMessageResponseFailedParse(TemplateResultUnparsedEventArgs e)
        {
            if (MessageResponseFailedParse != null)
                MessageResponseFailedParse(this, e);
        }
        protected virtual void OnAutonomousFailedParse(TemplateBytesEventArgs e)
        {
            if (AutonomousFailedParse != null)
                AutonomousFailedParse(this, e);
        }
        protected virtual void OnBytesReceivedRaw(TemplateBytesEventArgs e)
        {
            if (BytesReceivedRaw != null)
                BytesReceivedRaw(this, e);
        }
        protected virtual void OnBytesTransmittedRaw(TemplateBytesEventArgs e)
        {
            if (BytesTransmittedRaw != null)
                BytesTransmittedRaw(this, e);
        }
    }
}
