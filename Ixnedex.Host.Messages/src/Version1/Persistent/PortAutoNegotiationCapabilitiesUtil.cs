using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility wrapper around the Set Port Auto Negotiation Capabilities
    /// messages.
    /// </summary>
    public class PortAutoNegotiationCapabilitiesUtil : PackableNotifyBase,
        ICloneable, IEquatable<PortAutoNegotiationCapabilitiesUtil>
    {
        private OltCommunication olt;

        /// <summary>
        /// Constructor for Set Port Auto Negotiation Capabilities.
        /// </summary>
        /// <param name="olt">OLT communication object to use for sending the message</param>
        public PortAutoNegotiationCapabilitiesUtil(OltCommunication olt)
        {
            // A null connection is allowed here, from the parameterless constructor; a connection
            // must be set before Set or Get is called.
            ReInitializeOltConnection(olt);
            _onuPort = new PortLabel();
            // Both capability bitmaps start as None, and OnuPort starts as a new label, never
            // null.
            _currentCaps = OnuAutoNegoCaps.None;
            _physicalCaps = OnuAutoNegoCaps.None;
        }

        /// <summary>
        /// Constructor for Set Port Auto Negotiation Capabilities.
        /// </summary>
        public PortAutoNegotiationCapabilitiesUtil() 
            : this(null) { }

        private PortLabel _onuPort;
        /// <summary>
        /// ONU port to manage
        /// </summary>
        public PortLabel OnuPort
        {
            get { return _onuPort; }
            set
            {
                // A repeated assignment returns early without raising PropertyChanged; null is
                // then rejected so that Pack, Equals and Clone can use OnuPort directly.
                if (value == _onuPort) return;
                if (value == null) throw new ArgumentNullException();
                _onuPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }
        private OnuAutoNegoCaps _currentCaps;
        /// <summary>
        /// Bitmap of current capabilities
        /// </summary>
        public OnuAutoNegoCaps CurrentCaps
        {
            get { return _currentCaps; }
            set
            {
                // These caps are enum values, so there is no null check; only a real change raises
                // PropertyChanged.
                if (value == _currentCaps) return;
                _currentCaps = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentCaps"));
            }
        }
        private OnuAutoNegoCaps _physicalCaps;
        /// <summary>
        /// ONU's physical capabilities
        /// </summary>
        public OnuAutoNegoCaps PhysicalCaps
        {
            get { return _physicalCaps; }
            set
            {
                if (value == _physicalCaps) return;
                _physicalCaps = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhysicalCaps"));
            }
        }

        /// <summary>
        /// Reinitialize the olt connection.
        /// </summary>
        /// <remarks>
        /// Occasionally, the OLT can be unplugged and a new OLT can be plugged in 
        /// at the same port on the system. When this happens, to restore commuications
        /// with the new OLT, we must re-enumberate the connection. This re-negotiates the
        /// olt parameters, and re-establishes a connection. This method allows you to do that.
        /// </remarks>
        /// <param name="olt">The new OLT communication object to associate this class with.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
    
        /// <summary>
        /// Sets the values in this utility object to the device.
        /// </summary>        
        /// <exception cref="SendErrorException">Thrown if an error occured while attempting to send the message</exception>
        /// <exception cref="ResponseErrorException">Thrown if the response returned indicated failure</exception>
        /// <exception cref="ResponseTimeoutException">Thrown if the response timed out</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the value in this utility object to the device.
        /// </summary>
        /// <returns>
        /// SendMessageResponse corresponding to the actual Send result.
        /// </returns>
        public SetPortAutoNegotiationCapabilitiesRequest.SendResult TrySet()
        {
            SetPortAutoNegotiationCapabilitiesRequest request = new SetPortAutoNegotiationCapabilitiesRequest();
            request.OnuPort = OnuPort;
            request.CurrentCaps = CurrentCaps;
            // Set sends only OnuPort and CurrentCaps; PhysicalCaps is never sent and is updated
            // only by Get.
            SetPortAutoNegotiationCapabilitiesRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The Set response has no caps fields, so only OnuPort is refreshed from it.
                OnuPort = result.Response.OnuPort;
            }
            return result;
        }
    
        /// <summary>
        /// Gets the latest this utility object has from the OLT.
        /// </summary>
        /// <remarks>
        /// Checks the success of the next the send, and if Success
        /// then the properties of this object are updated to match the
        /// response. If the response is unsuccessful, and exception is thrown
        /// and the properties of this class are not updated.
        /// 
        /// To be sure exactly what went wrong in the CLI, use 
        /// off the 'TryGet' varient.
        /// </remarks>
        /// <exception cref="SendErrorException">Thrown if an error occured while attempting to send the message</exception>
        /// <exception cref="ResponseErrorException">Thrown if the response returned indicated failure</exception>
        /// <exception cref="ResponseTimeoutException">Thrown if the response timed out</exception>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the latest from the device. This method
        /// returns a SendMessageResponse class for getting
        /// low-level information as to the success of the
        /// send.
        /// </summary>
        /// <returns>
        /// SendMessageResponse corresponding to the actual Send result.
        /// </returns>
        public GetPortAutoNegotiationCapabilitiesRequest.SendResult TryGet()
        {
            GetPortAutoNegotiationCapabilitiesRequest request = new GetPortAutoNegotiationCapabilitiesRequest();
            request.OnuPort = OnuPort;
            GetPortAutoNegotiationCapabilitiesRequest.SendResult result = request.TrySend(olt);
            // On success all three fields are replaced from the Get response, each raising
            // PropertyChanged only if its value changed; on failure nothing changes.
            if (result.IsSuccess)
            {
                OnuPort = result.Response.OnuPort;
                CurrentCaps = result.Response.CurrentCaps;
                PhysicalCaps = result.Response.PhysicalCaps;
            }
            return result;
        }
    
        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>PortAutoNegotiationCapabilitiesUtil copy of the object.</returns>
        public PortAutoNegotiationCapabilitiesUtil Clone()
        {
            // The copy shares the connection and clones OnuPort; the caps are copied by value.
            PortAutoNegotiationCapabilitiesUtil copy = new PortAutoNegotiationCapabilitiesUtil(olt);
            copy.OnuPort = OnuPort.Clone();
            copy.CurrentCaps = CurrentCaps;
            copy.PhysicalCaps = PhysicalCaps;
            return copy;
        }
        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>Copy of this object</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Equality for object.
        /// </summary>
        /// <param name="other">Object to check equality against.</param>
        /// <returns>True if properties are identical, false otherwise.</returns>
        public bool Equals(PortAutoNegotiationCapabilitiesUtil other)
        {
            if(other == null) return false;
            // Equality covers OnuPort and both caps but not the connection, so two utils bound to
            // different OLTs can compare equal.
            return OnuPort.Equals(other.OnuPort) &&
                CurrentCaps.Equals(other.CurrentCaps) &&
                PhysicalCaps.Equals(other.PhysicalCaps);
        }
        /// <summary>
        /// The layout is OnuPort, then CurrentCaps as a ushort, then PhysicalCaps as a ushort;
        /// Unpack must read the fields in this same order and width.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write((ushort)CurrentCaps);
            writer.Write((ushort)PhysicalCaps);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }
            try
            {
                // Any read failure, such as end of stream, is reported under the field's name; an
                // undefined ushort value still casts into the enum without error.
                CurrentCaps = (OnuAutoNegoCaps)(reader.ReadUInt16());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CurrentCaps");
            }
            try
            {
                PhysicalCaps = (OnuAutoNegoCaps)(reader.ReadUInt16());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PhysicalCaps");
            }
        }
    }
}
