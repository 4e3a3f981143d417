using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    #region TelbezoMulticastGroupsUtil
    /// <summary>
    /// A utility class for deleting and adding entries in a list of multicast groups.
    /// </summary>
    public class TelbezoMulticastGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoMulticastGroupsUtil>
    {
        #region Data
        /// <summary>
        /// May be null; operations then go through TrySend with no connection.
        /// </summary>
        private OltCommunication olt;

        private TelbezoOnuPortLabelBase targetPort;
        private TelbezoMulticastGroupListBase groups;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new TelbezoMulticastGroupsUtil that will operate with the given olt connection
        /// </summary>
        /// <param name="olt">The olt connection that will be operated on</param>
        public TelbezoMulticastGroupsUtil(OltCommunication olt)
        {
            // Starts with a default port label and an unknown group list so that neither property
            // is ever null.
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel21();
            groups = new TelbezoMulticastGroupListUnknown();
        }

        /// <summary>
        /// Creates a new TelbezoMulticastGroupsUtil that can be combined with an olt connection later using ReInitializeOltConnection
        /// </summary>
        public TelbezoMulticastGroupsUtil() : this(null) { }
        #endregion

        #region Properties
        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same instance again is a no-op and raises no change event.
                if (Object.ReferenceEquals(value, TargetPort)) return;
                // Null is rejected so that Pack, Equals and Clone can dereference the property
                // without checks.
                if (Object.ReferenceEquals(value, null)) throw new ArgumentNullException();

                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// List of multicast groups
        /// </summary>
        public TelbezoMulticastGroupListBase Groups
        {
            get { return groups; }
            set
            {
                // Same rule as TargetPort: the same instance is ignored and null throws.
                if (Object.ReferenceEquals(value, Groups)) return;
                if (Object.ReferenceEquals(value, null)) throw new ArgumentNullException();

                this.groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// Updates the connection to use for operations. If set to null, any queries will throw ConnectionNotSetExceptions
        /// </summary>
        /// <param name="olt">The new OLT connection, which may be null to indicate no connection</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Invokes an "Add" operation, and throws an exception if it fails
        /// </summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts an "Add" operation, and returns immediately
        /// </summary>
        /// <returns>Returns the send result directly. Check the ResultCode member to see if the operation was successfull.</returns>
        public AddTelbezoMulticastGroupsRequest.SendResult TryAdd()
        {
            AddTelbezoMulticastGroupsRequest request = new AddTelbezoMulticastGroupsRequest();
            request.TargetPort = TargetPort;
            request.Groups = Groups;

            // Failure is reported through the result, not thrown; Add turns a failure into an
            // exception.
            AddTelbezoMulticastGroupsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        /// <summary>
        /// Invokes a "Delete" operation, and throws an exception if it fails
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts a "Delete" operation, and returns immediately
        /// </summary>
        /// <returns>Returns the send result directly. Check the ResultCode member to see if the operation was successfull.</returns>
        public DeleteTelbezoMulticastGroupsRequest.SendResult TryDelete()
        {
            DeleteTelbezoMulticastGroupsRequest request = new DeleteTelbezoMulticastGroupsRequest();
            request.TargetPort = TargetPort;
            request.Groups = Groups;

            DeleteTelbezoMulticastGroupsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
            }
            return result;
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Creates a deep copy of the object. The underlying OLT connection is not affected.
        /// </summary>
        public TelbezoMulticastGroupsUtil Clone()
        {
            // The connection is shared rather than copied, while port and groups are cloned so
            // edits to the copy do not touch this instance.
            TelbezoMulticastGroupsUtil newInstance = new TelbezoMulticastGroupsUtil(olt);
            newInstance.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            newInstance.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return newInstance;
        }

        /// <summary>
        /// Creates a deep copy of the object. The underlying OLT connection is not affected.
        /// </summary>
        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable
        /// <summary>
        /// Returns true if the given object is equal to this one (all properties have the value)
        /// </summary>
        public Boolean Equals(TelbezoMulticastGroupsUtil other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            return
                TargetPort.Equals(other.TargetPort) &&
                Groups.Equals(other.Groups);
        }
        #endregion

        #region Packing
        /// <summary>
        /// Writes the object into a BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter that will be written to</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            Groups.Pack(writer);
        }

        /// <summary>
        /// Reads the object from a BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader that will be read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is wrapped so a failure names the field that broke while keeping the
            // inner failure path.
            try
            {
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException("TargetPort", exception.FailurePath);
            }
            try
            {
                Groups = TelbezoMulticastGroupListBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException("Groups", exception.FailurePath);
            }
        }
        #endregion
    }
    #endregion
}
