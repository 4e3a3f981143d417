using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Object that simplifies maintaining a persistent client-side copy
    /// of the AggregateBandwidthUtil, and stays in sync with the real state of the device.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Properties can be read and written at will, but do not result in any communication.
    /// Call the various methods to execute communication with the device, and bring
    /// the state up to date.
    /// <br></br><br></br>
    /// A given instance can be used to Pack/Unpack the same structures or messages defined in
    /// this message set but it will not be suitable for communication with the device.
    /// <br></br><br></br>
    /// Default constructor exists to make pack/unpack easy. Constructor with outer class as parameter
    /// should be used in any usage intended to actually work with the device.
    /// Set the OltCommunication member to change which device this object communicates with.
    /// </para>
    /// </remarks>
    public class AggregateBandwidthUtil : PackableNotifyBase, ICloneable, IEquatable<AggregateBandwidthUtil>
    {
        /// <summary>
        /// Null for instances built only to pack or unpack.
        /// </summary>
        private OltCommunication olt;

        private PortLabel port;

        private AggregateBandwidthParams param;

        /// <summary>
        /// Initializes the instance with the specified object, and default values for other properties.
        /// </summary>
        /// <param name="olt">Object that sends messages to device.</param>
        public AggregateBandwidthUtil(
            OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            port = new PortLabel();
            param = new AggregateBandwidthParams();
        }

        /// <summary>
        /// Initializes the instance with default values for all properties. This form of the
        /// constructor is equivalent to AggregateBandwidthUtil(null), and the actual instance
        /// will have its OltCommunication property set to null.
        /// </summary>
        /// <remarks>
        /// This form exists to make pack/unpack operations
        /// easier. If you want to actually communicate with the device using this message, you
        /// must either specify an object using AggregateBandwidthUtil(OltCommunication) constructor
        /// or set the OltCommunication property to a non null instance.
        /// </remarks>
        public AggregateBandwidthUtil()
            : this(null)
        {
        }

        /// <summary>
        /// OLT EPON/NNI port to control
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // Compared with ==, so an equal PortLabel keeps the old instance and raises no
                // event.
                if (value == Port)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Aggregate shaping parameters
        /// </summary>
        public AggregateBandwidthParams Param
        {
            get { return param; }
            set
            {
                // Reference check only, so assigning an equal but different instance still
                // replaces the value and raises the event.
                if (ReferenceEquals(value, Param))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
            
        /// <summary>
        /// Sets a new object to use for future communication with the OLT.
        /// </summary>
        /// <param name="olt">Object to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Synchronously gets the value. An exception is thrown 
        /// if an error occurs
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to synchronously get to the value. 
        /// </summary>
        /// <returns>GetAggregateBandwidthRequest.SendResult.IsSuccess is set to true if the values
        /// were retrieved. In case of error or timeout, the call completes with false,
        /// and the properties in this class are not updated.</returns>
        public GetAggregateBandwidthRequest.SendResult TryGet()
        {
            var request = new GetAggregateBandwidthRequest();
            // Only the port is sent; on success the device's parameters replace the local ones.
            request.Port = Port;

            var result = request.TrySend(olt);

            if (result.IsSuccess) 
            {
                Port = result.Response.Port;
                // Takes the response's instance itself, so it is shared with the result object.
                Param = result.Response.Param;
            }

            return result; 
        }

        /// <summary>
        /// Synchronously sets the value. An exception is thrown 
        /// if an error occurs
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to synchronously set the value. 
        /// </summary>
        /// <returns>SetAggregateBandwidthRequest.SendResult.IsSuccess is set to true if the values
        /// were set. In case of error or timeout, the call completes with false,
        /// and the properties in this class are not updated.</returns>
        public SetAggregateBandwidthRequest.SendResult TrySet()
        {
            var request = new SetAggregateBandwidthRequest();
            request.Port = Port;
            // The local parameters are sent as they are, including untouched defaults if Get was
            // never called.
            request.Param = Param;

            var result = request.TrySend(olt);

            if (result.IsSuccess) 
            {
                // Only the port is copied back; the local parameters are kept as sent.
                Port = result.Response.Port;
            }

            return result; 
        }
   
        #region ICloneable<AggregateBandwidthUtil> Members

        /// <summary>
        /// Returns a new instance with identical property values.
        /// The OltCommunication property is copied.
        /// </summary>
        /// <returns>New identical instance.</returns> 
        public AggregateBandwidthUtil Clone()
        {
            var result = new AggregateBandwidthUtil(olt);
            result.Port = Port.Clone();
            // Cloned so the copy shares no mutable state, while the connection object is shared.
            result.Param = Param.Clone();

            return result;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<AggregateBandwidthUtil> Members
        
        /// <summary>
        /// Returns true if property values are logically identical to the other object.
        /// Does not compare to the OltCommunication property.
        /// </summary>
        /// <param name="other">Object to compare to.</param>
        /// <returns>True if logically identical.</returns>
        public bool Equals(AggregateBandwidthUtil other)
        {
            if (other == null) 
            {
                return false;
            }

            return Port.Equals(other.Port) && Param.Equals(other.Param);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs all properties in this object to the provided BinaryWriter.
        /// OltCommunication is not packed.
        /// </summary>
        /// <param name="writer">Destination for packed bytes.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Port is written before the parameters, and Unpack reads them in the same order.
            Port.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks all properties in this object from the provided BinaryReader. The
        /// OltCommunication property is not changed.
        /// </summary>
        /// <param name="reader">Source for packed bytes.</param>
        /// <exception cref="MessageUnpackException">Unpacking failed.</exception>
        public override void Unpack(
            BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure reading the port, including end of stream, is reported as a failure
                // in Port.
                throw new MessageUnpackException("Port");
            }
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped, and the inner failure path is kept in
                // the new exception.
                throw new MessageUnpackException("Param", ex.FailurePath);
            }
        }

        #endregion
    }
}
