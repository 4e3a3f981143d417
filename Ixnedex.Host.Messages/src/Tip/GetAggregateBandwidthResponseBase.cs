/*
 * Holds the port label and aggregate bandwidth parameters of a reply from the OLT and moves them
 * to and from a binary stream. Both fields start as fresh default objects, and the setters refuse
 * null, so the fields are never null. The setters raise PropertyChanged only when the value
 * actually changes. Pack writes Port and then Param, and Unpack reads them back in that same order
 * into the existing objects, so the two methods must be changed together. GetByteLength predicts
 * the packed size as a fixed 8 bytes for the port plus whatever Param reports for itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message is sent by the OLT in response to a <c>GetAggregateBandwidthRequest</c> message.
    /// </summary>
    public class GetAggregateBandwidthResponseBase : PackableNotifyBase, IEquatable<GetAggregateBandwidthResponseBase>
    {
        #region Backing Fields

        private PortLabel port;
        private AggregateBandwidthParams param;
        #endregion Backing Fields

        #region Constructors
        public GetAggregateBandwidthResponseBase() : base ()
        {
            port = new PortLabel();
            param = new AggregateBandwidthParams();
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the setters, so a null
        /// argument throws ArgumentNullException and PropertyChanged fires for each value that
        /// differs from the default.
        /// </summary>
        public GetAggregateBandwidthResponseBase(PortLabel port, AggregateBandwidthParams param) : this()
        {
            this.Port = port;
            this.Param = param;
        }
        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// To show the Port number of the service ports.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // A value equal to the current one returns early, leaving the field alone and
                // raising no PropertyChanged; only a differing value reaches the null check.
                if (value == Port)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Aggregate Bandwidth Parameters
        /// </summary>
        public AggregateBandwidthParams Param
        {
            get { return param; }
            set
            {
                if (value == Param)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
        #endregion Public Properties

        #region Methods

        #region Equality Overrides

        /// <summary>
        /// Returns true if these object's current values are the same.
        /// </summary>
        /// <param name="other">The value to compare.</param>
        public Boolean Equals(GetAggregateBandwidthResponseBase other)
        {
            if (((object)other == null))
                return false;
            // Port is compared first, and Param only if Port matches; each uses its own type's
            // Equals, so the result depends on how those types define equality.
            if (Port.Equals(other.Port))
            {
                if (Param.Equals(other.Param))
                {
                    return true;
                }
                
                // Param does not match
                
            }
            
            // Port does not match
            
            return false;
        }
        #endregion // equality overrides

        #region Packing
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // This order is the wire layout: the Port bytes come first, then the Param bytes, and
            // Unpack must read them in the same sequence.
            this.Port.Pack(writer);
            this.Param.Pack(writer);
        }
        #endregion // packing

        #region Unpacking
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Fills the existing Port object in place; any exception it throws is replaced by a
            // MessageUnpackException that names Port.
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            // Only a MessageUnpackException from Param is wrapped, with Param added to its
            // FailurePath; exceptions of other types pass through unchanged.
            try
            {
                this.Param.Unpack(reader);
            }
            catch (MessageUnpackException exc)
            {
                throw new MessageUnpackException("Param", exc.FailurePath);
            }
        }
        #endregion // unpacking

        /// <summary>
        /// Returns the byte length of this object after packing.
        /// </summary>
        /// <returns>Length in byte.</returns>
        public virtual int GetByteLength()
        {
            // The port always counts as 8 bytes, while Param reports its own size; for example, a
            // Param of 12 bytes gives a total of 20.
            int len_ = 0;

            // port
            len_ += 8; // bytes in port
            // param
            len_ += this.Param.GetByteLength();
            return len_;
        }
        #endregion // methods
    }
}
