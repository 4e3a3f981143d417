/*
 * Keeps a Link MAC address alongside an OLT connection so that message 319 can be sent again from
 * saved state. TrySend builds a new request from the current Link, sends it over the stored
 * connection, and on success copies the response's Link back. Send does the same and also throws
 * on error results. Pack, Unpack, Equals and Clone deal only with Link; the connection is neither
 * serialized nor compared.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ClearAllOltDynamicMacTableForLinkUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllOltDynamicMacTableForLinkUtil>
    {
        /// <summary>
        /// The connection can be null, since the parameterless constructor passes null. It must be
        /// set through ReInitializeOltConnection before sending, because TrySend calls olt.Send on
        /// it.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// The connection is stored first, and then Link gets a new MacAddress so that it is never
        /// null.
        /// </summary>
        public ClearAllOltDynamicMacTableForLinkUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            link = new MacAddress();
            
        }

        public ClearAllOltDynamicMacTableForLinkUtil()
            : this(null)
        {

        }

        #region Properties

        private MacAddress link;
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link) return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }


        #endregion

        /// <summary>
        /// This only swaps the connection object and leaves Link untouched.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        #region Sending Methods

        public void Send()
        {
            // Any exception from SendResult construction or from ThrowErrorExceptions reaches the
            // caller, and the result itself is discarded.
            TrySend().ThrowErrorExceptions();
        }

        public ClearAllOltDynamicMacTableForLinkRequest.SendResult TrySend()
        {
            ClearAllOltDynamicMacTableForLinkRequest message = new ClearAllOltDynamicMacTableForLinkRequest();
            message.Link = Link;
            ClearAllOltDynamicMacTableForLinkRequest.SendResult retVal = message.TrySend(olt);
            // SendResult has already thrown if the echoed Link did not Equal the one sent. This
            // assignment therefore takes the response's object for a value equal to the current
            // one.
            if (retVal.IsSuccess)
            {
                Link = retVal.Response.Link;
            }
            return retVal;
        }
        #endregion

        #region Data Methods

        public ClearAllOltDynamicMacTableForLinkUtil Clone()
        {
            // The clone shares the same connection object and gets Link.Clone() as its address.
            var clone = new ClearAllOltDynamicMacTableForLinkUtil(this.olt);
            clone.Link = Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region Equals

        /// <summary>
        /// The connection is ignored, so two utilities bound to different OLTs compare equal when
        /// their Links match.
        /// </summary>
        public bool Equals(ClearAllOltDynamicMacTableForLinkUtil other)
        {
            if (other == null) return false;
            return Link.Equals(other.Link);
        }


        #endregion
        /// <summary>
        /// Only the 6-byte Link is written. The connection does not survive a Pack followed by
        /// Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        { 
            Link.Pack(writer);
            
        }
        /// <summary>
        /// The bytes are read into the existing MacAddress in place, so no PropertyChanged is
        /// raised. Any failure becomes MessageUnpackException("Link").
        /// </summary>
        public override void Unpack(BinaryReader reader)
        { 
            try
            {
                Link.Unpack(reader);
            }
            catch (System.Exception) 
	        { 
		        throw new MessageUnpackException("Link");
	        }
            
        }
    }
}
