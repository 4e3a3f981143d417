/*
 * Keeps a target ONU and a multicast group list, together with an OltCommunication, so the same
 * pair can be sent as an add request or a delete request. TryAdd and TryDelete build a request
 * from the current fields, send it, and on success take TargetOnu from the response. Add and
 * Delete also throw any error the result holds. Pack and Unpack cover only TargetOnu then Groups,
 * in that order; the connection is never serialized or compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class TelbezoMulticastGroupsNIUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoMulticastGroupsNIUtil>
    {
        /// <summary>
        /// May be null, for example after the parameterless constructor, until
        /// ReInitializeOltConnection sets it. It is passed unchanged to TrySend.
        /// </summary>
        private OltCommunication olt;

        private MacAddress targetOnu;
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // The same reference returns early; a null raises ArgumentNullException.
                if(value == TargetOnu)
                {
                    return;
                }
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        private TelbezoMulticastGroupListBase groups;
        public TelbezoMulticastGroupListBase Groups
        {
            get
            {
                return groups;
            }
            set
            {
                if(value == Groups)
                {
                    return;
                }
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        public TelbezoMulticastGroupsNIUtil(OltCommunication olt)
        {
            // Fields are assigned directly, so the constructor raises no PropertyChanged events.
            this.ReInitializeOltConnection(olt);
            targetOnu = new MacAddress();
            groups = new TelbezoMulticastGroupListUnknown();
        }

        public TelbezoMulticastGroupsNIUtil() : this(null)
        {
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Add()
        {
            this.TryAdd().ThrowErrorExceptions();
        }

        public AddTelbezoMulticastGroupsNIRequest.SendResult TryAdd()
        {
            // The request is given the same TargetOnu and Groups objects, not clones.
            var m = new AddTelbezoMulticastGroupsNIRequest();
            m.TargetOnu = TargetOnu;
            m.Groups = Groups;
            var res = m.TrySend(olt);
            if(res.IsSuccess)
            {
                // SendResult has already thrown if the response's TargetOnu differed by Equals, so
                // this only adopts the response's instance.
                this.TargetOnu = res.Response.TargetOnu;
            }
            return res;
        }

        public void Delete()
        {
            this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Follows the same steps as TryAdd, with the delete request message.
        /// </summary>
        public DeleteTelbezoMulticastGroupsNIRequest.SendResult TryDelete()
        {
            var m = new DeleteTelbezoMulticastGroupsNIRequest();
            m.TargetOnu = TargetOnu;
            m.Groups = Groups;
            var res = m.TrySend(olt);
            if(res.IsSuccess)
            {
                this.TargetOnu = res.Response.TargetOnu;
            }
            return res;
        }

        public TelbezoMulticastGroupsNIUtil Clone()
        {
            // The copy shares the same connection object but gets cloned TargetOnu and Groups.
            var m = new TelbezoMulticastGroupsNIUtil(this.olt);
            m.TargetOnu = TargetOnu.Clone();
            m.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return m;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(TelbezoMulticastGroupsNIUtil other)
        {
            if(object.ReferenceEquals(other, null))
            {
                return false;
            }
            // The connection is not part of equality.
            return  this.TargetOnu.Equals(other.TargetOnu)
                    && this.Groups.Equals(other.Groups);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            this.Groups.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // TargetOnu is unpacked into the existing instance; Groups below is replaced by
                // the object StaticUnpack returns.
                this.TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }

            try
            {
                this.Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
        }
    }
}
