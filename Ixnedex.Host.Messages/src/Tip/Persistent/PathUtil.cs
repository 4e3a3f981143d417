/*
 * Holds one path record (an id, two endpoints and a usage count) as a bindable, packable object
 * and keeps it in step with the OLT through SetPath and GetPath requests. Set sends the id and
 * both endpoints. Get sends only the id and, on success, overwrites every field from the reply.
 * Each property setter raises PropertyChanged only when the value really changes, so Unpack and
 * Get notify listeners field by field. Each instance stores its own OLT connection, which must be
 * supplied before Set or Get, either in the constructor or through ReInitializeOltConnection.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary> Manage user-defined path labels </summary>
    public class PathUtil : PackableNotifyBase, System.ICloneable, IEquatable<PathUtil>
    {
        /// <summary>
        /// Starts with id 0, usage count 0 and fresh endpoints, so EndpointA and EndpointB are
        /// non-null from the start, as Pack, Clone and Equals need. Fields are assigned directly,
        /// so no change events fire here.
        /// </summary>
        public PathUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            id = (ushort)(0);
            endpointA = new global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint();
            endpointB = new global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint();
            usageCount = (ushort)(0);
        }

        /// <summary>
        /// Leaves the connection null. Set, Get and their Try forms hand it to TrySend, which calls
        /// Send on it, so a connection has to be set first.
        /// </summary>
        public PathUtil()
            : this(null)
        {

        }

        private OltCommunication olt;

        /// <summary>
        /// Replaces the connection used by later Set and Get calls. Clone copies whatever
        /// connection is stored at that moment.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #region - Public Properties -

        /// <summary> Path ID (OLT or host-defined) </summary>
        public ushort Id
        {
            get
            {
                return id;
            }
            set
            {
                if (value == Id)
                    return;

                id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Id"));
            }
        }

        /// <summary> Path endpoint A </summary>
        public global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint EndpointA
        {
            get
            {
                return endpointA;
            }
            set
            {
                if (value == EndpointA)
                    return;

                // Rejecting null keeps both endpoints non-null for Pack, Unpack, Clone and Equals,
                // which dereference them.
                if (value == null)
                    throw new ArgumentNullException();

                endpointA = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndpointA"));
            }
        }

        /// <summary> Path endpoint B </summary>
        public global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint EndpointB
        {
            get
            {
                return endpointB;
            }
            set
            {
                if (value == EndpointB)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                endpointB = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndpointB"));
            }
        }

        /// <summary> Path usage count </summary>
        public ushort UsageCount
        {
            get
            {
                return usageCount;
            }
            set
            {
                if (value == UsageCount)
                    return;

                usageCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UsageCount"));
            }
        }
        #endregion

        public void Set()
        {
            // ThrowErrorExceptions turns a failed result into an exception, so returning normally
            // means the OLT accepted the path.
            var response = TrySet();
            response.ThrowErrorExceptions();
        }

        /// <summary>
        /// UsageCount is not part of the request. SendResult's constructor throws
        /// IDFieldMismatchException when a successful reply carries a different id from the
        /// request, so a success here leaves Id unchanged.
        /// </summary>
        public SetPathRequest.SendResult TrySet()
        {
            SetPathRequest request = new SetPathRequest();
            request.Id = Id;
            request.EndpointA = EndpointA;
            request.EndpointB = EndpointB;
            var response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                Id = response.Response.Id;
            }
            return response;
        }

        public void Get()
        {
            var response = TryGet();
            response.ThrowErrorExceptions();
        }

        public GetPathRequest.SendResult TryGet()
        {
            GetPathRequest request = new GetPathRequest();
            request.Id = Id;
            // The id selects the path on the OLT. The other fields are overwritten only on
            // success, so a failed send leaves this object as it was.
            var response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                Id = response.Response.Id;
                EndpointA = response.Response.EndpointA;
                EndpointB = response.Response.EndpointB;
                UsageCount = response.Response.UsageCount;
            }
            return response;
        }

        #region - Public Methods -

        #region - Clone -

        /// <summary>
        /// Endpoints are cloned, so edits to the copy do not reach this object. The connection
        /// itself is shared.
        /// </summary>
        public PathUtil Clone()
        {
            var result = new PathUtil(olt);
            result.Id = Id;
            result.EndpointA = EndpointA.Clone();
            result.EndpointB = EndpointB.Clone();
            result.UsageCount = UsageCount;
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region - Equals -

        /// <summary>
        /// Compares the four data fields but not the connection, so two objects bound to different
        /// OLTs with the same data are equal.
        /// </summary>
        public bool Equals(PathUtil other)
        {
            if (other == null)
                return false;
            return
                Id.Equals(other.Id)
                && EndpointA.Equals(other.EndpointA)
                && EndpointB.Equals(other.EndpointB)
                && UsageCount.Equals(other.UsageCount)
              ;
        }
        #endregion

        #region - Pack -

        /// <summary>
        /// Wire order is Id (2 bytes, little-endian as BinaryWriter writes a ushort), EndpointA,
        /// EndpointB, then UsageCount (2 bytes). Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write((ushort)(Id));
            ((PackableBase)EndpointA).Pack(writer);
            ((PackableBase)EndpointB).Pack(writer);
            writer.Write((ushort)(UsageCount));
        }

        #endregion

        #region - Unpack -

        /// <summary>
        /// Endpoints are unpacked into the existing objects rather than replaced. Any exception on
        /// a ushort read, such as a short stream, becomes MessageUnpackException naming the field.
        /// An endpoint's MessageUnpackException is rethrown with the endpoint name and its failure
        /// path, while other exceptions pass through unchanged. Fields read before a failure keep
        /// their new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Id = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Id");
            }

            try
            {
                ((PackableBase)EndpointA).Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("EndpointA", ex.FailurePath);
            }

            try
            {
                ((PackableBase)EndpointB).Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("EndpointB", ex.FailurePath);
            }

            try
            {
                UsageCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UsageCount");
            }

        }
        #endregion
        #endregion

        #region - Private Fields -

        private ushort id;
        private global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointA;
        private global::Ixnedex.Host.Messages.Tip.Structures.PathEndpoint endpointB;
        private ushort usageCount;
        #endregion

    }
}
