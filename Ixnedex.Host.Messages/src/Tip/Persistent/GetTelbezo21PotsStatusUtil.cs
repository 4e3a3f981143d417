using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Holds the last known POTS status for one port, and refreshes itself by sending a
    /// GetTelbezo21PotsStatusRequest over the stored OLT connection.
    /// </summary>
    public class GetTelbezo21PotsStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21PotsStatusUtil>
    {        
        #region Constructors

        private OltCommunication olt = null;
        private TelbezoOnuPortLabelBase targetPort;
        private Telbezo21IadPortStatus iadPortStatus;
        private Telbezo21IadPortServiceState iadPortServiceState;
        private Telbezo21IadPortCodecMode iadPortCodecMode;

        /// <summary>
        ///Get TELBEZO 2.1 POTS Status
        /// </summary>
        public GetTelbezo21PotsStatusUtil(OltCommunication olt)
        {
            // The connection may be null here, as the parameterless constructor passes null; Get
            // and TryGet then have nothing to send over until ReInitializeOltConnection is called.
            ReInitializeOltConnection(olt);
            
            // These defaults match GetTelbezo21PotsStatusResponse until the first successful TryGet
            // replaces them.
            this.targetPort = new TelbezoOnuPortLabel21();
            this.iadPortStatus = Telbezo21IadPortStatus.Registring;
            this.iadPortServiceState = Telbezo21IadPortServiceState.EndLocal;
            this.iadPortCodecMode = Telbezo21IadPortCodecMode.G711a;
        }

        public GetTelbezo21PotsStatusUtil() : this(null)
        {}

        #endregion //Constructors

        #region Field Properties

        /// <summary>
        /// Target TELBEZO 2.1 ONU port label (TelbezoOnuPortLabelBase)
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                if (value == this.TargetPort) return;
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Status (Telbezo21IadPortStatus)
        /// </summary>
        public Telbezo21IadPortStatus IadPortStatus
        {
            get { return iadPortStatus; }
            set
            {
                if (value == this.IadPortStatus) return;
                iadPortStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortStatus"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Service State (Telbezo21IadPortServiceState)
        /// </summary>
        public Telbezo21IadPortServiceState IadPortServiceState
        {
            get { return iadPortServiceState; }
            set
            {
                if (value == this.IadPortServiceState) return;
                iadPortServiceState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortServiceState"));
            }
        }

        /// <summary>
        /// TELBEZO IAD Port Codec Mode (Telbezo21IadPortCodecMode)
        /// </summary>
        public Telbezo21IadPortCodecMode IadPortCodecMode
        {
            get { return iadPortCodecMode; }
            set
            {
                if (value == this.IadPortCodecMode) return;
                iadPortCodecMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadPortCodecMode"));
            }
        }

        #endregion //Field Properties
    
        #region Interface Functions

        /// <summary>
        /// Reassign the OltCommunication on this class's get, set, and .multiSet methods
        /// </summary>
        /// <param name="olt">A new OltCommunication to work off of</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the reference is stored; later Get and TryGet calls use whichever connection
            // was set last.
            this.olt = olt;
        }

        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest and update values within this class with the reply message.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public void Get()
        {
            // Fields are updated inside TryGet before this throws, so they hold only values from a
            // successful reply.
            TryGet().ThrowErrorExceptions();
        }
                
        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest and update values within this class with the reply message.
        /// </summary>
        /// <returns>The GetTelbezo21PotsStatusRequest.SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public GetTelbezo21PotsStatusRequest.SendResult TryGet()
        {
            GetTelbezo21PotsStatusRequest msg = new GetTelbezo21PotsStatusRequest();
            // The request shares this holder's label object instead of copying it.
            msg.TargetPort = this.TargetPort;

            GetTelbezo21PotsStatusRequest.SendResult result = msg.TrySend(this.olt);
            // On failure the fields keep their previous values, so a failed poll leaves the last
            // good status visible.
            if (result.IsSuccess)
            {
                // SendResult has already checked that the echoed label equals the requested one,
                // so this swaps in an equal label object.
                TargetPort = result.Response.TargetPort;
                IadPortStatus = result.Response.IadPortStatus;
                IadPortServiceState = result.Response.IadPortServiceState;
                IadPortCodecMode = result.Response.IadPortCodecMode;
            }
            return result;
        }
        
        #region ICloneable Members

	    /// <summary>
        /// Create a deep(ish) copy of this GetTelbezo21PotsStatusUtil object
        /// </summary>
        /// <returns>A copy of this GetTelbezo21PotsStatusUtil</returns>
        public GetTelbezo21PotsStatusUtil Clone()
        {
            // The clone shares the same OLT connection but gets its own copy of the port label.
            GetTelbezo21PotsStatusUtil clone = new GetTelbezo21PotsStatusUtil(this.olt);
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.IadPortStatus = this.IadPortStatus;
            clone.IadPortServiceState = this.IadPortServiceState;
            clone.IadPortCodecMode = this.IadPortCodecMode;
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion //ICloneable Members

        #region IEquatable<GetTelbezo21PotsStatusUtil> Members

        /// <summary>
        /// Compares this GetTelbezo21PotsStatusUtil object against another object for equality
        /// </summary>
        /// <param name="clone">The object to compare against</param>
        /// <returns>True if equal</returns>
        public bool Equals(GetTelbezo21PotsStatusUtil clone)
        {
            if (clone == null) return false;

            return (this.TargetPort.Equals(clone.TargetPort) &&
                    (this.IadPortStatus.Equals(clone.IadPortStatus) &&
                    (this.IadPortServiceState.Equals(clone.IadPortServiceState) &&
                    (this.IadPortCodecMode.Equals(clone.IadPortCodecMode))))
                    );
        }
        #endregion //IEquatable<GetTelbezo21PotsStatusUtil> Members

        #region Packable<GetTelbezo21PotsStatusUtil> Members

        /// <summary>
        /// Serialize this GetTelbezo21PotsStatusUtil to a binary stream
        /// </summary>
        /// <param name="writer">The writer to serialze to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Same layout as GetTelbezo21PotsStatusResponse, so a stored holder and a reply body
            // encode the same way.
            TargetPort.Pack(writer);
            writer.Write((uint)IadPortStatus);
            writer.Write((uint)IadPortServiceState);
            writer.Write((uint)IadPortCodecMode);
        }


        /// <summary>
        /// Deserialize this GetTelbezo21PotsStatusUtil from a binary stream
        /// </summary>
        /// <param name="reader">The reader to deserialze from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            { TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException me) { throw new MessageUnpackException("TargetPort", me.FailurePath); }

            // As in the response, the raw uint is cast without a range check.
            try { IadPortStatus = (Telbezo21IadPortStatus)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortStatus"); }

            try { IadPortServiceState = (Telbezo21IadPortServiceState)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortServiceState"); }

            try { IadPortCodecMode = (Telbezo21IadPortCodecMode)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("IadPortCodecMode"); }

       }
       #endregion //Packable<GetTelbezo21PotsStatusUtil> Members
    }

    #endregion //Interface Functions
}
