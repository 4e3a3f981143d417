/*
 * Keeps one MacAddress, ToForget, together with an OltCommunication connection, and sends it to
 * the OLT as a ClearAllProvisioningForALogicalLinkRequest (message 119). TrySend copies ToForget
 * into a fresh request, sends it over the stored connection and, on success, takes the value
 * echoed in the response. Send runs TrySend and then throws on any error. The parameterless
 * constructor leaves the connection null, so ReInitializeOltConnection must set one before
 * sending, because the request calls Send on it directly. Pack and Unpack cover only ToForget,
 * never the connection.
 */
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
    /// ClearAllProvisioningForALogicalLinkUtil utility class.
    /// </summary>
    public class ClearAllProvisioningForALogicalLinkUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllProvisioningForALogicalLinkUtil>
    {
        #region Private member variables
        private OltCommunication olt;
        /// <summary>
        /// The constructor sets this to a new MacAddress and the setter rejects null, so Pack,
        /// Clone and Equals can dereference it without checks.
        /// </summary>
        private MacAddress toForget;
        #endregion

        #region Constructors
        
        // -----------------------------------------------------------------------------
        public ClearAllProvisioningForALogicalLinkUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            toForget = new MacAddress();
        }

        // -----------------------------------------------------------------------------
        public ClearAllProvisioningForALogicalLinkUtil() : this((OltCommunication)(null))
        {}
        #endregion

        #region Persistent Parameter Properties
        /// <summary>
        /// Link for OLT to forget
        /// </summary>
        public MacAddress ToForget
        {
            get { return toForget; }
            set
            {
                // Assigning a value equal to the current one by MacAddress's == operator returns
                // here, before the null check, and raises no PropertyChanged.
                if (value == ToForget)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                toForget = value;
                OnPropertyChanged((new PropertyChangedEventArgs("ToForget")));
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
        /// Set ClearAllProvisioningForALogicalLinkUtil with the instance's OltCommunication object, and throw if any errors occur.
        /// </summary>
        public void Send()
        {
             TrySend().ThrowErrorExceptions();
        }
        #endregion
        #region Set With Result Status

        /// <summary>
        /// Set ClearAllProvisioningForALogicalLinkUtil with the instance's OltCommunication object, and return set status. This method will not throw any exceptions on failures, be sure to
        /// check the returned (Status property of the send result object.
        /// </summary>
        public ClearAllProvisioningForALogicalLinkRequest.SendResult TrySend()
        {
            ClearAllProvisioningForALogicalLinkRequest q = new ClearAllProvisioningForALogicalLinkRequest();
        
            q.ToForget = this.ToForget;
            // Even this non-throwing path can throw: the SendResult constructor raises
            // IDFieldMismatchException when a successful response carries a ToForget different
            // from the one sent.
            ClearAllProvisioningForALogicalLinkRequest.SendResult ret = q.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                // Because the SendResult check already required the response value to equal the
                // sent one, this only swaps in the response's MacAddress object.
                this.ToForget = ret.Response.ToForget;
            }
            return ret;
        }
        #endregion
        #endregion

        public ClearAllProvisioningForALogicalLinkUtil Clone()
        {
            // The copy shares the same OltCommunication connection but gets its own cloned
            // MacAddress.
            var newMessage = new ClearAllProvisioningForALogicalLinkUtil(olt);
            newMessage.ToForget = ToForget.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(ClearAllProvisioningForALogicalLinkUtil other)
        {
            if (other == null) return false;
            // Equality looks only at ToForget; two utilities with different connections but the
            // same address compare equal.
            return (ToForget.Equals(other.ToForget));
        }


        #region Message-specific overrides
        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing MacAddress in place; any exception is replaced by a
                // MessageUnpackException naming ToForget, dropping the original error.
                ToForget.Unpack(reader);
            }
            catch
            {
                throw new MessageUnpackException("ToForget");
            }
        }
        #endregion
    }
}
