/*
 * Sends a TelbezoClearMulticastGroupsNIRequest for one target ONU over a held OLT connection.
 * TrySend builds a new request from TargetOnu, sends it on the connection and, on success, copies
 * the response's TargetOnu back. Send passes that result to ThrowErrorExceptions. Pack, Unpack and
 * Equals cover only TargetOnu, while the connection is set through ReInitializeOltConnection and
 * is shared with clones.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class TelbezoClearMulticastGroupsNIUtil :
        PackableNotifyBase, ICloneable, IEquatable<TelbezoClearMulticastGroupsNIUtil>
    {
        /// <summary>
        /// Is null when the instance is built with the parameterless constructor, until
        /// ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        private MacAddress targetOnu;

        public TelbezoClearMulticastGroupsNIUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // The field starts as a new MacAddress, so TargetOnu is non-null from construction.
            this.targetOnu = new MacAddress();
        }

        public TelbezoClearMulticastGroupsNIUtil()
            : this(null)
        {
        }

        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                if (value == TargetOnu)
                {
                    return;
                }

                // The null check comes after the equality check, so assigning null throws
                // ArgumentNullException and leaves the old value in place.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Replaces only the connection that the next TrySend will use. TargetOnu is left
        /// unchanged.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send with parameters as set in properties
        /// </summary>
        public void Send()
        {
            // Callers that need the result object should use TrySend, because Send discards it.
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the message and returns the send result
        /// </summary>
        public TelbezoClearMulticastGroupsNIRequest.SendResult TrySend()
        {
            // A new request is built on every call from the TargetOnu value at that moment.
            var request = new TelbezoClearMulticastGroupsNIRequest {TargetOnu = this.TargetOnu};
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // TargetOnu is overwritten only on success. It goes through the setter, so
                // PropertyChanged fires if the response's value differs.
                this.TargetOnu = result.Response.TargetOnu;
            }

            return result;
        }

        public TelbezoClearMulticastGroupsNIUtil Clone()
        {
            // The copy shares the same OLT connection object, and its MAC comes from
            // TargetOnu.Clone().
            var copy = new TelbezoClearMulticastGroupsNIUtil(this.olt) {TargetOnu = this.TargetOnu.Clone()};
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(TelbezoClearMulticastGroupsNIUtil other)
        {
            if (ReferenceEquals(other, null)) return false;

            // The connection is ignored, so two utilities with equal TargetOnu values are equal
            // even on different OLTs.
            return TargetOnu.Equals(other.TargetOnu);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress instance instead of assigning TargetOnu, so
            // this class raises no PropertyChanged. Any failure becomes a MessageUnpackException
            // naming TargetOnu.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }
    }
}
