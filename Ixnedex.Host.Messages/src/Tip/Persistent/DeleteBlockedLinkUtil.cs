using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Allows connecting and performing Delete Blocked Link messages on a single
    /// connection in a simpler manner.
    /// </summary>
    public class DeleteBlockedLinkUtil : PackableNotifyBase, IEquatable<DeleteBlockedLinkUtil>, ICloneable
    {
        #region Instance Management
        /// <summary>
        /// May be null after the empty constructor; requests need a connection set through
        /// ReInitializeOltConnection first.
        /// </summary>
        private OltCommunication olt;
        private PortLabel eponPort;
        private MacAddress linkReg;

        #region Constructors
        /// <summary>
        /// Initializes a new utility with the default OLT connection
        /// </summary>
        /// <example><code>
        /// using(UsbOltCommunication usbComm = new UsbOltCommunication()) {
        ///     DeleteBlockedLinkUtil instance = new DeleteBlockedLinkUtil(usbComm);
        ///     instance.Delete();
        /// }
        /// </code></example>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        public DeleteBlockedLinkUtil(OltCommunication olt)
        {
            // A null connection is accepted here; nothing checks it until a request is sent.
            ReInitializeOltConnection(olt);
            eponPort = new PortLabel();
            linkReg = new MacAddress();
        }

        /// <summary>
        /// Empty constructor. A OLT communication object needs to be supplied 
        /// using ReInitializeOltConnection() before issues an OLT request.
        /// </summary>
        /// <example><code>
        /// using(UsbOltCommunication usbComm = new UsbOltCommunication()) {
        ///     DeleteBlockedLinkUtil instance = new DeleteBlockedLinkUtil();
        ///     instance.ReInitializeOltConnection(usbComm);
        ///     instance.Delete();
        /// }
        /// </code></example>
        public DeleteBlockedLinkUtil() : this(null) { }
        #endregion

        /// <summary>
        /// Re-initializes the connection to the OLT. This is useful if, for example,
        /// you need to delete multiple blocked links on different OLTs. Instead of 
        /// constructing new utility obejcts, use ReInitializeOltConnection in a loop to 
        /// preserve property values. For example:
        /// <code>
        /// using(
        ///     UsbOltCommunication olt1 = new UsbOltCommunication(),
        ///     UsbOltCommunication olt2 = new UsbOltCommunication()) {
        ///     DeleteBlockedLinkUtil util = new DeleteBlockedLinkUtil();
        ///     foreach(var pair in new[] { 
        ///                 new { OLT = olt1, Value = 1 }, 
        ///                 new { OLT = olt2, Value = 2 }
        ///     }) {
        ///         util.ReInitializeOltConnection(pair.OLT);
        ///         util.Delete();
        ///     }
        /// }
        /// </code>
        /// </summary>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the connection is replaced; EponPort and LinkReg stay, so one set of values can
            // be sent to several OLTs.
            this.olt = olt;
        }

        #endregion

        #region Properties

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel EponPort
        {
            get { return eponPort; }
            set {
                if (value == EponPort) return;
                if (value == null) throw new ArgumentNullException();
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        /// <summary>
        /// Link to unblock
        /// </summary>
        public MacAddress LinkReg
        {
            get { return linkReg; }
            set {
                if (value == LinkReg) return;
                if (value == null) throw new ArgumentNullException();
                linkReg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
            }
        }

        #endregion

        #region Actions
        /// <summary>
        /// Unblock link so that it may register
        /// Throws exception if failure occurs
        /// </summary>
        public void Delete()
        {
            // Any failure recorded in the result is turned into an exception here.
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Unblock link so that it may register
        /// Returns response object indicating status of the operation.
        /// Always returns a response object, even if the operation fails.
        /// May throw an exception if an underlying serial communication error occurs 
        /// (e.g., device disconnected)
        /// </summary>
        public DeleteBlockedLinkRequest.SendResult TryDelete()
        {
            // A new request is built each call from the current properties, so later property
            // changes do not affect a sent request.
            DeleteBlockedLinkRequest request = new DeleteBlockedLinkRequest();
            request.EponPort = EponPort;
            request.LinkReg = LinkReg;

            DeleteBlockedLinkRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // The echoed port is written back only on success; after a failure the properties
                // stay as they were.
                EponPort = result.Response.EponPort;
            }

            return result;
        }

        #endregion

        #region Object Support Methods
        /// <summary>
        /// Returns a deep copy of this object
        /// </summary>
        public DeleteBlockedLinkUtil Clone()
        {
            // The clone shares the same connection object; only the field values are deep-copied.
            DeleteBlockedLinkUtil item = new DeleteBlockedLinkUtil(olt);

            // Cloning the values keeps the copy from changing when this utility's fields are
            // mutated.
            item.EponPort = this.EponPort.Clone();
            item.LinkReg = this.LinkReg.Clone();

            return item;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns true if object passed in contains all the same values as this
        /// object. 
        /// </summary>
        /// <param name="other">Other DeleteBlockedLinkUtil object to compare</param>
        /// <returns>True if objects passed in contains the same values as this object</returns>
        public bool Equals(DeleteBlockedLinkUtil other)
        {
            // Equality compares only EponPort and LinkReg; the connection is ignored.
            if ((object)other == null) return false;

            return
                this.EponPort.Equals(other.EponPort) &&
                this.LinkReg.Equals(other.LinkReg);
        }
        #endregion

        #region Packable Support Methods

        /// <summary>
        /// Same layout as DeleteBlockedLinkRequest: 8-byte port, then 6-byte MAC.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
            LinkReg.Pack(writer);
        }

        /// <summary>
        /// Unpack method for this object. Does not call OnPropertyChanged.
        /// </summary>
        /// <param name="reader">Deserializer to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing field objects, so no property change events are raised.
            try {
                EponPort.Unpack(reader);
            } catch(Exception) {
                throw new MessageUnpackException("EponPort");
            }
            try {
                LinkReg.Unpack(reader);
            } catch(Exception) {
                throw new MessageUnpackException("LinkReg");
            }
        }
        #endregion

    }
}
