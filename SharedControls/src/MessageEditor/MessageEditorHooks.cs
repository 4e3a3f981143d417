/*
 * Answers MAC address lookups by raising events, so the editor can ask for MAC lists without
 * knowing who supplies them. Each Get method builds an args object holding an empty list and, for
 * ONU and link lookups, the parent MAC. It then raises the matching event, and subscribers append
 * to that list. The method returns that same list. All subscribers of one event share the args
 * instance, so their additions add up. With no subscriber, the caller receives an empty list.
 */
using System.Collections.Generic;
using System;
using Utilities;


namespace SharedControls.MessageEditor
{
    public partial class MessageEditorHooks : IMessageEditorHooks
    {
        #region Hook Events

        /// <summary>
        /// Handlers answer by adding to e.OltMacs; a return value is not used.
        /// </summary>
        public event EventHandler<OltMacsEventArgs> OltMacsRequested;
        public event EventHandler<OnuMacsEventArgs> OnuMacsRequested;
        public event EventHandler<LinkMacsEventArgs> LinkMacsRequested;

        #endregion

        #region Hook Methods

        public List<MacAddress> GetOltMacs()
        {
            OltMacsEventArgs args = new OltMacsEventArgs();

            OnOltMacsRequested(args);

            // If nobody subscribed, this is the empty list created by the args constructor, not
            // null.
            return args.OltMacs;
        }

        public List<MacAddress> GetOnuMacs(MacAddress oltMac)
        {
            // The ONU lookup is scoped by an OLT MAC, which handlers read from args.OltMac to
            // decide what to add.
            OnuMacsEventArgs args = new OnuMacsEventArgs(oltMac);

            OnOnuMacsRequested(args);

            return args.OnuMacs;
        }

        public List<MacAddress> GetLinkMacs(MacAddress onuMac)
        {
            LinkMacsEventArgs args = new LinkMacsEventArgs(onuMac);

            OnLinkMacsRequested(args);

            return args.LinkMacs;
        }

        #endregion

        #region Hook Event Args

        public class OltMacsEventArgs : EventArgs
        {
            /// <summary>
            /// The private setter keeps handlers from swapping the list, so what they add lands in
            /// the instance that GetOltMacs returns.
            /// </summary>
            public List<MacAddress> OltMacs { get; private set; }

            public OltMacsEventArgs()
            {
                OltMacs = new List<MacAddress>();
            }
        }

        public class OnuMacsEventArgs : EventArgs
        {
            public MacAddress OltMac { get; private set; }

            public List<MacAddress> OnuMacs { get; private set; }

            public OnuMacsEventArgs(MacAddress oltMac)
            {
                OltMac = oltMac;

                OnuMacs = new List<MacAddress>();
            }
        }

        public class LinkMacsEventArgs : EventArgs
        {
            public MacAddress OnuMac { get; private set; }

            public List<MacAddress> LinkMacs { get; private set; }

            public LinkMacsEventArgs(MacAddress onuMac)
            {
                OnuMac = onuMac;

                LinkMacs = new List<MacAddress>();
            }
        }

        #endregion

        #region Event Callers

        protected virtual void OnOltMacsRequested(OltMacsEventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null to invoke.
            var handler = OltMacsRequested;

            if (handler != null) handler(this, e);
        }

        protected virtual void OnOnuMacsRequested(OnuMacsEventArgs e)
        {
            var handler = OnuMacsRequested;

            if (handler != null) handler(this, e);
        }

        protected virtual void OnLinkMacsRequested(LinkMacsEventArgs e)
        {
            var handler = LinkMacsRequested;

            if (handler != null) handler(this, e);
        }

        #endregion
    }
}
