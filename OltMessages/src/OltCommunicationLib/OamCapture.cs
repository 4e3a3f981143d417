/*
 * Captures OAM frames carried in debug notifications from chosen links. StartCapture sends a set
 * message turning host OAM debug on for each link and subscribes a handler. The handler keeps only
 * debug notifications whose source label is one of those links, unpacks the frame bytes into an
 * OamFrameHeader, filters by type and queues the result. StopCapture unsubscribes and sends debug
 * off, while captures stay queued until DequeueCapture removes them.
 */
using System;
using System.Collections.Generic;
using OltMessages;
using Utilities;
using StandardOam;
using System.IO;
using AutoPacker;

namespace OltCommunicationLib {
    public class OamCapture {
        private bool capturing;
        private Type[] filter;
        OltMessaging messaging;
        Queue<OamFrameHeader> captures = new Queue<OamFrameHeader>();
        MacAddress[] links;

        public OamCapture(OltMessaging messaging, params MacAddress[] links) {
            this.messaging = messaging;
            this.links = links;
        }

        public void StartCapture(params Type[] oamTypes) {
            if (this.capturing == true) {
                this.StopCapture();
            }
            this.capturing = true;
            this.filter = oamTypes;
            this.captures.Clear();
            this.EnableOamDebug();
            this.messaging.OnAutonomousMessageSeen += new OltMessaging.MessageAlerter(messaging_OnAutonomousMessageSeen);
        }
        private void DisableOamDebug() {
            ManageHostOamDebug setMsg = new ManageHostOamDebug();
            setMsg.SetToSetMessage();
            setMsg.debugOn = 0;
            // One message object is reused for every link, and only linkMac changes between sends.
            foreach (MacAddress link in this.links) {
                setMsg.linkMac = link;
                this.messaging.SendMessage(setMsg);
            }
        }

        private void EnableOamDebug() {
            ManageHostOamDebug setMsg = new ManageHostOamDebug();
            setMsg.SetToSetMessage();
            // Mirrors DisableOamDebug, with debugOn set to 1 instead of 0.
            setMsg.debugOn = 1;
            foreach (MacAddress link in this.links) {
                setMsg.linkMac = link;
                this.messaging.SendMessage(setMsg);
            }            
        }
        void messaging_OnAutonomousMessageSeen(Message m) {
            AutonomousHostOamDebugNotify msg = m as AutonomousHostOamDebugNotify;
            if ((AutoPackMessage)msg == null) {
                return;
            }
            if (ListOps.Contains(links, msg.srcLabel) == false) {
                return;
            }
            // A frame that fails to unpack throws here and is silently discarded, so malformed
            // frames never reach the queue.
            try {
                BigEndianBinaryReader reader = new BigEndianBinaryReader(new MemoryStream(msg.frame));
                OamFrameHeader p = (OamFrameHeader)SendingUtil.Default.AutoUnpackByClassification(typeof(OamFrameHeader), reader, AutoPacker.MessageTypes.GetRequest, AutoPacker.MessageTypes.MessageTypeMask);
                // An empty filter captures every frame type; otherwise the unpacked object's exact
                // type must be listed.
                if (this.filter.Length == 0 || ListOps.Contains(filter, p.GetType())) {
                    this.captures.Enqueue(p);
                }
            } catch (Exception) {
               // do nothing
            }
        }

        public void StopCapture() {
            // The guard makes repeated StopCapture calls send debug-off only once.
            if (this.capturing == true) {
                this.messaging.OnAutonomousMessageSeen -= new OltMessaging.MessageAlerter(messaging_OnAutonomousMessageSeen);
                this.capturing = false;
                this.DisableOamDebug();
            }
        }

        /// <summary>
        /// Queue&lt;T&gt;.Dequeue throws InvalidOperationException when empty, so check
        /// CaptureCount first.
        /// </summary>
        public OamFrameHeader DequeueCapture() {
            return this.captures.Dequeue();
        }
        public int CaptureCount {
            get {
                return this.captures.Count;
            }
        }
    }
}
