/*
 * Holds a TargetPort and Groups pair as a bindable object and turns it into Add or Delete messages
 * sent over a stored OLT connection. Both properties reject null and raise PropertyChanged only
 * when a different instance is assigned. TryAdd and TryDelete copy the properties into a new
 * request and send it; on success they take TargetPort back from the response. Add and Delete do
 * the same but throw on error. Pack and Unpack handle the two properties in a fixed order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Generic persistent object to interact with message.
    /// </summary>
    public class TelbezoOnuPortMulticastGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuPortMulticastGroupsUtil>
    {
        /// <summary>
        /// Is null after the parameterless constructor. A connection must be set through
        /// ReInitializeOltConnection before TryAdd or TryDelete, since both send through it.
        /// </summary>
        private OltCommunication olt;

        public TelbezoOnuPortMulticastGroupsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // The backing fields are set directly, so construction raises no PropertyChanged and
            // neither property starts out null.
            _targetPort = new TelbezoOnuPortLabel();
            _groups = new TelbezoMulticastGroupListUnknown();
        }
        public TelbezoOnuPortMulticastGroupsUtil()
            : this(null)
        {
        }

        #region Properties

        private TelbezoOnuPortLabel _targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get { return _targetPort; }
            set
            {
                // The reference check comes first, so reassigning the current instance does
                // nothing. Since the field is never null, assigning null always reaches the throw.
                if ((object)value == (object)TargetPort)
                    return;

                if ((object)value == null)
                    throw new ArgumentNullException();

                _targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        private TelbezoMulticastGroupListBase _groups;
        public TelbezoMulticastGroupListBase Groups
        {
            get { return _groups; }
            set
            {
                if ((object)value == (object)Groups)
                    return;

                if ((object)value == null)
                    throw new ArgumentNullException();

                _groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }
        public AddTelbezoOnuPortMulticastGroupsRequest.SendResult TryAdd()
        {
            var message = new AddTelbezoOnuPortMulticastGroupsRequest();
            message.TargetPort = TargetPort;
            message.Groups = Groups;

            // On success, SendResult has already checked that the response TargetPort equals the
            // one sent. The assignment below therefore only swaps in the response's instance,
            // raising PropertyChanged when that is a different object.
            var result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
            }

            return result;
        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }
        public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult TryDelete()
        {
            var message = new DeleteTelbezoOnuPortMulticastGroupsRequest();
            message.TargetPort = TargetPort;
            message.Groups = Groups;

            var result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
            }

            return result;
        }

        public TelbezoOnuPortMulticastGroupsUtil Clone()
        {
            // The copy shares this object's connection but gets cloned TargetPort and Groups.
            var result = new TelbezoOnuPortMulticastGroupsUtil(olt);
            result.TargetPort = TargetPort.Clone();
            result.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(TelbezoOnuPortMulticastGroupsUtil other)
        {
            if (other == null) return false;

            // The connection takes no part in equality; only the two message fields are compared.
            return TargetPort.Equals(other.TargetPort) &&
                Groups.Equals(other.Groups);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            Groups.Pack(writer);
        }

        /// <summary>
        /// Must read in the order Pack writes: TargetPort first, then Groups. TargetPort is filled
        /// in place, while Groups is replaced through its setter by the object StaticUnpack
        /// returns. A MessageUnpackException from either step is rethrown naming the field and
        /// keeping the inner FailurePath. A failure in Groups leaves TargetPort already read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            {

                Groups = (TelbezoMulticastGroupListBase)TelbezoMulticastGroupListBase.StaticUnpack(reader);

            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Groups", e.FailurePath);
            }
        }
    }
}
