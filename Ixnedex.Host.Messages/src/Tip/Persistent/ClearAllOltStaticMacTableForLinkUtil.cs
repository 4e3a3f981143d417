using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Persistent;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// ClearAllOltStaticMacTableForLinkUtil utility class.
    /// </summary>
    public class ClearAllOltStaticMacTableForLinkUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllOltStaticMacTableForLinkUtil>
    {
        #region Private member variables
        private OltCommunication olt;
        /// <summary>
        /// Built empty in the constructor, so it is never null.
        /// </summary>
        private MacAddress link;
        #endregion

        #region Constructors
        
        // -----------------------------------------------------------------------------
        public ClearAllOltStaticMacTableForLinkUtil(OltCommunication olt)
        {
            // A null connection is allowed until a send is attempted.
            this.ReInitializeOltConnection(olt);
            link = new MacAddress();
        }

        // -----------------------------------------------------------------------------
        public ClearAllOltStaticMacTableForLinkUtil() : this((OltCommunication)(null))
        {}
        #endregion

        #region Persistent Parameter Properties
        /// <summary>
        /// Link to clear entries for
        /// </summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                link = value;
                OnPropertyChanged((new PropertyChangedEventArgs("Link")));
            }
        }
        #endregion

        #region Persistent Parameter Utility Methods
        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // -----------------------------------------------------------------------------
        #region Set

        /// <summary>
        /// Set ClearAllOltStaticMacTableForLinkUtil with the instance's OltCommunication object, and throw if any errors occur.
        /// </summary>
        public void Send()
        {
             // Turns a failure status into an exception and discards the result.
             TrySend().ThrowErrorExceptions();
        }
        #endregion
        #region Set With Result Status

        /// <summary>
        /// Set ClearAllOltStaticMacTableForLinkUtil with the instance's OltCommunication object, and return set status. This method will not throw any exceptions on failures, be sure to
        /// check the returned (Status property of the send result object.
        /// </summary>
        public ClearAllOltStaticMacTableForLinkRequest.SendResult TrySend()
        {
            ClearAllOltStaticMacTableForLinkRequest q = new ClearAllOltStaticMacTableForLinkRequest();
        
            // Shares this address object with the request.
            q.Link = this.Link;
            ClearAllOltStaticMacTableForLinkRequest.SendResult ret = q.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                // Runs only on success, after the ID check has already passed.
                this.Link = ret.Response.Link;
            }
            return ret;
        }
        #endregion
        #endregion

        public ClearAllOltStaticMacTableForLinkUtil Clone()
        {
            var newMessage = new ClearAllOltStaticMacTableForLinkUtil(olt);
            // Shares the connection and deep-copies the address.
            newMessage.Link = Link.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(ClearAllOltStaticMacTableForLinkUtil other)
        {
            if (other == null) return false;
            // Equality ignores the connection.
            return (Link.Equals(other.Link));
        }


        #region Message-specific overrides
        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing address object in place.
                Link.Unpack(reader);
            }
            catch
            {
                throw new MessageUnpackException("Link");
            }
        }
        #endregion
    }
}
