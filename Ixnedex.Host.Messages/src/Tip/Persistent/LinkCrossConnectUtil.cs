using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class LinkCrossConnectUtil : PackableNotifyBase,
            ICloneable, IEquatable<LinkCrossConnectUtil>
    {
        /// <summary>
        /// The connection may be null when the parameterless constructor is used. The Try methods
        /// pass it on unchanged, so any failure comes from TrySend.
        /// </summary>
        private OltCommunication olt;

        private MacAddress targetLink;
        private MacAddress crossConnected;

        /// <summary>
        /// Constructs an instance with default values
        /// and the ability to send Tip\Manage messages to
        /// the OLT through the specified connection.
        /// </summary>
        /// <param name="olt">
        /// Connection to the OLT for sending messages.
        /// </param>
        public LinkCrossConnectUtil(OltCommunication olt)
        {
            // The connection is set before the fields are given defaults. It is not part of
            // Equals, Pack or Unpack.
            ReInitializeOltConnection(olt);
            targetLink = new MacAddress();
            crossConnected = new MacAddress();
        }

        /// <summary>
        /// Constructs an instance with default values and no ability to
        /// send messages (use another constructor to provide an
        /// OLT connection).
        /// </summary>
        public LinkCrossConnectUtil()
            : this(null) { }
        /// <summary>
        /// Value for the "TargetLink" field. Link to connect to another link.
        /// </summary>
        public MacAddress TargetLink
        {
            get { return targetLink; }
            set
            {
                // Reference equality is used, so an equal but separate MacAddress still raises
                // PropertyChanged.
                if (value == TargetLink) return;
                if (value == null) throw new ArgumentNullException();
                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
            }
        }
        /// <summary>
        /// Value for the "CrossConnected" field. Other side of the connection
        /// </summary>
        public MacAddress CrossConnected
        {
            get { return crossConnected; }
            set
            {
                if (value == CrossConnected) return;
                if (value == null) throw new ArgumentNullException();
                crossConnected = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CrossConnected"));
            }
        }

        /// <summary>
        /// Utilizes the specified connection for all future OLT communication.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Adds the cross connect on the OLT. Throws if not successful.
        /// </summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the AddLinkCrossConnectRequest message corresponding to
        /// the current values of this instance to the OLT.
        /// </summary>
        /// <returns>
        /// The SendResult object containing details about the
        /// sent request and received response.
        /// </returns>
        public AddLinkCrossConnectRequest.SendResult TryAdd()
        {
            var request = new AddLinkCrossConnectRequest();
            request.TargetLink = TargetLink;
            request.CrossConnected = CrossConnected;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only TargetLink is taken back, because the Add response carries no
                // CrossConnected.
                this.TargetLink = result.Response.TargetLink;

            }

            return result;
        }
        /// <summary>
        /// Deletes the cross connect on the OLT. Throws if not successful.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the DeleteLinkCrossConnectRequest message corresponding to
        /// the current values of this instance to the OLT.
        /// </summary>
        /// <returns>
        /// The SendResult object containing details about the
        /// sent request and received response.
        /// </returns>
        public DeleteLinkCrossConnectRequest.SendResult TryDelete()
        {
            var request = new DeleteLinkCrossConnectRequest();
            request.TargetLink = TargetLink;
            request.CrossConnected = CrossConnected;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.TargetLink = result.Response.TargetLink;

            }

            return result;
        }
        /// <summary>
        /// Reads the cross connect from the OLT. Throws if not successful.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the GetLinkCrossConnectRequest message corresponding to
        /// the current values of this instance to the OLT.
        /// </summary>
        /// <returns>
        /// The SendResult object containing details about the
        /// sent request and received response.
        /// </returns>
        public GetLinkCrossConnectRequest.SendResult TryGet()
        {
            var request = new GetLinkCrossConnectRequest();
            request.TargetLink = TargetLink;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.TargetLink = result.Response.TargetLink;
                // Get is the only reply that updates CrossConnected. Add and Delete leave the
                // local value as it was.
                this.CrossConnected = result.Response.CrossConnected;

            }

            return result;
        }

        /// <summary>
        /// Returns a deep copy of this instance
        /// </summary>
        public LinkCrossConnectUtil Clone()
        {
            // The clone shares the same OLT connection object and deep-copies only the two
            // addresses.
            var result = new LinkCrossConnectUtil(this.olt);

            result.TargetLink = TargetLink.Clone();
            result.CrossConnected = CrossConnected.Clone();
            return result;
        }

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Equality comparison. Two instances of LinkCrossConnectUtil are equal
        /// if and only if their values all compare equal.
        /// </summary>
        public bool Equals(LinkCrossConnectUtil other)
        {
            if (other == null) return false;
            return
                TargetLink.Equals(other.TargetLink) &&
                CrossConnected.Equals(other.CrossConnected);
        }

        /// <summary>
        /// Packs the values of this instance into the specified
        /// BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter in which we will
        /// pack the values.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Two addresses are packed in a fixed order, TargetLink then CrossConnected, and
            // Unpack reads them in that order.
            TargetLink.Pack(writer);

            CrossConnected.Pack(writer);
        }

        /// <summary>
        /// Unpacks latest values of this instance from the specified
        /// BinaryReader.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader in which we will
        /// unpack the values
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpack fills the existing MacAddress objects in place, so no PropertyChanged
                // event is raised and anyone holding these objects sees the new values.
                TargetLink.Unpack(reader);
            }
            catch (Exception ex)
            {
                // Any exception, including a short read, becomes a MessageUnpackException naming
                // only this field.
                throw new MessageUnpackException("TargetLink");
            }

            try
            {
                CrossConnected.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("CrossConnected");
            }

        }
    }
}
